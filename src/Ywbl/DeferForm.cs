/*
 * Runs a multi-step wizard that extends the signing certificate on a USB key, plus an optional
 * seal. After the form is shown, GetKeyInfo reads the certificate and its project, and SetCertInfo
 * loads the packages and term list. The user then moves through the key, operator, term and
 * invoice, and confirmation panels. All panels fill the form, and BringToFront decides which one
 * is visible. btnOrder_Click creates the order, CreateBar shows a payment QR code, and timerPay
 * polls until payment, which starts DeferCert. Results move from each BackWorkHelper.Run work
 * delegate to its completion delegate through the ret* fields, so each completion delegate must
 * read the fields its work delegate wrote.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using GarvedexEntity;
using GarvedexApi;
using Newtonsoft.Json.Linq;
using GarvedexUtilities.Form;
using GarvedexUtilities.File;
using GarvedexUtilities.EncDec;
using GarvedexUtilities.Xml;
using GarvedexUtilities.USB;
using GarvedexUtilities.Common;
using GarvedexUtilities.Cert;
using GarvedexUtilities.CFCA;
using GarvedexUtilities.ShareSun;

namespace DalmeVio.Ywbl
{
    public partial class DeferForm : Form
    {
        /// <summary>
        /// Supplied by the caller. trafficType and orderSource are read as given, but SetCertInfo
        /// overwrites cusType from the certificate, so package lookup and the order use the
        /// certificate's customer type.
        /// </summary>
        StepEntity stepEntity;
        /// <summary>
        /// Chosen in DeferCert from the paid package's products: type "01" drives certificate
        /// issuance and type "02" drives the seal step; when no type "02" product exists, the seal
        /// step is skipped.
        /// </summary>
        ProductEntity productCFCAEntity;
        ProductEntity productXSEntity;
        /// <summary>
        /// Created by GetSealModel; DeferXsSeal later adds businessid and keysn parsed from the
        /// seal service's reply.
        /// </summary>
        XsSealEntity model;
        /// <summary>
        /// Holds the signing certificate taken from the configuration; SetCertInfo, GetPackageList
        /// and GetOrderEntity all read its data.
        /// </summary>
        RetEntity<CertificateModel> retCertEntity = new RetEntity<CertificateModel>();
        RetEntity<ItemEntity> retItemEntity = new RetEntity<ItemEntity>();
        /// <summary>
        /// Server-side certificate query result; GetOrderEntity takes KeyLength from its first
        /// element, and DeferCert later parses that length for non-SM2 keys.
        /// </summary>
        RetEntity<List<CFCAEntity>> retQueryCertEntity = new RetEntity<List<CFCAEntity>>();
        RetEntity<IList<PackageEntity>> retPackageListEntity = new RetEntity<IList<PackageEntity>>();
        /// <summary>
        /// Operator details, reloaded from the configuration in Onit and BindJbr; AddUser fills it
        /// from the text boxes and stores it back into the configuration when the server accepts
        /// it.
        /// </summary>
        UserEntity userEntity = new UserEntity();
        /// <summary>
        /// Filled in btnFp_Click only when the invoice choice is "1".
        /// </summary>
        FpEntity fpEntity = new FpEntity();
        /// <summary>
        /// Error text written by AddUser and AddOrder inside work delegates and shown by
        /// workCompleted; an empty string means the last run succeeded.
        /// </summary>
        string msg_errorName = "";
        RetEntity<string> retCsrEntity = new RetEntity<string>();
        RetEntity<IList<ProductEntity>> retProductListEntity = new RetEntity<IList<ProductEntity>>();
        RetEntity<CFCAEntity> retApplyCertEntity = new RetEntity<CFCAEntity>();
        RetEntity<string> retInstallCertEntity = new RetEntity<string>();
        RetEntity<object> retObjCertEntity = new RetEntity<object>();
        RetEntity<object> retObjEntity = new RetEntity<object>();
        /// <summary>
        /// Selects how DeferCert builds the certificate request. "UpdateAndDownload" sends a period
        /// in months and the old serial; "RenewAndDownload" sends serialNo from the last successful
        /// download. DeferCert's completion delegate switches it to "RenewAndDownload" when
        /// installation fails and back otherwise.
        /// </summary>
        string CFCAApplyName = "UpdateAndDownload";
        /// <summary>
        /// Serial number of the certificate returned by the last successful DownloadCert call; only
        /// the RenewAndDownload path reads it.
        /// </summary>
        string serialNo = "";
        string XsApplyName = "Defer";
        RetEntity<XS_API_Business> retXs_API_Business = new RetEntity<XS_API_Business>();
        /// <summary>
        /// Built from the controls by GetOrderEntity, then replaced by the server's copy in
        /// AddOrder. The fields DeferCert and the seal step read (orderid, year, oldcetno,
        /// oldkeylength, packageid) therefore come from the server's copy.
        /// </summary>
        OrderEntity orderEntity = new OrderEntity();
        RetEntity<OrderEntity> retOrderEntity = new RetEntity<OrderEntity>();
        /// <summary>
        /// Rebuilt by GetOrderFile before every AddOrder call and attached to the order as its file
        /// list.
        /// </summary>
        List<OrderFileEntity> lisOrderFiles = new List<OrderFileEntity>();
        /// <summary>
        /// InitializeComponent has to run first because Onit and BindTap touch controls; the
        /// network loading waits for the Shown event.
        /// </summary>
        public DeferForm(StepEntity _stepEntity)
        {
            InitializeComponent();
            stepEntity = _stepEntity;
            Onit();
            BindTap();
        }
        /// <summary>
        /// Connects every step header on the key, operator, invoice and confirmation header bars to
        /// navigation. Headers 4 and 5 go to ShowYw and ShowQr, whose bodies are empty, so clicking
        /// them does not change the panel.
        /// </summary>
        private void BindTap()
        {
            labHeadDw1.Click += new System.EventHandler(ShowKey);
            labHeadDw2.Click += new System.EventHandler(ShowJbr);
            labHeadDw3.Click += new System.EventHandler(ShowFp);
            labHeadDw4.Click += new System.EventHandler(ShowYw);
            labHeadDw5.Click += new System.EventHandler(ShowQr);
            labHeadJbr1.Click += new System.EventHandler(ShowKey);
            labHeadJbr2.Click += new System.EventHandler(ShowJbr);
            labHeadJbr3.Click += new System.EventHandler(ShowFp);
            labHeadJbr4.Click += new System.EventHandler(ShowYw);
            labHeadJbr5.Click += new System.EventHandler(ShowQr);
            labHeadFp1.Click += new System.EventHandler(ShowKey);
            labHeadFp2.Click += new System.EventHandler(ShowJbr);
            labHeadFp3.Click += new System.EventHandler(ShowFp);
            labHeadFp4.Click += new System.EventHandler(ShowYw);
            labHeadFp5.Click += new System.EventHandler(ShowQr);
            labHeadQr1.Click += new System.EventHandler(ShowKey);
            labHeadQr2.Click += new System.EventHandler(ShowJbr);
            labHeadQr3.Click += new System.EventHandler(ShowFp);
            labHeadQr4.Click += new System.EventHandler(ShowYw);
            labHeadQr5.Click += new System.EventHandler(ShowQr);
        }
        /// <summary>
        /// Every step panel is docked to fill the form, so bringing one to the front is what shows
        /// it.
        /// </summary>
        private void ShowKey(object sender, EventArgs e)
        {
            panKey.BringToFront();
        }
        private void ShowJbr(object sender, EventArgs e)
        {
            panJbr.BringToFront();
        }
        private void ShowFp(object sender, EventArgs e)
        {
            panFp.BringToFront();
        }
        private void ShowYw(object sender, EventArgs e)
        {
        }
        private void ShowQr(object sender, EventArgs e)
        {
        }
        #region 窗体加载
        /// <summary>
        /// Loading starts only after the form is visible, so the loading panel that Onit raised
        /// stays on screen while the requests run.
        /// </summary>
        private void DeferForm_Shown(object sender, EventArgs e)
        {
            GetKeyInfo();
        }
        private void Onit()
        {
            // The loading panel stays on top until SetCertInfo brings the key panel forward, or
            // until a failure closes the form.
            panLoading.BringToFront();

            userEntity = Program.configEntity.userEntity;
            this.Text = "CA延期";
            // Cleared so the designer placeholder never reaches the order: GetOrderEntity and
            // DeferCert read this label as the key number.
            labKeyNo.Text = "";
        }


        /// <summary>
        /// The work delegate picks the configured certificate whose UserAge is "签名", then queries
        /// the server for that certificate and for the project tied to its serial number. The
        /// completion delegate checks the three results in that order and closes the form at the
        /// first failure. An exception in the work delegate goes to the third delegate, which also
        /// closes the form.
        /// </summary>
        private void GetKeyInfo()
        {
            BackWorkHelper.Run(() =>
            {
                //获取证书
                retCertEntity.code = "200";
                retCertEntity.data = Program.configEntity.lisCert.Where(u => u.UserAge == "签名").FirstOrDefault();
                if (retCertEntity.code == "200")
                {
                    //查询证书
                    retQueryCertEntity = GarvedexApi.CFCAApi.QueryCert(new CFCAEntity { SerialNo = retCertEntity.data.SerialNumber });
                    //获取项目
                    retItemEntity = GarvedexApi.ItemApi.GetZSItemBySerialNumber(Program.configEntity.APP_ID, retCertEntity.data.SerialNumber, Program.configEntity.Access_Token);
                }

            }, () =>
            {
                if (retCertEntity.code != "200")
                {
                    GarvedexUtilities.Form.FormHelper.ShowWarning(retCertEntity.msg, "证书获取");
                    Close();
                }
                else
                {
                    if (retQueryCertEntity.code != "200")
                    {
                        GarvedexUtilities.Form.FormHelper.ShowWarning(retQueryCertEntity.msg, "证书查询");
                        Close();
                    }
                    else
                    {
                        // Code "200" continues to SetCertInfo. "505" gets its own message with a
                        // support contact and closes the form. Any other code shows the server
                        // message and closes.
                        if (retItemEntity.code == "200" || retItemEntity.code == "505")
                        {
                            if (retItemEntity.code == "505")
                            {
                                GarvedexUtilities.Form.FormHelper.ShowWarning(retItemEntity.msg + "，请联系客服QQ：4000000000!", "项目获取");
                                Close();
                                return;
                            }
                            SetCertInfo();
                        }
                        else
                        {
                            GarvedexUtilities.Form.FormHelper.ShowWarning(retItemEntity.msg, "证书项目获取");
                            Close();
                        }
                    }
                }
            }, ex =>
            {
                GarvedexUtilities.Form.FormHelper.ShowWarning(ex.Message, "锁内信息获取");
                Close();
            });
        }
        private void SetCertInfo()
        {
            // The customer type from the certificate overrides the caller's value. GetPackageList
            // filters by it, and btnJbr_Click uses "01" to prefill invoice fields from the
            // certificate.
            stepEntity.cusType = retCertEntity.data.CusType;
            txtKeyCusName.Text = retCertEntity.data.CusName;
            txtKeyCusZjhm.Text = retCertEntity.data.Zjhm;
            labKeyCertDate.Text = retCertEntity.data.NotAfterSystemTime;
            labKeySerialNo.Text = retCertEntity.data.SerialNumber;
            labKeyItemName.Text = retItemEntity.data.name;
            labKeyNo.Text = retCertEntity.data.DeviceSN;
            // Order matters. GetPackageList must fill retPackageListEntity before BindCb runs,
            // because setting the default term in BindCb raises CbYear_SelectedValueChanged, which
            // filters that list for the price. When the request fails, GetPackageList closes the
            // form and the binding below is skipped.
            BindChk();
            GetPackageList();//获取产品包
            if (retPackageListEntity.code != "200")
            {
                return;
            }
            BindCb();
            panKey.BringToFront();
        }
        /// <summary>
        /// Package request filtered by traffic type, customer type, project id and certificate
        /// type, with the fixed codes "01" and "02". A non-200 reply or an empty list shows a
        /// warning and closes the form.
        /// </summary>
        private void GetPackageList()
        {
            string comid = "01";
            retPackageListEntity = GarvedexApi.PackageApi.GetPackageList(stepEntity.trafficType, stepEntity.cusType, retItemEntity.data.id, "", Program.configEntity.Access_Token, comid, retCertEntity.data.CertType, "", "02");
            if (retPackageListEntity.code == "200")
            {
                if (retPackageListEntity.data.Count == 0)
                {
                    GarvedexUtilities.Form.FormHelper.ShowWarning("未获取到对应的产品包，请联系客服QQ：4000000000！", "产品包获取");
                    this.Close();
                }
            }
            else
            {
                GarvedexUtilities.Form.FormHelper.ShowWarning(retPackageListEntity.msg, "产品包获取");
                this.Close();
            }
        }
        /// <summary>
        /// Fills cbYear from the "henrytech_package_year" dictionary before attaching the handler,
        /// so binding does not trigger price lookups. Setting index 3 then selects the fourth entry
        /// as the default term and runs the price lookup, so the dictionary must return at least
        /// four entries.
        /// </summary>
        private void BindCb()
        {
            DicApi.BindCb(cbYear, "henrytech_package_year", Program.configEntity.Access_Token, false, false);
            cbYear.SelectedValueChanged += new System.EventHandler(this.CbYear_SelectedValueChanged);
            cbYear.SelectedIndex = 3;
        }
        /// <summary>
        /// Sets the price from exactly one package whose year equals the selected value. For
        /// example, with packages for years "1", "2" and "3" and "2" selected, one package matches
        /// and its price fills txtJine. Zero or several matches clear the amount, which btnFp_Click
        /// then rejects as empty.
        /// </summary>
        private void CbYear_SelectedValueChanged(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(cbYear.SelectedValue.ToString()))
            {
                FormHelper.ShowWarning("请选择延期年限！", "延期年限");
                txtJine.Text = "";
                return;
            }
            List<PackageEntity> lis = retPackageListEntity.data.Where(u => u.year == cbYear.SelectedValue.ToString()).ToList();
            if (lis.Count() == 0)
            {
                FormHelper.ShowWarning("未获取到对应的产品包，请联系客服QQ：4000000000！", "产品包获取");
                txtJine.Text = "";
                return;
            }
            if (lis.Count() > 1)
            {
                FormHelper.ShowWarning("获取到多个产品包，请联系客服QQ：4000000000！", "产品包获取");
                txtJine.Text = "";
                return;
            }
            txtJine.Text = lis[0].price;
        }
        /// <summary>
        /// Fills the invoice choice list from the "henrytech_need_fp" dictionary, then attaches the
        /// handler that shows or hides the invoice fields.
        /// </summary>
        private void BindChk()
        {
            DicApi.BindChk(chkNeedFp, 0, "henrytech_need_fp", Program.configEntity.Access_Token, "03");
            chkNeedFp.SelectedIndexChanged += new System.EventHandler(ChkNeedFp_SelectedIndexChanged);
        }
        private void ChkNeedFp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The value "1" means an invoice is wanted. btnFp_Click reads the same code through
            // GetChkVal, and DeferXsSeal reads it through orderEntity.needfp.
            if (chkNeedFp.SelectedValue.ToString() == "1")
            {
                panFpInfo.Visible = true;
            }
            else
            {
                panFpInfo.Visible = false;
            }
        }
        /// <summary>
        /// Keeps a checked list to a single choice: checking one item unchecks every other index.
        /// For example, with three items, checking index 1 unchecks 0 and 2.
        /// </summary>
        private void chkList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            CheckedListBox cheLis = sender as CheckedListBox;
            for (var i = 0; i < cheLis.Items.Count; i++)
            {
                if (i == e.Index) continue;
                cheLis.SetItemCheckState(i, CheckState.Unchecked);
            }
        }
        #endregion

        #region 经办人操作
        /// <summary>
        /// The upload button is hidden while the picker and recognition run and is restored on
        /// every exit path. The chosen front image is shown first, then sent to BaiduApi for
        /// recognition. If recognition fails, the operator can still type the name and ID number by
        /// hand.
        /// </summary>
        private void btnJbrSfz1_Click(object sender, EventArgs e)
        {
            btnJbrSfz1.Visible = false;
            try
            {
                string filePath = FileHelper.SelectImg("身份证人像面", 884);
                if (String.IsNullOrEmpty(filePath))
                {
                    btnJbrSfz1.Visible = true;
                    return;
                }
                PicHelper.LoadImg(pictJbrSfz1, filePath);
                RetEntity<JObject> retJobEntity = GarvedexApi.BaiduApi.GetCardInfo(filePath, Program.configEntity.Access_Token);
                if (retJobEntity.code == "200")
                {
                    JObject job = retJobEntity.data;
                    // Name and ID number are filled only when image_status is "normal"; any other
                    // status is turned into a readable reason by GetImage_StatusName.
                    string image_status = job["image_status"].Value<string>();
                    if (image_status == "normal")
                    {
                        string XingMing = job["words_result"]["姓名"]["words"].Value<string>();
                        string ZjHm = job["words_result"]["公民身份号码"]["words"].ToString();
                        txtJbrName.Text = XingMing;
                        txtJbrZjhm.Text = ZjHm;
                    }
                    else
                    {
                        FormHelper.ShowWarning(GarvedexApi.BaiduApi.GetImage_StatusName(image_status), "身份证识别失败");
                    }
                }
                else
                {
                    FormHelper.ShowWarning("请手动录入相关信息，报错原因：" + retJobEntity.msg, "身份证识别失败");
                }

            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, "上传身份证人像面");
            }
            btnJbrSfz1.Visible = true;
        }
        /// <summary>
        /// The back side is only loaded into the picture box; no recognition runs for it.
        /// </summary>
        private void btnJbrSfz2_Click(object sender, EventArgs e)
        {
            btnJbrSfz2.Visible = false;
            try
            {
                string filePath = FileHelper.SelectImg("身份证国徽面", 884);
                if (String.IsNullOrEmpty(filePath))
                {
                    btnJbrSfz2.Visible = true;
                    return;
                }
                PicHelper.LoadImg(pictJbrSfz2, filePath);
            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, "上传身份证国徽面");
            }
            btnJbrSfz2.Visible = true;
        }
        /// <summary>
        /// Checks run in order and the first failure warns and returns false. A Tag of "1", the
        /// designer's initial value, counts as no image chosen. The phone number is not checked
        /// here because its box is read-only and filled from the cached user.
        /// </summary>
        private bool CheckJbr()
        {
            if (pictJbrSfz1.Tag.ToString() == "1")
            {
                FormHelper.ShowWarning("请上传身份证人像面", "经办人证件");
                return false;
            }
            if (pictJbrSfz2.Tag.ToString() == "1")
            {
                FormHelper.ShowWarning("请上传身份证国徽面", "经办人证件");
                return false;
            }
            if (!FormHelper.ValidateEmpty(txtJbrName, "经办人姓名"))
            {
                return false;
            }
            if (!FormHelper.ValidateValue(txtJbrZjhm, ValidateHelper.enumValidateType.身份证号, "证件号码"))
            {
                return false;
            }
            if (!FormHelper.ValidateValue(txtJbrEmail, ValidateHelper.enumValidateType.邮箱地址, "经办人邮箱"))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// The operator is created on the server only when the cached user lacks an id or either
        /// ID-image URL. That upload runs through BackWorkHelper.Run and the panel switches at once
        /// without waiting; failures are reported later by workCompleted. For customer type "01",
        /// the invoice title and tax number are prefilled from the certificate's name and ID
        /// number.
        /// </summary>
        private void btnJbr_Click(object sender, EventArgs e)
        {
            if (!CheckJbr())
                return;
            if (string.IsNullOrEmpty(userEntity.UserId) || string.IsNullOrEmpty(userEntity.SfzzmUrl) || string.IsNullOrEmpty(userEntity.SfzfmUrl))
            {
                BackWorkHelper.Run(AddUser, workCompleted, errorAction);
            }
            if (stepEntity.cusType == "01")
            {
                txtGmf_mc.Text = txtKeyCusName.Text.Trim();
                txtGmf_nssbh.Text = txtKeyCusZjhm.Text.Trim();
            }
            txtGmf_dzyx.Text = txtJbrEmail.Text.Trim();
            panFp.BringToFront();
        }
        /// <summary>
        /// Shared completion step for the operator upload and the order submission; it shows
        /// msg_errorName when that field is non-empty.
        /// </summary>
        private void workCompleted()
        {
            if (!String.IsNullOrEmpty(msg_errorName))
            {
                FormHelper.ShowWarning(msg_errorName);
            }
        }
        private void errorAction(Exception ex)
        {
            FormHelper.ShowWarning(ex.Message, "接口调用");
        }
        /// <summary>
        /// Uploads both ID images by their ImageLocation. Only when both uploads return "200" does
        /// it send the operator to the server. On success it replaces the configured user and
        /// writes the user cache; each failure stage leaves its own message in msg_errorName.
        /// </summary>
        private void AddUser()
        {
            msg_errorName = "";
            RetEntity<FileEntity> retSFZZM = GarvedexApi.FileApi.UpLoad(pictJbrSfz1.ImageLocation, Program.configEntity.Access_Token);
            RetEntity<FileEntity> retSFZFM = GarvedexApi.FileApi.UpLoad(pictJbrSfz2.ImageLocation, Program.configEntity.Access_Token);
            if (retSFZZM.code == "200" && retSFZFM.code == "200")
            {
                userEntity.UserName = txtJbrName.Text.Trim();
                userEntity.Phonenumber = txtJbrTel.Text.Trim();
                userEntity.CardID = txtJbrZjhm.Text.Trim();
                userEntity.Email = txtJbrEmail.Text.Trim();

                userEntity.SfzzmUrl = retSFZZM.data.FilePath;
                userEntity.SfzfmUrl = retSFZFM.data.FilePath;

                RetEntity<UserEntity> retAddUser = GarvedexApi.UserApi.AddUser(userEntity, Program.configEntity.Access_Token);
                if (retAddUser.code == "200")
                {
                    Program.configEntity.userEntity = userEntity;
                    GarvedexApi.CacheApi.SetUserCache(Program.configEntity);
                }
                else
                {
                    msg_errorName = "添加经办人失败-添加经办人";
                }
            }
            else
            {
                msg_errorName = "上传身份证失败-上传身份证";
            }
        }
        /// <summary>
        /// Rebinds the operator fields from the configuration each time, so text typed earlier on
        /// the operator panel is overwritten when the key panel's button is used again.
        /// </summary>
        private void btnDw_Click(object sender, EventArgs e)
        {
            BindJbr();
            panJbr.BringToFront();
        }
        private void BindJbr()
        {
            userEntity = Program.configEntity.userEntity;
            txtJbrTel.Text = userEntity.Phonenumber;
            txtJbrName.Text = userEntity.UserName;
            txtJbrZjhm.Text = userEntity.CardID;
            txtJbrEmail.Text = userEntity.Email;
            //SfzzmUrl/SfzfmUrl  业务经办人身份证正反面
            if (!String.IsNullOrEmpty(userEntity.SfzzmUrl))
            {
                // When a side's URL is already stored, that side is loaded from the file server
                // and its upload button is hidden, so only missing sides can be picked.
                btnJbrSfz1.Visible = false;
                PicHelper.LoadImg(pictJbrSfz1, Program.configEntity.FileUrl + userEntity.SfzzmUrl);
            }
            if (!String.IsNullOrEmpty(userEntity.SfzfmUrl))
            {
                btnJbrSfz2.Visible = false;
                PicHelper.LoadImg(pictJbrSfz2, Program.configEntity.FileUrl + userEntity.SfzfmUrl);
            }
        }
        #endregion
        #region 发票
        /// <summary>
        /// The amount must be present; the term handler sets it only when exactly one package
        /// matches. Invoice fields are validated only for choice "1", and only the title, tax
        /// number and email are required, matching the three red labels. Both paths then fill the
        /// confirmation panel and show it.
        /// </summary>
        private void btnFp_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtJine.Text))
            {
                FormHelper.ShowWarning("延期金额不能为空！", "金额");
                return;
            }
            string chkVal = DicApi.GetChkVal(chkNeedFp);
            if (chkVal == "1")
            {
                if (!FormHelper.ValidateEmpty(txtGmf_mc, "发票抬头"))
                {
                    return;
                }
                if (!FormHelper.ValidateEmpty(txtGmf_nssbh, "纳税人识别号"))
                {
                    return;
                }
                if (!FormHelper.ValidateValue(txtGmf_dzyx, ValidateHelper.enumValidateType.邮箱地址, "经办人邮箱"))
                {
                    return;
                }
                fpEntity.fpName = txtGmf_mc.Text;
                fpEntity.fpNssbh = txtGmf_nssbh.Text;
                fpEntity.dwdz = txtGmf_dwdz.Text;
                fpEntity.dwdh = txtGmf_dwdh.Text;
                fpEntity.dwyh = txtGmf_dwyh.Text;
                fpEntity.dwzh = txtGmf_dwzh.Text;
                fpEntity.fpEmail = txtGmf_dzyx.Text;
                fpEntity.substanceId = userEntity.UserId;
                BackWorkHelper.Run(SubmitFp);
            }
            SetQr();
            panQr.BringToFront();
        }
        /// <summary>
        /// Copies key, term and price values into the confirmation labels. The package alias comes
        /// from the first package whose year matches the selected term, which the term handler has
        /// checked to be unique.
        /// </summary>
        private void SetQr()
        {
            labCusName.Text = txtKeyCusName.Text.Trim();
            labCusZjhm.Text = txtKeyCusZjhm.Text.Trim();
            labYear.Text = cbYear.SelectedValue.ToString();
            labJine.Text = txtJine.Text.Trim();
            labItemName.Text = retItemEntity.data.name;
            labPackName.Text = retPackageListEntity.data.Where(u => u.year == cbYear.SelectedValue.ToString()).FirstOrDefault().alias;
        }
        private void SubmitFp()
        {
        }
        #endregion

        private void picSqd_Click(object sender, EventArgs e)
        {
        }

        #region 提交办理
        /// <summary>
        /// Clears the previous error and shows the loading panel before submitting. A failure
        /// reported through msg_errorName or an exception returns to the confirmation panel;
        /// success moves on to the payment QR code.
        /// </summary>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            msg_errorName = "";
            panLoading.BringToFront();
            // Reads the controls into orderEntity here, before the work delegate starts, so
            // AddOrder itself touches no controls.
            GetOrderEntity();
            BackWorkHelper.Run(AddOrder, () =>
            {
                workCompleted();
                if (!String.IsNullOrEmpty(msg_errorName))
                {
                    panQr.BringToFront();
                }
                else
                {
                    CreateBar();
                }
            }, ex =>
            {
                errorAction(ex);
                panQr.BringToFront();
            });
        }
        /// <summary>
        /// Asks the server for payment content for the new order id, renders it as a QR image with
        /// ZXing.Net, shows the payment panel and starts the one-second payment poll.
        /// </summary>
        private void CreateBar()
        {
            RetEntity<object> retObj = GarvedexApi.OrderApi.CreateBar(retOrderEntity.data.orderid, Program.configEntity.Access_Token);
            if (retObj.code == "200")
            {
                picPay.Image = QrCodeHelper.GenByZXingNet(retObj.data.ToString());
                panPay.BringToFront();
                timerPay.Enabled = true;
            }
            else
            {
                FormHelper.ShowWarning(retObj.msg, "生成支付");
            }
        }
        /// <summary>
        /// Runs every 1000 ms while enabled. A payment state of "4" is treated as paid: the timer
        /// is stopped before DeferCert starts, so issuance starts only once. Other states keep
        /// polling. A non-200 reply warns and stops polling.
        /// </summary>
        private void timerPay_Tick(object sender, EventArgs e)
        {
            RetEntity<object> retObj = GarvedexApi.OrderApi.IsPay(retOrderEntity.data.orderid, Program.configEntity.Access_Token);
            if (retObj.code == "200")
            {
                if (retObj.data.ToString() == "4")
                {
                    timerPay.Enabled = false;
                    panLoading.BringToFront();
                    DeferCert();
                }
            }
            else
            {
                FormHelper.ShowWarning(retObj.msg, "支付");
                timerPay.Enabled = false;
            }
        }
        /// <summary>
        /// The work delegate marks the order, loads the package's products, builds a PKCS#10
        /// request with the first configured CSP, then downloads and installs the new certificate.
        /// It records the business item, removes old containers, updates the order count and, when
        /// a seal product exists, runs DeferXsSeal. The completion delegate checks the results in
        /// the same order and reports the first failure. The form closes after any reported result
        /// except an exception.
        /// </summary>
        private void DeferCert()
        {
            BackWorkHelper.Run(() =>
            {
                GarvedexApi.OrderApi.UpdateOrderStatus(orderEntity.orderid, Program.configEntity.Access_Token);
                retProductListEntity = GarvedexApi.ProductApi.GetProductListByPackageId(retOrderEntity.data.packageid, Program.configEntity.Access_Token);
                if (retProductListEntity.code != "200")
                {
                    return;
                }
                productCFCAEntity = retProductListEntity.data.Where(u => u.type == "01").FirstOrDefault();
                productXSEntity = retProductListEntity.data.Where(u => u.type == "02").FirstOrDefault();

                labLoading.Invoke(new Action(() => labLoading.Text = "正在生成P10。。。"));
                CryptoAgentHelper cryptoAgentHelper = new CryptoAgentHelper();
                cryptoAgentHelper.cspName = Program.configEntity.lisCsp[0];
                // The product name is lower-cased before searching. For a name containing "SM2",
                // the key becomes SM2 with length 256. Otherwise the length comes from the old
                // key, so "2048" gives 2048 and keyAlg keeps the helper's default.
                if (productCFCAEntity.name.ToLower().IndexOf("sm2") > -1)
                {
                    cryptoAgentHelper.keyAlg = "SM2";
                    cryptoAgentHelper.keyLength = 256;
                }
                else
                {
                    cryptoAgentHelper.keyLength = int.Parse(orderEntity.oldkeylength);
                }
                retCsrEntity = cryptoAgentHelper.PKCS10Requisition();
                if (retCsrEntity.code == "200")
                {
                    CFCAEntity cfcaEntity = new CFCAEntity();
                    cfcaEntity.ApplyName = CFCAApplyName;
                    cfcaEntity.KeyLength = cryptoAgentHelper.keyLength;
                    cfcaEntity.Csr = retCsrEntity.data;
                    if (CFCAApplyName == "UpdateAndDownload")
                    {
                        // The period is sent in months: a year value of "2" becomes 24.
                        cfcaEntity.Period = int.Parse(orderEntity.year) * 12;
                        cfcaEntity.SerialNo = orderEntity.oldcetno;
                    }
                    else if (CFCAApplyName == "RenewAndDownload")
                    {
                        cfcaEntity.SerialNo = serialNo;
                    }
                    //申请证书
                    string ywId = Guid.NewGuid().ToString().Replace("-", "");
                    labLoading.Invoke(new Action(() => labLoading.Text = "正在下载证书。。。"));
                    // The ywId generated just above is sent with the download and reused as the
                    // business record id, linking the certificate to its record.
                    retApplyCertEntity = GarvedexApi.CFCAApi.DownloadCert(cfcaEntity, orderEntity.orderid, productCFCAEntity.id, ywId, Program.configEntity.Access_Token);
                    if (retApplyCertEntity.code == "200")
                    {
                        serialNo = retApplyCertEntity.data.SerialNo;
                        //安装证书
                        labLoading.Invoke(new Action(() => labLoading.Text = "正在安装证书。。。"));
                        retInstallCertEntity = cryptoAgentHelper.InstallCert(retApplyCertEntity.data);
                        //更新业务
                        YwEntity ywEntity = new YwEntity();
                        ywEntity.ywid = ywId;
                        ywEntity.orderId = orderEntity.orderid;
                        ywEntity.ywType = "01";//CFCA证书
                        ywEntity.keyno = labKeyNo.Text;
                        // Business type "03" marks an update download; "21" marks a renewal
                        // download.
                        ywEntity.ywlx = CFCAApplyName == "UpdateAndDownload" ? "03" : "21";
                        // The business record is written whether or not installation succeeded:
                        // status "1" for success, or "8" with the install message in bz.
                        if (retInstallCertEntity.code == "200")
                        {
                            ywEntity.status = "1";
                        }
                        else
                        {
                            ywEntity.status = "8";
                            ywEntity.bz = retInstallCertEntity.msg;
                        }
                        labLoading.Invoke(new Action(() => labLoading.Text = "正在更新业务数据。。。"));
                        retObjCertEntity = GarvedexApi.YwApi.UpdaetYw(ywEntity, Program.configEntity.Access_Token);
                        // Old containers are deleted only when the new certificate was installed
                        // and its record was saved, so a failed step leaves the old certificate in
                        // place.
                        if (retInstallCertEntity.code == "200" && retObjCertEntity.code == "200")
                        {
                            //删除旧证书
                            OneCertHelper.DeleteContainer(orderEntity.oldkeyno, cryptoAgentHelper.cspName, cryptoAgentHelper.containerName);
                            KeyContainersHelper.DelOldContainer(Program.configEntity.lisCert, cryptoAgentHelper.cspName);
                            //更新订单办理数量
                            orderEntity.ybsl = "1";
                            // The completed count is set to "1", and status becomes "10" when it
                            // equals the order's num as a string, otherwise "7". With num "1", the
                            // status is "10".
                            orderEntity.status = orderEntity.num == orderEntity.ybsl ? "10" : "7";
                            retObjCertEntity = GarvedexApi.OrderApi.UpdaetOrderYbsl(orderEntity, Program.configEntity.Access_Token);
                            // The seal step runs only after the order update succeeds and only
                            // when the package contains a type "02" product.
                            if (retObjCertEntity.code == "200" && productXSEntity != null)
                            {
                                DeferXsSeal();
                            }
                        }
                    }
                }
            }, () =>
            {
                // The checks read fields written by the work delegate in the order that delegate
                // sets them, so an early return there leaves later results at their previous
                // values, and those are not examined.
                if (retProductListEntity.code != "200")
                {
                    FormHelper.ShowWarning(retProductListEntity.msg, "产品列表获取");
                    this.Close();
                    return;
                }
                if (retCsrEntity.code != "200")
                {
                    FormHelper.ShowWarning(retCsrEntity.msg, "p10生成");
                    this.Close();
                    return;
                }
                if (retApplyCertEntity.code != "200")
                {
                    FormHelper.ShowWarning(retApplyCertEntity.msg, "证书申请");
                    this.Close();
                    return;
                }
                if (retInstallCertEntity.code != "200")
                {
                    FormHelper.ShowWarning(retInstallCertEntity.msg, "证书写入");
                    // A failed installation switches the request mode to renewal of the serial
                    // just downloaded; every later path resets it to update mode.
                    CFCAApplyName = "RenewAndDownload";
                    this.Close();
                    return;
                }
                CFCAApplyName = "UpdateAndDownload";
                if (retObjCertEntity.code != "200")
                {
                    FormHelper.ShowWarning("证书业务更新状态失败：" + retObjCertEntity.msg, "证书业务更新");
                    this.Close();
                    return;
                }
                if (productXSEntity == null)//没有签章产品
                {
                    FormHelper.ShowSuccess("延期成功，请把CA锁拔下来重插-延期");
                    this.Close();
                    return;
                }
                // retObjEntity holds the seal step's outcome: DeferXsSeal writes each call's
                // result into it, so the message shown is the one from the last call that ran.
                if (retObjEntity.code != "200")
                {
                    FormHelper.ShowWarning("签章延期失败：" + retObjEntity.msg, "签章延期");
                    this.Close();
                    return;
                }
                FormHelper.ShowSuccess("延期成功，请把CA锁拔下来重插-延期");
                this.Close();

            }, ex =>
            {
                // Unlike the other outcomes, an exception only warns and leaves the form open on
                // the loading panel.
                FormHelper.ShowWarning(ex.Message, "证书");
            });
        }
        /// <summary>
        /// Builds the seal request from the server's copy of the order. It needs at least one type
        /// "02" price entry for the package, and the first entry's money becomes the receivable.
        /// Any exception is returned as a message instead of being thrown.
        /// </summary>
        private RetEntity<XsSealEntity> GetSealModel()
        {
            RetEntity<XsSealEntity> retData = new RetEntity<XsSealEntity>();
            try
            {
                model = new XsSealEntity();
                RetEntity<IList<PackageFpEntity>> retPackageFpListEntity = PackageApi.GetPackageFpList(orderEntity.packageid, "02", Program.configEntity.Access_Token);
                if (retPackageFpListEntity.code == "200" && retPackageFpListEntity.data != null && retPackageFpListEntity.data.Count > 0)
                {
                    model.ywid = Guid.NewGuid().ToString().Replace("-", "");
                    model.ywlx = "3402";
                    model.needfp = orderEntity.needfp;
                    model.email = orderEntity.jbrEmail;
                    model.remark = "在线年检";
                    model.paytype = "43";
                    // The project name is the text between the first and second '-' of the seal
                    // product name: "A-B-C" gives "B".
                    model.projectname = productXSEntity.name.Split('-')[1];
                    model.customername = orderEntity.cusname.Trim();
                    model.ownedEnterprises = "1";
                    model.receivables = retPackageFpListEntity.data[0].money;
                    model.paperNum1 = orderEntity.cuszjhm;
                    // The second character of the customer type is used, so "01" gives "1".
                    // paperType1 below keeps the part before '_', so "34_0" gives "34".
                    model.customerType = orderEntity.custype.Substring(1, 1);
                    model.contactor = orderEntity.jbrName;
                    model.contactorNum = orderEntity.jbrTelphone;
                    model.paperType1 = orderEntity.cuszjlx.Split('_')[0];
                    // The validity is in months: year "3" gives "36".
                    model.validtime = (int.Parse(orderEntity.year) * 12).ToString();
                    model.sealdata = "";
                    model.intime = DateTime.Now;
                    retData.code = "200";
                    retData.data = model;
                }
                else
                {
                    retData.msg = "获取价格失败！";
                }
            }
            catch (Exception ex)
            {
                retData.msg = "获取签章数据：" + ex.Message;
            }
            return retData;
        }
        /// <summary>
        /// Runs inside DeferCert's work delegate, so status text is set through Invoke. The flow
        /// is: request the seal extension, decode the Base64 reply as GBK XML, and read businessid
        /// and keysn. It then records the business item with the XML, writes the extension, marks
        /// the record done (adding invoice data when asked) and updates the order count.
        /// </summary>
        private void DeferXsSeal()
        {
            labLoading.Invoke(new Action(() => labLoading.Text = "正在获取签章数据。。。"));
            RetEntity<XsSealEntity> retDataEntity = GetSealModel();
            if (retDataEntity.code == "200")
            {
                labLoading.Invoke(new Action(() => labLoading.Text = "正在申请签章。。。"));
                retObjEntity = SealDeferHelper.Defer(retDataEntity.data);
                if (retObjEntity.code == "200")
                {
                    // The reply is Base64 text of a GBK-encoded XML document; business/businessid
                    // and business/keysn are read from it.
                    string applyXsXml = Base64Helper.DecodeBase64("gbk", retObjEntity.data.ToString());
                    string businessId = XmlHelper.GetXmlNodeText(applyXsXml, "business/businessid");
                    model.businessid = businessId;
                    model.keysn = XmlHelper.GetXmlNodeText(applyXsXml, "business/keysn");
                    YwEntity ywEntity = new YwEntity();
                    ywEntity.ywid = retDataEntity.data.ywid;
                    ywEntity.xsXml = retObjEntity.data.ToString();
                    ywEntity.orderId = orderEntity.orderid;
                    ywEntity.ywType = "02";
                    ywEntity.keyno = model.keysn;
                    ywEntity.productId = productXSEntity.id;//业务对应的产品
                    ywEntity.ywlx = "03";

                    labLoading.Invoke(new Action(() => labLoading.Text = "正在更新业务数据。。。"));
                    retObjEntity = GarvedexApi.YwApi.AddXsYw(ywEntity, Program.configEntity.Access_Token);
                    if (retObjEntity.code == "200")
                    {
                        labLoading.Invoke(new Action(() => labLoading.Text = "正在延期签章。。。"));
                        retObjEntity = SealDeferHelper.Write(businessId);
                        // The XML was already stored by AddXsYw, so it is cleared before the
                        // record is reused for the status update.
                        ywEntity.xsXml = "";

                        if (retObjEntity.code == "200")
                        {
                            ywEntity.status = "1";

                            XsApplyName = "Defer";
                            // Invoice data is attached only for choice "1". The address and phone
                            // are joined with a space, and so are the bank and account.
                            if (orderEntity.needfp == "1")
                            {
                                YwFpEntity ywFpEntity = new YwFpEntity();
                                ywFpEntity.businessid = businessId;
                                ywFpEntity.orderid = orderEntity.orderid;
                                ywFpEntity.ywId = ywEntity.ywid;
                                ywFpEntity.itemId = orderEntity.itemid;
                                ywFpEntity.productPackageId = orderEntity.packageid;
                                ywFpEntity.productPackagePriceId = productXSEntity.id;
                                ywFpEntity.gmfNssbh = txtGmf_nssbh.Text.Trim();
                                ywFpEntity.gmfMc = txtGmf_mc.Text.Trim();
                                ywFpEntity.gmfDzdh = txtGmf_dwdz.Text.Trim() + " " + txtGmf_dwdh.Text.Trim();
                                ywFpEntity.gmfYhzh = txtGmf_dwyh.Text.Trim() + " " + txtGmf_dwzh.Text.Trim();
                                ywFpEntity.gmfDzyx = txtGmf_dzyx.Text.Trim();
                                ywFpEntity.fpstate = "0";
                                ywFpEntity.ywstate = "4";
                                ywFpEntity.needfp = orderEntity.needfp;
                                ywFpEntity.fpType = "01";
                                ywFpEntity.jshj = retDataEntity.data.receivables;
                                // The invoice request number is "XS" followed by the seal business
                                // id. InvoiceFp takes the entity by ref, and whatever it leaves
                                // there is attached to the business record.
                                ywFpEntity.fpqqlsh = "XS" + ywEntity.ywid;
                                ywFpEntity.result = businessId;
                                SealDeferHelper.InvoiceFp(ref ywFpEntity);
                                ywEntity.fpinfo = ywFpEntity;
                            }

                            labLoading.Invoke(new Action(() => labLoading.Text = "正在更新业务数据。。。"));
                            retObjEntity = GarvedexApi.YwApi.UpdaetYw(ywEntity, Program.configEntity.Access_Token);
                            if (retObjEntity.code == "200")
                            {
                                //更新订单办理数量
                                orderEntity.ybsl = "1";//更新业务受理数量
                                orderEntity.status = orderEntity.num == orderEntity.ybsl ? "10" : "7";
                                retObjEntity = GarvedexApi.OrderApi.UpdaetOrderYbsl(orderEntity, Program.configEntity.Access_Token);
                            }
                        }
                    }
                }
            }
            else
            {
                // Passes the GetSealModel failure through retObjEntity so DeferCert's completion
                // delegate reports it.
                retObjEntity.code = retDataEntity.code;
                retObjEntity.msg = retDataEntity.msg;
            }

        }

        /// <summary>
        /// Collects the order from the controls and the fetched results. oldcusname comes from
        /// labCusName, which SetQr filled. itemid and packageid are reset and then set again at the
        /// end, from the project and from the package whose year matches the selected term. The old
        /// key length comes from the first queried certificate.
        /// </summary>
        private void GetOrderEntity()
        {
            orderEntity.ordertype = stepEntity.trafficType;
            orderEntity.ishs = "2";
            orderEntity.userid = userEntity.UserId;
            orderEntity.createUserId = Program.configEntity.UserID;
            orderEntity.status = "2";
            orderEntity.custype = stepEntity.cusType;
            orderEntity.cusname = txtKeyCusName.Text.Trim();
            orderEntity.oldcusname = labCusName.Text;
            orderEntity.oldkeyno = labKeyNo.Text;
            orderEntity.oldcetno = labKeySerialNo.Text;
            orderEntity.oldprojectname = "";
            orderEntity.oldsealdate = "";
            orderEntity.olddate = labKeyCertDate.Text;
            orderEntity.cuszjlx = DicApi.GetZjlxCode(retCertEntity.data.Zjlx);
            orderEntity.cuszjhm = txtKeyCusZjhm.Text.Trim();
            orderEntity.payType = "01";
            orderEntity.needfp = DicApi.GetChkVal(chkNeedFp);
            orderEntity.itemid = "";
            orderEntity.packageid = "";
            orderEntity.num = "1";
            orderEntity.year = cbYear.SelectedValue.ToString();
            orderEntity.jine = txtJine.Text.Trim();
            orderEntity.payTime = DateTime.Now.ToString();
            orderEntity.jbrName = txtJbrName.Text.Trim();
            orderEntity.jbrTelphone = txtJbrTel.Text.Trim();
            orderEntity.jbrEmail = txtJbrEmail.Text.Trim();
            orderEntity.gmfNssbh = txtGmf_nssbh.Text.Trim();
            orderEntity.gmfMc = txtGmf_mc.Text.Trim();
            orderEntity.gmfDz = txtGmf_dwdz.Text.Trim();
            orderEntity.gmfDh = txtGmf_dwdh.Text.Trim();
            orderEntity.gmfYh = txtGmf_dwyh.Text.Trim();
            orderEntity.gmfZh = txtGmf_dwzh.Text.Trim();
            orderEntity.gmfDzyx = txtGmf_dzyx.Text.Trim();
            orderEntity.jbrCardType = "34_0";
            orderEntity.jbrCardNo = txtJbrZjhm.Text.Trim();
            orderEntity.bz = "";
            orderEntity.orderCom = stepEntity.orderSource;
            orderEntity.oldkeylength = retQueryCertEntity.data[0].KeyLength.ToString();
            orderEntity.itemid = retItemEntity.data.id;
            orderEntity.packageid = retPackageListEntity.data.Where(u => u.year == cbYear.SelectedValue.ToString()).FirstOrDefault().id;
            orderEntity.sendLx = "2";
        }
        /// <summary>
        /// Attaches the two ID files and submits the order. On success, orderEntity becomes the
        /// server's copy, whose orderid CreateBar and the payment poll use; on failure, the message
        /// goes to msg_errorName for the completion step.
        /// </summary>
        private void AddOrder()
        {
            GetOrderFile();
            orderEntity.orderFiles = lisOrderFiles;
            retOrderEntity = GarvedexApi.OrderApi.AddOrder(orderEntity, Program.configEntity.Access_Token);
            if (retOrderEntity.code != "200")
            {
                msg_errorName = retOrderEntity.msg;
            }
            else
            {
                orderEntity = retOrderEntity.data;
            }
        }
        /// <summary>
        /// Cleared first so a repeated submission does not send duplicate entries. The paths are
        /// the operator's server URLs from the cache or from AddUser.
        /// </summary>
        private void GetOrderFile()
        {
            lisOrderFiles.Clear();
            OrderFileEntity orderFileEntity = new OrderFileEntity();
            orderFileEntity.fileType = "05";//身份证正面（人像面）
            orderFileEntity.filePath = userEntity.SfzzmUrl;
            lisOrderFiles.Add(orderFileEntity);
            orderFileEntity = new OrderFileEntity();
            orderFileEntity.fileType = "06";//身份证反面（国徽面）
            orderFileEntity.filePath = userEntity.SfzfmUrl;
            lisOrderFiles.Add(orderFileEntity);
        }
        #endregion

        /// <summary>
        /// Stops the payment poll so no tick runs after closing; every close reports
        /// DialogResult.OK to the caller.
        /// </summary>
        private void DeferForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            timerPay.Enabled = false;
            this.DialogResult = DialogResult.OK;
        }

        private void DeferForm_Load(object sender, EventArgs e)
        {
            // On screens shorter than 800 pixels, scrolling is enabled with a minimum content area
            // of 988 by 800, so the step buttons near the bottom of the 768-pixel layout can still
            // be reached.
            if (Program.configEntity.ScreenHeight < 800)
            {
                this.AutoScroll = true;
                this.AutoScrollMinSize = new Size(988, 800);//允许最小子控件范围
                this.AutoScrollMargin = new Size(10, 10);
            }
        }

        private void DeferForm_Layout(object sender, LayoutEventArgs e)
        {
        }

        /// <summary>
        /// Deletes the cached user file under the startup folder's Cache directory and clears the
        /// access token. It then asks the open form named "MainForm" to restart the business flow
        /// and closes this one; the cast requires that form to be open.
        /// </summary>
        private void btnChangeTel_Click(object sender, EventArgs e)
        {
            FileHelper.DelFile(Application.StartupPath + "\\Cache\\User.txt");
            Program.configEntity.Access_Token = "";
            MainForm mainForm = (MainForm)Application.OpenForms["MainForm"];
            mainForm.ShowYwbl();
            this.Close();
        }
    }
}
