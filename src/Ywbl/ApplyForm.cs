/*
 * Builds an order form whose rows depend on NeedKey and CusEditable, then loads its data in three
 * stages. On Shown it takes the signing certificate from configEntity.lisCert, queries key length
 * and item in the background, and then, with those results, fills the certificate fields, fetches
 * packages and binds the term. stepEntity.cusType, itemid and oldkeylength, set during loading,
 * feed both the package query and the submitted order. On submit it validates, builds the order
 * from the controls, resolves the ID type code, and adds the order in the background. Subclasses
 * adjust the result through CheckCus, ZjlxName and SetOrder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using GarvedexEntity;
using GarvedexApi;
using GarvedexUtilities.Form;
using GarvedexUtilities.Common;
using GarvedexUtilities.Cert;

namespace DalmeVio.Ywbl
{
    /// <summary>
    /// The plain application form shared by NewForm, DeferApplyForm, HSForm, BgSqForm and
    /// BBCertSqForm. It reads the key (when NeedKey), prefills the agent, binds the term and price
    /// like DeferForm's steps, and submits one unpaid order (status "2") with OrderApi.AddOrder.
    /// Payment and issuance happen later from the order list (JxblForm).
    /// </summary>
    public class ApplyForm : Form
    {
        /// <summary>
        /// Given by the subclass. Its cusType is written by SetCertInfo or the customer type combo,
        /// and read by GetPackageList and GetOrderEntity.
        /// </summary>
        protected StepEntity stepEntity;
        protected UserEntity userEntity = new UserEntity();
        /// <summary>
        /// Only data is used. It is set on Shown from configEntity.lisCert.
        /// </summary>
        protected RetEntity<CertificateModel> retCertEntity = new RetEntity<CertificateModel>();
        protected RetEntity<ItemEntity> retItemEntity = new RetEntity<ItemEntity>();
        protected RetEntity<List<CFCAEntity>> retQueryCertEntity = new RetEntity<List<CFCAEntity>>();
        protected RetEntity<IList<PackageEntity>> retPackageListEntity = new RetEntity<IList<PackageEntity>>();
        protected RetEntity<OrderEntity> retOrderEntity = new RetEntity<OrderEntity>();
        protected OrderEntity orderEntity = new OrderEntity();
        /// <summary>Empty when the service answers "505" (no item for the certificate) and for NewForm.</summary>
        protected string itemid = "";
        /// <summary>
        /// Stays "2048" unless SetCertInfo finds a key length in the QueryCert result.
        /// </summary>
        protected string oldkeylength = "2048";

        protected ComboBox cbCusType, cbYear;
        protected TextBox txtCusName, txtCusZjhm, txtJbrName, txtJbrTel, txtJbrEmail, txtJine;
        protected Label labSerialNo, labCertDate, labKeyNo, labItemName;
        protected Button btnSubmit;
        /// <summary>
        /// The y position of the next row, raised by 42 for each row. A keyed form has 11 rows, so
        /// it ends at 482, with the button at 492 and a client height of 552. NewForm has 8 rows,
        /// so it ends at 356, with a client height of 426.
        /// </summary>
        private int rowTop = 20;

        /// <summary>False only for NewForm: no key, the customer type is chosen instead.</summary>
        protected virtual bool NeedKey => true;
        /// <summary>True lets the user type the customer name and ID number.</summary>
        protected virtual bool CusEditable => false;
        /// <summary>Extra checks of the customer fields, run first on submit.</summary>
        protected virtual bool CheckCus() { return true; }
        /// <summary>The ID type name whose code goes in cuszjlx.</summary>
        protected virtual string ZjlxName => Cert.Zjlx;
        /// <summary>Last adjustments of the order built by GetOrderEntity.</summary>
        protected virtual void SetOrder(OrderEntity order) { }

        /// <summary>The key's signing certificate; null for NewForm.</summary>
        protected CertificateModel Cert => retCertEntity.data;

        protected ApplyForm(StepEntity _stepEntity, string title)
        {
            stepEntity = _stepEntity;
            // With no logged-in user, an empty UserEntity is used so the prefills and order fields
            // below can still read its properties.
            userEntity = Program.configEntity.userEntity ?? new UserEntity();
            Name = GetType().Name;
            Text = title;
            Font = new Font("微软雅黑", 12F);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;

            // Only a form without a key gets the customer type row, placed above the name.
            if (!NeedKey)
                cbCusType = Row("cbCusType", "客户类型", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            // Read-only unless CusEditable, because for keyed forms SetCertInfo fills these from
            // the certificate.
            txtCusName = Row("txtCusName", "客户名称", new TextBox { ReadOnly = !CusEditable });
            txtCusZjhm = Row("txtCusZjhm", "证件号码", new TextBox { ReadOnly = !CusEditable });
            // These four labels exist only with a key. SetCertInfo writes them and
            // BgSqForm.SetOrder reads labItemName, so both rely on NeedKey being true.
            if (NeedKey)
            {
                labSerialNo = Row("labSerialNo", "证书序列号", new Label());
                labCertDate = Row("labCertDate", "证书有效期", new Label());
                labKeyNo = Row("labKeyNo", "锁号", new Label());
                labItemName = Row("labItemName", "项目", new Label());
            }
            txtJbrName = Row("txtJbrName", "经办人姓名", new TextBox { Text = userEntity.UserName });
            txtJbrTel = Row("txtJbrTel", "经办人电话", new TextBox { Text = userEntity.Phonenumber });
            txtJbrEmail = Row("txtJbrEmail", "经办人邮箱", new TextBox { Text = userEntity.Email });
            cbYear = Row("cbYear", "年限", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            txtJine = Row("txtJine", "金额", new TextBox { ReadOnly = true });

            // Enabled once the term and price are bound.
            btnSubmit = new Button { Name = "btnSubmit", Text = "提交订单", Enabled = false, Location = new Point(170, rowTop + 10), Size = new Size(160, 40) };
            btnSubmit.Click += new EventHandler(BtnSubmit_Click);
            Controls.Add(btnSubmit);
            ClientSize = new Size(520, rowTop + 70);
            // Loading starts on Shown, so the window is already visible, with submit disabled,
            // while the calls run.
            Shown += new EventHandler(ApplyForm_Shown);
        }

        /// <summary>
        /// Places the caption at x 10 and the control at x 160 on the current row, advances rowTop,
        /// and returns the control as its own type so it can be stored in a typed field.
        /// </summary>
        private T Row<T>(string name, string caption, T ctl) where T : Control
        {
            Controls.Add(new Label { Text = caption + "：", AutoSize = false, TextAlign = ContentAlignment.MiddleRight, Location = new Point(10, rowTop), Size = new Size(140, 30) });
            ctl.Name = name;
            ctl.Location = new Point(160, rowTop);
            ctl.Size = new Size(330, 30);
            // Value labels are aligned left, next to their right-aligned captions.
            Label lab = ctl as Label;
            if (lab != null)
                lab.TextAlign = ContentAlignment.MiddleLeft;
            Controls.Add(ctl);
            rowTop += 42;
            return ctl;
        }

        #region 窗体加载
        private void ApplyForm_Shown(object sender, EventArgs e)
        {
            // The token is read once here and used by both the background calls and the completion
            // step.
            string token = Program.configEntity.Access_Token;
            if (NeedKey)
            {
                // Takes the first certificate whose UserAge is "签名" from the list that MainForm's
                // key check stored.
                retCertEntity.data = Program.configEntity.lisCert.Where(u => u.UserAge == "签名").FirstOrDefault();
                // Without it the form closes before any service call is made.
                if (retCertEntity.data == null)
                {
                    FormHelper.ShowWarning("未获取到CA锁证书！", "证书获取");
                    Close();
                    return;
                }
            }
            // The first action makes the service calls, the second applies their results to the
            // controls, and the third shows the exception and closes the form.
            BackWorkHelper.Run(() =>
            {
                if (NeedKey)
                {
                    //查询证书（密钥长度）
                    retQueryCertEntity = CFCAApi.QueryCert(new CFCAEntity { SerialNo = Cert.SerialNumber });
                    //获取项目
                    retItemEntity = ItemApi.GetZSItemBySerialNumber(Program.configEntity.APP_ID, Cert.SerialNumber, token);
                }
            }, () =>
            {
                // cusType must be set (SetCertInfo or the customer type) before the package list.
                if (!NeedKey)
                {
                    // The first customer type is selected and written to stepEntity before
                    // GetPackageList needs it.
                    DicApi.BindCb(cbCusType, "henrytech_cus_type", token, false, false);
                    cbCusType.SelectedIndex = 0;
                    stepEntity.cusType = cbCusType.SelectedValue.ToString();
                }
                // For keyed forms SetCertInfo runs first, because it sets cusType and itemid for
                // the package query. Any failure closes the form.
                if ((NeedKey && !SetCertInfo()) || !GetPackageList())
                {
                    Close();
                    return;
                }
                BindCb();
                // The handler is attached after the first load, so the selection made above does
                // not fetch the packages a second time.
                if (!NeedKey)
                    cbCusType.SelectedValueChanged += new EventHandler(CbCusType_SelectedValueChanged);
                btnSubmit.Enabled = true;
            }, ex =>
            {
                FormHelper.ShowWarning(ex.Message, "锁内信息获取");
                Close();
            });
        }
        private bool SetCertInfo()
        {
            // "505" means the certificate has no item: the order goes without one.
            if (retItemEntity.code != "200" && retItemEntity.code != "505")
            {
                FormHelper.ShowWarning(retItemEntity.msg, "证书项目获取");
                return false;
            }
            // A "200" answer with no data also counts as having no item.
            bool hasItem = retItemEntity.code == "200" && retItemEntity.data != null;
            itemid = hasItem ? retItemEntity.data.id : "";
            // Uses the first record's KeyLength. For example, a "200" answer with an empty list,
            // or any other code, keeps "2048".
            oldkeylength = retQueryCertEntity.code == "200" && retQueryCertEntity.data != null && retQueryCertEntity.data.Count > 0
                ? retQueryCertEntity.data[0].KeyLength.ToString() : "2048";
            stepEntity.cusType = Cert.CusType;
            txtCusName.Text = Cert.CusName;
            txtCusZjhm.Text = Cert.Zjhm;
            labSerialNo.Text = Cert.SerialNumber;
            labCertDate.Text = Cert.NotAfterSystemTime;
            labKeyNo.Text = Cert.DeviceSN;
            labItemName.Text = hasItem ? retItemEntity.data.name : "";
            return true;
        }
        private bool GetPackageList()
        {
            // With a key, the certificate type and itemid narrow the packages. NewForm sends ""
            // for both.
            retPackageListEntity = PackageApi.GetPackageList(stepEntity.trafficType, stepEntity.cusType, itemid, "", Program.configEntity.Access_Token, "01", NeedKey ? Cert.CertType : "", "", "02");
            if (retPackageListEntity.code != "200")
            {
                FormHelper.ShowWarning(retPackageListEntity.msg, "产品包获取");
                return false;
            }
            // An empty list also fails, so a true result means there is at least one package to
            // match a term against.
            if (retPackageListEntity.data == null || retPackageListEntity.data.Count == 0)
            {
                FormHelper.ShowWarning("未获取到对应的产品包，请联系客服QQ：4000000000！", "产品包获取");
                return false;
            }
            return true;
        }
        private void BindCb()
        {
            DicApi.BindCb(cbYear, "henrytech_package_year", Program.configEntity.Access_Token, false, false);
            // The handler is attached before the selection below, so the first term also fills the
            // price.
            cbYear.SelectedValueChanged += new EventHandler(CbYear_SelectedValueChanged);
            // Binding already selects index 0 when the form has a binding context; setting the
            // same index raises no event, so the price is filled directly then.
            if (cbYear.SelectedIndex == 0)
                CbYear_SelectedValueChanged(cbYear, EventArgs.Empty);
            else
                cbYear.SelectedIndex = 0;
        }
        private void CbCusType_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedValue can be null while the combo is being bound.
            if (cbCusType.SelectedValue == null)
                return;
            // The package list depends on the customer type, so it is fetched again.
            stepEntity.cusType = cbCusType.SelectedValue.ToString();
            try
            {
                // After a new package list, the price is recomputed for the current term. On
                // failure or an exception the form closes, because the old packages no longer fit
                // the type.
                if (GetPackageList())
                {
                    CbYear_SelectedValueChanged(cbYear, EventArgs.Empty);
                    return;
                }
            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, "产品包获取");
            }
            Close();
        }
        private void CbYear_SelectedValueChanged(object sender, EventArgs e)
        {
            // Exactly one package must match the chosen term; otherwise the price stays empty and
            // the submit is refused.
            List<PackageEntity> lis = SelectedPackages();
            // For example, a term matching one package with price "300" sets 300. No match or two
            // matches leave the price empty.
            txtJine.Text = lis.Count == 1 ? lis[0].price : "";
            if (cbYear.SelectedValue == null || String.IsNullOrEmpty(cbYear.SelectedValue.ToString()))
                FormHelper.ShowWarning("请选择年限！", "年限");
            else if (lis.Count == 0)
                FormHelper.ShowWarning("未获取到对应的产品包，请联系客服QQ：4000000000！", "产品包获取");
            else if (lis.Count > 1)
                FormHelper.ShowWarning("获取到多个产品包，请联系客服QQ：4000000000！", "产品包获取");
        }
        private List<PackageEntity> SelectedPackages()
        {
            // A missing selection compares as "", so it matches only packages whose year is "".
            string year = cbYear.SelectedValue == null ? "" : cbYear.SelectedValue.ToString();
            return retPackageListEntity.data == null ? new List<PackageEntity>() : retPackageListEntity.data.Where(u => u.year == year).ToList();
        }
        #endregion

        #region 提交订单
        private bool CheckInput()
        {
            // CheckCus runs first, and the checks stop at the first failure.
            if (!CheckCus() || !FormHelper.ValidateEmpty(txtJbrName, "经办人姓名") || !FormHelper.ValidateEmpty(txtJbrTel, "经办人电话")
                || !FormHelper.ValidateValue(txtJbrEmail, ValidateHelper.enumValidateType.邮箱地址, "经办人邮箱"))
                return false;
            // Both conditions are needed: a price and exactly one package. This guarantees that
            // SelectedPackages()[0] in GetOrderEntity exists.
            if (String.IsNullOrEmpty(txtJine.Text) || SelectedPackages().Count != 1)
            {
                FormHelper.ShowWarning("金额不能为空！", "金额");
                return false;
            }
            return true;
        }
        private void BtnSubmit_Click(object sender, EventArgs e)
        {
            if (!CheckInput())
                return;
            // Order data is read from the controls here, before AddOrder runs in the background.
            GetOrderEntity();
            // Disabled during the call so the same order is not sent twice. Both the completion
            // and the error paths enable it again.
            btnSubmit.Enabled = false;
            // ZjlxName is read here, before the background work. For keyed forms it reads
            // Cert.Zjlx.
            string zjlxName = ZjlxName;
            BackWorkHelper.Run(() =>
            {
                orderEntity.cuszjlx = DicApi.GetZjlxCode(zjlxName);
                retOrderEntity = OrderApi.AddOrder(orderEntity, Program.configEntity.Access_Token);
            }, () =>
            {
                btnSubmit.Enabled = true;
                if (retOrderEntity.code == "200")
                {
                    // The order returned by the service replaces the one built locally.
                    orderEntity = retOrderEntity.data;
                    FormHelper.ShowSuccess("订单提交成功，支付后可在订单列表继续办理！", Text);
                    // OK tells the opener that an order was placed.
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    FormHelper.ShowWarning(retOrderEntity.msg, "订单提交");
                }
            }, ex =>
            {
                btnSubmit.Enabled = true;
                FormHelper.ShowWarning(ex.Message, "订单提交");
            });
        }
        /// <summary>Builds a fresh order from the controls, as DeferForm.GetOrderEntity does.</summary>
        private void GetOrderEntity()
        {
            // For NewForm Cert is null, so the old* fields below become "".
            CertificateModel cert = Cert ?? new CertificateModel();
            // cuszjlx is set from ZjlxName in the background work, as it calls the service.
            orderEntity = new OrderEntity
            {
                ordertype = stepEntity.trafficType, ishs = "2", status = "2", num = "1", payType = "01", needfp = "0",
                userid = userEntity.UserId, createUserId = Program.configEntity.UserID, orderCom = stepEntity.orderSource, sendLx = "2", bz = "",
                custype = stepEntity.cusType, cusname = txtCusName.Text.Trim(), cuszjhm = txtCusZjhm.Text.Trim(),
                oldcusname = cert.CusName ?? "", oldkeyno = cert.DeviceSN ?? "", oldcetno = cert.SerialNumber ?? "",
                olddate = cert.NotAfterSystemTime ?? "", oldkeylength = oldkeylength, oldprojectname = "", oldsealdate = "",
                // The same unique package for the chosen term as in CbYear_SelectedValueChanged.
                itemid = itemid, packageid = SelectedPackages()[0].id, year = cbYear.SelectedValue.ToString(), jine = txtJine.Text.Trim(),
                payTime = DateTime.Now.ToString(),
                jbrName = txtJbrName.Text.Trim(), jbrTelphone = txtJbrTel.Text.Trim(), jbrEmail = txtJbrEmail.Text.Trim(),
                jbrCardType = "34_0", jbrCardNo = userEntity.CardID,
                gmfNssbh = "", gmfMc = "", gmfDz = "", gmfDh = "", gmfYh = "", gmfZh = "", gmfDzyx = "",
                orderFiles = new List<OrderFileEntity>
                {
                    new OrderFileEntity { fileType = "05", filePath = userEntity.SfzzmUrl },//身份证正面（人像面）
                    new OrderFileEntity { fileType = "06", filePath = userEntity.SfzfmUrl }//身份证反面（国徽面）
                }
            };
            // SetOrder runs last, so HSForm's ishs "1" and BgSqForm's old seal fields overwrite
            // the defaults set above.
            SetOrder(orderEntity);
        }
        #endregion
    }
}
