/*
 * Continues an unfinished order that covers a certificate on a CA key and a seal, using the
 * order's business records to decide which step still has to run. The constructor starts
 * GetOrderDetail through a background helper. Its first delegate makes the remote calls into
 * result fields, and its second delegate reads them, checks the key's signing certificate and the
 * product list, then shows the password panel. A correct password runs DoWork, which uses
 * GetApplyName and the newest business record to choose BlCert or BlXsSeal, and BlCert can chain
 * into BlXsSeal. The seal methods share the model field, XsApplyName and retObjEntity, which
 * carries the last step's outcome to the completion delegate that reports it and closes the form.
 */
using GarvedexEntity;
using GarvedexUtilities.CFCA;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GarvedexApi;
using System.Data;
using GarvedexUtilities.Form;
using GarvedexUtilities.EncDec;
using Newtonsoft.Json;
using GarvedexUtilities.ShareSun;
using GarvedexUtilities.Xml;
using GarvedexUtilities.Cert;
using GarvedexUtilities.Common;
using GarvedexUtilities.USB;

namespace DalmeVio.Ywbl
{
    public partial class JxblForm : Form
    {
        /// <summary>
        /// Order id passed to the constructor; only GetOrderDetail uses it, and later calls take
        /// the id from orderEntity instead.
        /// </summary>
        private string orderid;

        /// <summary>
        /// The result fields below are written by a background delegate and read by the completion
        /// delegate that follows. They start as empty objects so that reading .code never meets a
        /// null, even when a call was skipped.
        /// </summary>
        private RetEntity<OrderEntity> retOrderEntity = new RetEntity<OrderEntity>();
        private RetEntity<IList<ProductEntity>> retProductListEntity = new RetEntity<IList<ProductEntity>>();
        /// <summary>
        /// Product of type "01" from the order's package, set in GetOrderDetail. When it is null,
        /// every certificate branch in DoWork is skipped.
        /// </summary>
        private ProductEntity productCFCAEntity;
        /// <summary>
        /// Product of type "02"; when non-null, it gates SetDetail, the seal steps and whether
        /// BlCert updates the order count itself.
        /// </summary>
        private ProductEntity productXSEntity;
        private OrderEntity orderEntity;
        private RetEntity<YwEntity> retNewestYwEntity = new RetEntity<YwEntity>();
        private RetEntity<List<YwEntity>> retYwListEntity = new RetEntity<List<YwEntity>>();
        /// <summary>
        /// Certificate operation name, set by GetApplyName from the order type. DoWork switches it
        /// to "RenewAndDownload" for a failed certificate record, and BlCert chooses the request
        /// fields by it.
        /// </summary>
        string CFCAApplyName = "";
        /// <summary>
        /// Serial of the certificate to act on: the order's old serial, or the serial of a failed
        /// business record. After a successful download it holds the new serial.
        /// </summary>
        string serialNo = "";
        /// <summary>
        /// Seal operation name that BlXsSeal dispatches on. The seal methods overwrite it: the name
        /// of the operation on success, or "BuBan" when writing fails.
        /// </summary>
        string XsApplyName = "";

        /// <summary>
        /// Step results of the certificate pipeline in BlCert. Its completion delegate checks them
        /// in pipeline order and reports the first one whose code isn't "200".
        /// </summary>
        private RetEntity<IList<CAEntity>> retCAListEntity = new RetEntity<IList<CAEntity>>();
        private RetEntity<CAEntity> retCAEntity = new RetEntity<CAEntity>();
        private RetEntity<string> retCsrEntity = new RetEntity<string>();
        private RetEntity<CFCAEntity> retApplyCertEntity = new RetEntity<CFCAEntity>();
        private RetEntity<string> retInstallCertEntity = new RetEntity<string>();
        /// <summary>
        /// Shared by the certificate and seal steps. Each remote step overwrites it, so after a
        /// pipeline it holds the first failure or the final order update.
        /// </summary>
        private RetEntity<object> retObjEntity = new RetEntity<object>();

        /// <summary>
        /// Seal request data. GetSealModel replaces it on every call, the seal methods write
        /// businessid and keysn back into it, and the reissue path builds it with only keysn.
        /// </summary>
        private XsSealEntity model;
        /// <summary>
        /// Holds the single seal record that BuBanXsSeal matched, passed on to the reissue and to
        /// GetBubanString.
        /// </summary>
        RetEntity<XS_API_Business> retXs_API_Business = new RetEntity<XS_API_Business>();
        /// <summary>
        /// The loading panel stays in front until the checks in GetOrderDetail pass. The loading
        /// starts here in the constructor, before the form is shown.
        /// </summary>
        public JxblForm(string _orderid)
        {
            InitializeComponent();
            panLoading.BringToFront();
            orderid = _orderid;

            // The hidden labels carry "1", "2" and "3" from the designer. Clearing them means
            // GetSealModel's sealdata holds only values that SetDetail loads later.
            labSeal101.Text = labSeal102.Text = labSeal103.Text = "";
            GetOrderDetail();
        }
        private void JxblForm_Shown(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Loads the order, its business records, its package products and its newest business
        /// record, then checks that the inserted key fits the order. Any failure shows a warning
        /// and closes the form, and success leaves the password panel in front.
        /// </summary>
        private void GetOrderDetail()
        {
            BackWorkHelper.Run(
                () =>
                {
                    // The other three calls run only when this returns "200". Otherwise their
                    // fields keep their earlier objects, and the completion delegate reports the
                    // order failure first.
                    retOrderEntity = OrderApi.GetOrderDetail(orderid, Program.configEntity.Access_Token);
                    if (retOrderEntity.code == "200")
                    {
                        orderEntity = retOrderEntity.data;

                        YwEntity ywEntity = new YwEntity();
                        ywEntity.orderId = orderEntity.orderid;
                        // All business records of the order, filtered only by orderId; they are
                        // used below to accept a key whose serial differs from the order's old
                        // one.
                        retYwListEntity = OrderApi.GetYwList(ywEntity, Program.configEntity.Access_Token);

                        retProductListEntity = ProductApi.GetProductListByPackageId(retOrderEntity.data.packageid, Program.configEntity.Access_Token);

                        // DoWork branches on this result's code: "200" for an existing newest
                        // record (whose data may still be null) and "404" for none.
                        retNewestYwEntity = YwApi.GetNewestYw(orderEntity.orderid, Program.configEntity.Access_Token);
                    }
                },
                () =>
                {
                    // Checks run in a fixed order: order detail, newest business, business list,
                    // signing certificate, product list. The first failure shows its message and
                    // closes the form.
                    if (retOrderEntity.code == "200")
                    {
                        orderEntity = retOrderEntity.data;
                        if (retNewestYwEntity.code == "500")
                        {
                            FormHelper.ShowWarning(retNewestYwEntity.msg, "订单最新业务详情获取");
                            Close();
                        }
                        else if (retYwListEntity.code == "500")
                        {
                            FormHelper.ShowWarning(retYwListEntity.msg, "订单业务获取");
                            Close();
                        }
                        else
                        {
                            // Takes the first certificate in the configuration whose usage label
                            // is the signing one; with none, the form closes before anything is
                            // changed.
                            var certificateModel = Program.configEntity.lisCert.Where(u => u.UserAge == "签名").FirstOrDefault();
                            if (certificateModel == null)
                            {
                                FormHelper.ShowWarning("未获取到CA锁证书！", "证书获取");
                                Close();
                            }
                            else
                            {
                                // The key is accepted when its serial equals the order's old
                                // serial, or when any business record of the order carries that
                                // serial. For example, with old serial "A", key serial "B" and a
                                // record with serialno "B", the check passes.
                                if (orderEntity.oldcetno != certificateModel.SerialNumber)
                                {
                                    if (retYwListEntity.data.Where(u => u.serialno == certificateModel.SerialNumber).Count() == 0)
                                    {
                                        FormHelper.ShowWarning("CA锁内证书和业务证书不匹配！", "证书获取");
                                        Close();
                                        // Without this return the code would go on to load the
                                        // products and bring the password panel in front of a form
                                        // that is closing.
                                        return;
                                    }
                                }

                                if (retProductListEntity.code == "200")
                                {
                                    // FirstOrDefault leaves either product null when the package
                                    // lacks that type, and each later step checks for that.
                                    productCFCAEntity = retProductListEntity.data.Where(u => u.type == "01").FirstOrDefault();
                                    productXSEntity = retProductListEntity.data.Where(u => u.type == "02").FirstOrDefault();

                                    // Seal images are loaded before the password panel appears, so
                                    // the seal numbers are already in the hidden labels when
                                    // GetSealModel reads them.
                                    SetDetail();
                                    panPass.BringToFront();
                                }
                                else
                                {
                                    FormHelper.ShowWarning(retProductListEntity.msg, "订单产品列表获取失败");
                                    Close();
                                }
                            }
                        }
                    }
                    else
                    {
                        FormHelper.ShowWarning(retOrderEntity.msg, "订单详情获取");
                        Close();
                    }
                },
                (ex) =>
                {
                    FormHelper.ShowWarning(ex.Message, "订单详情获取");
                    Close();
                });
        }
        /// <summary>
        /// Loads the seal images only when the package has a seal product and the order type starts
        /// with "4"; in every other case the seal panel stays as designed. Each LoadLabImg call is
        /// given a picture and its hidden label, and GetSealModel later joins the label texts into
        /// sealdata.
        /// </summary>
        void SetDetail()
        {
            if (productXSEntity != null && orderEntity.ordertype.Substring(0, 1) == "4")
            {
                if (orderEntity.custype == "01")//企业
                {
                    // File types "11", "12" and "13" go to the three slots, in the same order as
                    // the captions set in the designer.
                    PicHelper.LoadLabImg(picSeal101, labSeal101, orderEntity.orderFiles, "11", Program.configEntity.FileUrl);
                    PicHelper.LoadLabImg(picSeal102, labSeal102, orderEntity.orderFiles, "12", Program.configEntity.FileUrl);
                    PicHelper.LoadLabImg(picSeal103, labSeal103, orderEntity.orderFiles, "13", Program.configEntity.FileUrl);
                }
                else//个人
                {
                    // Two slots are relabelled for this customer type, and file types "14" and
                    // "18" are loaded into them.
                    labSealName1.Text = "个人签名";
                    labSealName2.Text = "造价师章";
                    PicHelper.LoadLabImg(picSeal101, labSeal101, orderEntity.orderFiles, "14", Program.configEntity.FileUrl);
                    PicHelper.LoadLabImg(picSeal102, labSeal102, orderEntity.orderFiles, "18", Program.configEntity.FileUrl);
                    // The third slot is hidden and its label stays empty, so sealdata carries at
                    // most two entries for this customer type.
                    picSeal103.Visible = labSealName3.Visible = false;
                }
            }
        }

        /// <summary>
        /// Maps the order type to the certificate and seal operations. Types not listed leave both
        /// names unchanged. Type "05" can't be continued: the dialog closes and false is returned.
        /// </summary>
        bool GetApplyName()
        {
            switch (orderEntity.ordertype)
            {
                case "03":
                    CFCAApplyName = "UpdateAndDownload";
                    XsApplyName = "Defer";
                    break;
                case "31":
                    CFCAApplyName = "ApplyAndDownload";
                    XsApplyName = "Defer";
                    break;
                case "21":
                    CFCAApplyName = "RenewAndDownload";
                    XsApplyName = "";
                    break;
                case "22":
                    CFCAApplyName = "";
                    XsApplyName = "BuBan";
                    break;
                case "41":
                    CFCAApplyName = "ModifyAndDownload";
                    XsApplyName = "Modify";
                    break;
                case "42":
                    CFCAApplyName = "";
                    XsApplyName = "Modify";
                    break;
                case "43":
                    // With no certificate product, the empty name matches no branch in BlCert,
                    // which DoWork never calls here anyway because it checks productCFCAEntity
                    // first.
                    if (productCFCAEntity != null)
                    {
                        CFCAApplyName = "ModifyAndDownload";
                    }
                    else
                    {
                        CFCAApplyName = "";
                    }
                    XsApplyName = "Modify";
                    break;
                case "12":
                    CFCAApplyName = "";
                    XsApplyName = "Apply";
                    break;
                case "05":
                    FormHelper.ShowWarning("当前订单不支持继续办理！", "订单详情获取");
                    Close();
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Chooses the next step after the password is accepted. Example: the newest record has
        /// status "8" and ywType "01", so the certificate is retried with "RenewAndDownload" on
        /// that record's serial. With status "1" and ywType "01", the certificate is done and the
        /// seal step runs next. With code "404", nothing has been done yet, so the certificate goes
        /// first when there is a certificate product.
        /// </summary>
        private void DoWork()
        {
            // For type "05" GetApplyName has already warned and closed the form, so nothing else
            // may start.
            if (!GetApplyName())
            {
                return;
            }
            if (retNewestYwEntity.code == "200")
            {
                // Work continues only while the done count differs from the ordered count; when
                // they are equal, the order is reported finished.
                if (orderEntity.num != orderEntity.ybsl)
                {
                    var ywEntity = retNewestYwEntity.data;
                    if (ywEntity == null)
                    {
                        // A "200" without data is treated like no business at all: the old
                        // certificate serial is the one to act on.
                        serialNo = orderEntity.oldcetno;
                        // As with no business at all, an order without a certificate product
                        // goes straight to the seal step.
                        if (productCFCAEntity != null)
                        {
                            BlCert();
                        }
                        else
                        {
                            BlXsSeal();
                        }
                    }
                    else
                    {
                        // Status "8" is what this form writes when installing a certificate or
                        // writing a seal fails, so this branch retries the failed part.
                        if (ywEntity.status == "8")
                        {
                            if (ywEntity.ywType == "01")
                            {
                                // The certificate is always renewed here, whatever GetApplyName
                                // chose, and it targets the serial stored on the failed record.
                                CFCAApplyName = "RenewAndDownload";
                                serialNo = ywEntity.serialno;
                                BlCert();
                            }
                            else if (ywEntity.ywType == "02")
                            {
                                // The seal is reissued rather than applied again. BlXsSeal builds
                                // the model for the reissue from the inserted key.
                                XsApplyName = "BuBan";
                                BlXsSeal();
                            }
                        }
                        else if (ywEntity.status == "1")
                        {
                            // Status "1" is written on success. A finished certificate record
                            // moves on to the seal step, while a finished seal record means the
                            // order is done.
                            if (ywEntity.ywType == "01")
                            {
                                BlXsSeal();
                            }
                            else if (ywEntity.ywType == "02")
                            {
                                FormHelper.ShowWarning("当前订单已完成，请联系客服QQ：4001234567!", "订单详情获取");
                                Close();
                            }
                        }
                    }
                }
                else
                {
                    FormHelper.ShowWarning("当前订单已完成，请联系客服QQ：4001234567!", "订单详情获取");
                    Close();
                }
            }
            else if (retNewestYwEntity.code == "404")
            {
                if (productCFCAEntity != null)
                {
                    serialNo = orderEntity.oldcetno;
                    BlCert();
                }
                else
                {
                    if (productXSEntity != null)
                    {
                        BlXsSeal();
                    }
                }
            }
        }
        /// <summary>
        /// Runs the certificate pipeline in the background: pick the CA medium, build a key
        /// request, download and install the certificate, then record the business and maybe the
        /// order count. Each step runs only when the previous one returned "200". The completion
        /// delegate then reports the first failure, finishes, or goes on to BlXsSeal.
        /// </summary>
        void BlCert()
        {
            BackWorkHelper.Run(
                () =>
                {
                    // Label updates go through Invoke because this delegate runs off the UI
                    // thread.
                    labLoading.Invoke(new Action(() => labLoading.Text = "正在获取CA锁信息。。。"));
                    retCAListEntity = CAApi.GetCAList(Program.configEntity.APP_ID, orderEntity.ordertype, Program.configEntity.Access_Token);
                    if (retCAListEntity.code == "200")
                    {
                        retCAEntity = CAApi.GetCAEntity(retCAListEntity.data);
                        if (retCAEntity.code == "200")
                        {
                            CryptoAgentHelper cryptoAgentHelper = new CryptoAgentHelper();
                            cryptoAgentHelper.cspName = retCAEntity.data.cspname;
                            // A product name containing "sm2" in any case selects SM2 with 256
                            // bits. Otherwise the order's old key length is used, and int.Parse
                            // throws when it isn't numeric.
                            if (productCFCAEntity.name.ToLower().IndexOf("sm2") > -1)
                            {
                                cryptoAgentHelper.keyAlg = "SM2";
                                cryptoAgentHelper.keyLength = 256;
                            }
                            else
                            {
                                cryptoAgentHelper.keyLength = int.Parse(orderEntity.oldkeylength);
                            }
                            labLoading.Invoke(new Action(() => labLoading.Text = "正在生成P10。。。"));
                            // The certificate request is generated through the crypto agent on the
                            // selected CSP, and its result is kept for the completion check.
                            retCsrEntity = cryptoAgentHelper.PKCS10Requisition();
                            if (retCsrEntity.code == "200")
                            {
                                CFCAEntity model = new CFCAEntity();
                                model.ApplyName = CFCAApplyName;
                                model.KeyLength = cryptoAgentHelper.keyLength;
                                model.Csr = retCsrEntity.data;

                                // Which request fields are filled depends on the operation; any
                                // other name sends only ApplyName, KeyLength and Csr.
                                if (CFCAApplyName == "ApplyAndDownload")
                                {
                                    // Period in months is years times 12 plus free months: year
                                    // "2" and freemonth "3" give 27.
                                    model.Period = int.Parse(orderEntity.year) * 12 + int.Parse(orderEntity.freemonth);
                                    model.TemplateId = productCFCAEntity.remark;
                                    model.SubscriberName = orderEntity.cusname;
                                    // Takes the part after the first '_' of the customer id type,
                                    // so "a_b" gives "b"; a value without '_' throws.
                                    model.IdentificationType = orderEntity.cuszjlx.Split('_')[1];
                                    model.IdentificationNo = orderEntity.cuszjhm;
                                    model.Email = orderEntity.jbrEmail;
                                    // Replaces the "@yhlx" placeholder with the part of rylx
                                    // before its first '_'.
                                    model.ExtensionInfo = orderEntity.itemExt.Replace("@yhlx", orderEntity.rylx.Split('_')[0]);
                                }
                                else if (CFCAApplyName == "UpdateAndDownload")
                                {
                                    model.Period = int.Parse(orderEntity.year) * 12 + int.Parse(orderEntity.freemonth);
                                    model.SerialNo = orderEntity.oldcetno;
                                }
                                else if (CFCAApplyName == "ModifyAndDownload")
                                {
                                    model.SerialNo = serialNo;
                                    model.SubscriberName = orderEntity.cusname;
                                    model.IdentificationNo = orderEntity.cuszjhm;
                                    model.ExtensionInfo = orderEntity.itemExt.Replace("@yhlx", orderEntity.rylx.Split('_')[0]);
                                }
                                else if (CFCAApplyName == "RenewAndDownload")
                                {
                                    model.SerialNo = serialNo;
                                }
                                // A 32-character id from a Guid without hyphens. It is passed to
                                // the download and reused as the business record id, which links
                                // the two.
                                string ywid = Guid.NewGuid().ToString().Replace("-", "");
                                labLoading.Invoke(new Action(() => labLoading.Text = "正在下载证书。。。"));
                                retApplyCertEntity = CFCAApi.DownloadCert(model, orderEntity.orderid, productCFCAEntity.id, ywid, Program.configEntity.Access_Token);
                                if (retApplyCertEntity.code == "200")
                                {
                                    // From here on, serialNo holds the new certificate's serial.
                                    serialNo = retApplyCertEntity.data.SerialNo;
                                    labLoading.Invoke(new Action(() => labLoading.Text = "正在安装证书。。。"));
                                    retInstallCertEntity = cryptoAgentHelper.InstallCert(retApplyCertEntity.data);

                                    YwEntity yw = new YwEntity();
                                    yw.ywid = ywid;
                                    yw.orderId = orderEntity.orderid;
                                    yw.ywType = "01";
                                    yw.keyno = retCAEntity.data.keyNo;
                                    yw.ywlx = orderEntity.ordertype;
                                    if (retInstallCertEntity.code == "200")
                                    {
                                        yw.status = "1";
                                        // Only after a successful install are the old key's
                                        // container and old containers for the same CSP deleted; a
                                        // failed install leaves them.
                                        OneCertHelper.DeleteContainer(orderEntity.oldkeyno, cryptoAgentHelper.cspName, cryptoAgentHelper.containerName);
                                        //删除旧证书
                                        KeyContainersHelper.DelOldContainer(Program.configEntity.lisCert, cryptoAgentHelper.cspName);
                                    }
                                    else
                                    {
                                        yw.status = "8";
                                        yw.bz = retInstallCertEntity.msg;
                                    }

                                    labLoading.Invoke(new Action(() => labLoading.Text = "正在更新业务数据。。。"));
                                    // The record is saved in both cases, so a failed install is
                                    // stored with status "8" and the message in bz, and DoWork
                                    // takes the retry branch next time.
                                    retObjEntity = YwApi.UpdaetYw(yw, Program.configEntity.Access_Token);
                                    // The order count is updated here only for a package with no
                                    // seal product; otherwise the seal step updates it. Status
                                    // becomes "10" when num equals "1", else "7": num "1" gives
                                    // "10", num "2" gives "7".
                                    if (retInstallCertEntity.code == "200" && retObjEntity.code == "200")
                                    {
                                        if (productXSEntity == null)
                                        {
                                            orderEntity.ybsl = "1";
                                            orderEntity.status = (orderEntity.num == orderEntity.ybsl) ? "10" : "7";
                                            retObjEntity = OrderApi.UpdaetOrderYbsl(orderEntity, Program.configEntity.Access_Token);
                                        }
                                    }
                                }
                            }
                        }
                    }
                },
                () =>
                {
                    // Checked in pipeline order because a step that didn't run keeps its earlier
                    // result, so only the first non-"200" result points at the real failure.
                    if (retCAListEntity.code != "200")
                    {
                        FormHelper.ShowWarning(retCAListEntity.msg, "介质获取");
                        Close();
                    }
                    else if (retCAEntity.code != "200")
                    {
                        FormHelper.ShowWarning(retCAEntity.msg, "介质获取");
                        Close();
                    }
                    else if (retCsrEntity.code != "200")
                    {
                        FormHelper.ShowWarning(retCsrEntity.msg, "p10生成");
                        Close();
                    }
                    else if (retApplyCertEntity.code != "200")
                    {
                        FormHelper.ShowWarning(retApplyCertEntity.msg, "证书申请");
                        Close();
                    }
                    else if (retInstallCertEntity.code != "200")
                    {
                        FormHelper.ShowWarning(retInstallCertEntity.msg, "证书写入");
                        Close();
                    }
                    else if (retObjEntity.code != "200")
                    {
                        FormHelper.ShowWarning("业务更新状态失败：" + retObjEntity.msg, "业务更新");
                        Close();
                    }
                    else
                    {
                        labLoading.Invoke(new Action(() => labLoading.Text = "证书操作成功。。。"));
                        // When there is a seal product, ybsl isn't changed above, so unless the
                        // count is already reached, the seal step runs next with the name
                        // GetApplyName chose.
                        if (orderEntity.num == orderEntity.ybsl)
                        {
                            FormHelper.ShowSuccess("证书操作成功,请拔出CA重新插入！-证书");
                            Close();
                        }
                        else
                        {
                            BlXsSeal();
                        }
                    }
                },
                (ex) =>
                {
                    FormHelper.ShowWarning(ex.Message, "证书");
                    Close();
                });
        }
        /// <summary>
        /// Runs one seal operation chosen by XsApplyName in the background. Each seal method leaves
        /// its outcome in retObjEntity, and the completion reports it and closes the form. When no
        /// name matches, nothing runs and the completion reads retObjEntity as it was last set.
        /// </summary>
        void BlXsSeal()
        {
            BackWorkHelper.Run(
                () =>
                {
                    if (XsApplyName == "Defer")
                    {
                        DeferXsSeal();
                    }
                    else if (XsApplyName == "Apply")
                    {
                        ApplyXsSeal();
                    }
                    else if (XsApplyName == "Modify")
                    {
                        ModifyXsSeal();
                    }
                    else if (XsApplyName == "BuBan")
                    {
                        // BuBanXsSeal matches the seal records by model.keysn, the inserted key.
                        model = new XsSealEntity { keysn = KeyHelper.GetKeyNoByOcxToChen().data };
                        BuBanXsSeal();
                    }
                },
                () =>
                {
                    if (retObjEntity.code != "200")
                    {
                        FormHelper.ShowWarning("签章操作失败：" + retObjEntity.msg, "签章");
                    }
                    else
                    {
                        FormHelper.ShowSuccess("签章操作成功,请拔出CA重新插入！-签章");
                    }
                    // The form closes after either outcome; a retry starts again from DoWork
                    // through the record saved with status "8".
                    Close();
                },
                (ex) =>
                {
                    FormHelper.ShowWarning(ex.Message, "签章");
                    Close();
                });
        }
        /// <summary>
        /// Reissues a seal record found for the inserted key. If none is found, it falls back to
        /// the order type's normal seal operation, or for type "22" to the record dated at the old
        /// seal date. Exactly one match is reissued, recorded and possibly invoiced, and then the
        /// order count is set. The outcome is left in retObjEntity.
        /// </summary>
        void BuBanXsSeal()
        {
            // A fresh result keeps an outcome from an earlier step from being reported as this
            // one's.
            retObjEntity = new RetEntity<object>();

            labLoading.Invoke(new Action(() => labLoading.Text = "正在查询待补发签章。。。"));
            // The project name is the part after the first '-' in the seal product name, so "x-y"
            // gives "y"; a name without '-' throws.
            RetEntity<List<XS_API_Business>> retXsWddEntity = SealApplyHelper.SearchBuBan(productXSEntity.name.Split('-')[1], orderEntity.cusname);
            if (retXsWddEntity.code == "200")
            {
                var dts = retXsWddEntity.data;
                // Keeps records for the inserted key whose success time is later than the order's
                // creation time.
                dts = dts.Where(u => u.keysn == model.keysn && DateTime.Parse(u.successtime) > DateTime.Parse(orderEntity.createTime)).ToList();
                // When nothing matches, the type's normal operation runs instead and sets
                // XsApplyName and retObjEntity itself. dts stays empty, so the reissue below is
                // skipped.
                if (dts.Count == 0)
                {
                    if (orderEntity.ordertype == "03" || orderEntity.ordertype == "31")
                    {
                        XsApplyName = "Defer";
                        DeferXsSeal();
                    }
                    else if (orderEntity.ordertype == "12")
                    {
                        XsApplyName = "Apply";
                        ApplyXsSeal();
                    }
                    else if (orderEntity.ordertype == "41" || orderEntity.ordertype == "42" || orderEntity.ordertype == "43")
                    {
                        XsApplyName = "Modify";
                        ModifyXsSeal();
                    }
                    else if (orderEntity.ordertype == "22")
                    {
                        // Type "22" instead looks for the record whose success time equals the old
                        // seal date, and reissues it below.
                        dts = retXsWddEntity.data.Where(u => u.keysn == model.keysn && DateTime.Parse(u.successtime) == DateTime.Parse(orderEntity.oldsealsdate)).ToList();
                        if (dts.Count == 0)
                        {
                            retObjEntity.code = "500";
                            retObjEntity.msg = "未查询到对应的记录";
                            return;
                        }
                    }
                }
                // Only a single unambiguous record is reissued; more than one is reported below as
                // an error.
                if (dts.Count == 1)
                {
                    retXs_API_Business.code = "200";
                    retXs_API_Business.data = dts[0];

                    // For these types the record must stay valid for the ordered years: with year
                    // "2", bs_deadtime must not fall before the creation time plus two years, or
                    // the record counts as not found.
                    if (orderEntity.ordertype == "03" || orderEntity.ordertype == "31" || orderEntity.ordertype == "12")
                    {
                        if (DateTime.Parse(retXs_API_Business.data.bs_deadtime) < DateTime.Parse(orderEntity.createTime).AddYears(int.Parse(orderEntity.year)))
                        {
                            retObjEntity.code = "500";
                            retObjEntity.msg = "未查询到对应的记录";
                            return;
                        }
                    }
                    // The record is added before writing, with bz set and status left unset.
                    // Status becomes "1" only after the write succeeds.
                    YwEntity xsyw = new YwEntity();
                    xsyw.ywid = Guid.NewGuid().ToString().Replace("-", "");
                    xsyw.xsXml = SealApplyHelper.GetBubanString(retXs_API_Business.data);
                    xsyw.orderId = orderEntity.orderid;
                    xsyw.ywType = "02";
                    xsyw.bz = "签章失败";
                    xsyw.keyno = model.keysn;
                    xsyw.productId = productXSEntity.id;
                    xsyw.ywlx = "22";

                    labLoading.Invoke(new Action(() => labLoading.Text = "正在更新业务数据。。。"));
                    retObjEntity = YwApi.AddXsYw(xsyw, Program.configEntity.Access_Token);
                    if (retObjEntity.code == "200")
                    {
                        labLoading.Invoke(new Action(() => labLoading.Text = "正在写章。。。"));
                        retObjEntity = SealApplyHelper.BuBan(retXs_API_Business.data, "签章失败");
                        if (retObjEntity.code == "200")
                        {
                            xsyw.status = "1";
                            // Along this path the model holds only keysn, so businessid and
                            // receivables are taken from the order's newest seal record when that
                            // lookup succeeds.
                            if (string.IsNullOrEmpty(model.businessid))
                            {
                                var retXsModel = YwApi.GetXsNewestYw(orderEntity.orderid, orderEntity.ordertype, Program.configEntity.Access_Token);
                                if (retXsModel.code == "200")
                                {
                                    model.businessid = retXsModel.data.businessid;
                                    model.receivables = retXsModel.data.receivables;
                                }
                            }
                            // An invoice is requested only when it is wanted, a business id is
                            // known and receivables parse to more than zero. Receivables of "0"
                            // skip it.
                            if (orderEntity.needfp == "1" && !string.IsNullOrEmpty(model.businessid) && !string.IsNullOrEmpty(model.receivables) && decimal.Parse(model.receivables) > 0)
                            {
                                YwFpEntity fp = new YwFpEntity();
                                fp.businessid = model.businessid;
                                fp.orderid = orderEntity.orderid;
                                fp.ywId = xsyw.ywid;
                                fp.itemId = orderEntity.itemid;
                                fp.productPackageId = orderEntity.packageid;
                                fp.productPackagePriceId = productXSEntity.id;
                                fp.gmfNssbh = orderEntity.gmfNssbh;
                                fp.gmfMc = orderEntity.gmfMc;
                                fp.gmfDzdh = orderEntity.gmfDz + " " + orderEntity.gmfDh;
                                fp.gmfYhzh = orderEntity.gmfYh + " " + orderEntity.gmfZh;
                                fp.gmfDzyx = orderEntity.gmfDzyx;
                                fp.fpstate = "0";
                                fp.ywstate = "4";
                                fp.needfp = orderEntity.needfp;
                                fp.fpType = "01";
                                fp.jshj = model.receivables;
                                fp.fpqqlsh = "XS" + xsyw.ywid;
                                fp.result = model.businessid;
                                // Defer-type orders use the defer helper's invoicing, and the
                                // others use the apply helper's.
                                if (orderEntity.ordertype == "03" || orderEntity.ordertype == "31")
                                {
                                    SealDeferHelper.InvoiceFp(ref fp);
                                }
                                else
                                {
                                    SealApplyHelper.InvoiceFp(ref fp);
                                }
                                xsyw.fpinfo = fp;
                            }
                            labLoading.Invoke(new Action(() => labLoading.Text = "正在更新业务数据。。。"));
                            // After the record update succeeds, the order's done count is set to
                            // "1" and its status follows num as in BlCert.
                            retObjEntity = YwApi.UpdaetYw(xsyw, Program.configEntity.Access_Token);
                            if (retObjEntity.code == "200")
                            {
                                orderEntity.ybsl = "1";
                                orderEntity.status = (orderEntity.num == orderEntity.ybsl) ? "10" : "7";
                                retObjEntity = OrderApi.UpdaetOrderYbsl(orderEntity, Program.configEntity.Access_Token);
                            }
                        }
                    }
                }
                else if (dts.Count > 1)
                {
                    retObjEntity.code = "500";
                    retObjEntity.msg = "匹配到多条记录";
                }
            }
            else
            {
                retObjEntity.code = "500";
                retObjEntity.msg = retXsWddEntity.msg;
            }
        }
        /// <summary>
        /// Extends an existing seal. It builds the model, calls Defer, records the business, writes
        /// with the returned business id, invoices, then updates the record and the order. Each
        /// remote step overwrites retObjEntity and the next runs only on "200", so it ends holding
        /// the first failure or the order update.
        /// </summary>
        void DeferXsSeal()
        {
            labLoading.Invoke(new Action(() => labLoading.Text = "正在获取签章数据。。。"));
            RetEntity<XsSealEntity> retModel = GetSealModel();
            if (retModel.code == "200")
            {
                labLoading.Invoke(new Action(() => labLoading.Text = "正在申请签章。。。"));
                retObjEntity = SealDeferHelper.Defer(retModel.data);
                if (retObjEntity.code == "200")
                {
                    // The response data is Base64 of GBK-encoded XML. The decoded text yields
                    // businessid and keysn, and the raw Base64 is what gets stored in the record.
                    string xsXml = Base64Helper.DecodeBase64("gbk", retObjEntity.data.ToString());
                    string businessid = XmlHelper.GetXmlNodeText(xsXml, "business/businessid");
                    model.businessid = businessid;
                    model.keysn = XmlHelper.GetXmlNodeText(xsXml, "business/keysn");

                    YwEntity yw = new YwEntity();
                    yw.ywid = retModel.data.ywid;
                    yw.xsXml = retObjEntity.data.ToString();
                    yw.orderId = orderEntity.orderid;
                    yw.ywType = "02";
                    yw.keyno = model.keysn;
                    yw.productId = productXSEntity.id;
                    yw.ywlx = orderEntity.ordertype;

                    labLoading.Invoke(new Action(() => labLoading.Text = "正在更新业务数据。。。"));
                    retObjEntity = YwApi.AddXsYw(yw, Program.configEntity.Access_Token);
                    if (retObjEntity.code == "200")
                    {
                        labLoading.Invoke(new Action(() => labLoading.Text = "正在延期签章。。。"));
                        retObjEntity = SealDeferHelper.Write(businessid);
                        // The later UpdaetYw sends the record with an empty xsXml; the XML was
                        // sent once with AddXsYw.
                        yw.xsXml = "";
                        if (retObjEntity.code == "200")
                        {
                            yw.status = "1";
                            // Resets the name, which can be "BuBan" when this ran as a fallback
                            // from BuBanXsSeal.
                            XsApplyName = "Defer";

                            // Unlike Apply and Modify, this invoices whenever needfp is "1",
                            // without checking receivables.
                            if (orderEntity.needfp == "1")
                            {
                                YwFpEntity fp = new YwFpEntity();
                                fp.businessid = businessid;
                                fp.orderid = orderEntity.orderid;
                                fp.ywId = yw.ywid;
                                fp.itemId = orderEntity.itemid;
                                fp.productPackageId = orderEntity.packageid;
                                fp.productPackagePriceId = productXSEntity.id;
                                fp.gmfNssbh = orderEntity.gmfNssbh;
                                fp.gmfMc = orderEntity.gmfMc;
                                fp.gmfDzdh = orderEntity.gmfDz + " " + orderEntity.gmfDh;
                                fp.gmfYhzh = orderEntity.gmfYh + " " + orderEntity.gmfZh;
                                fp.gmfDzyx = orderEntity.gmfDzyx;
                                fp.fpstate = "0";
                                fp.ywstate = "4";
                                fp.needfp = orderEntity.needfp;
                                fp.fpType = "01";
                                fp.jshj = retModel.data.receivables;
                                fp.fpqqlsh = "XS" + yw.ywid;
                                fp.result = businessid;
                                SealDeferHelper.InvoiceFp(ref fp);
                                yw.fpinfo = fp;
                            }

                            labLoading.Invoke(new Action(() => labLoading.Text = "正在更新业务数据。。。"));
                            retObjEntity = YwApi.UpdaetYw(yw, Program.configEntity.Access_Token);
                            if (retObjEntity.code == "200")
                            {
                                orderEntity.ybsl = "1";
                                orderEntity.status = (orderEntity.num == orderEntity.ybsl) ? "10" : "7";
                                retObjEntity = OrderApi.UpdaetOrderYbsl(orderEntity, Program.configEntity.Access_Token);
                            }
                        }
                        else
                        {
                            // A failed write leaves retObjEntity holding the Write result and
                            // saves the record as "8" for a later reissue.
                            XsApplyName = "BuBan";
                            // The result of this update is discarded, so the completion still
                            // reports the failed write.
                            yw.status = "8";
                            YwApi.UpdaetYw(yw, Program.configEntity.Access_Token);
                        }
                    }
                }
            }
            else
            {
                // A failed model build is passed on with GetSealModel's code and message.
                retObjEntity.code = retModel.code;
                retObjEntity.msg = retModel.msg;
            }
        }
        /// <summary>
        /// Applies for a new seal along the same path as DeferXsSeal, but writes with the returned
        /// XML, records ywlx "01" and invoices only for positive receivables.
        /// </summary>
        void ApplyXsSeal()
        {
            labLoading.Invoke(new Action(() => labLoading.Text = "正在获取签章数据。。。"));
            RetEntity<XsSealEntity> retModel = GetSealModel();

            // When GetSealModel succeeds, it returns model itself as data, so setting these fields
            // here changes the request sent to Apply. rylx needs a '_' or the index throws.
            model.projectname = productXSEntity.name.Split('-')[1];
            model.typesOfPersonnel = orderEntity.rylx.Split('_')[1];

            if (retModel.code == "200")
            {
                labLoading.Invoke(new Action(() => labLoading.Text = "正在申请签章。。。"));
                retObjEntity = SealApplyHelper.Apply(retModel.data);
                if (retObjEntity.code == "200")
                {
                    string xsXml = Base64Helper.DecodeBase64("gbk", retObjEntity.data.ToString());
                    string businessid = XmlHelper.GetXmlNodeText(xsXml, "business/businessid");
                    model.businessid = businessid;
                    model.keysn = XmlHelper.GetXmlNodeText(xsXml, "business/keysn");

                    YwEntity yw = new YwEntity();
                    yw.ywid = retModel.data.ywid;
                    yw.xsXml = retObjEntity.data.ToString();
                    yw.orderId = orderEntity.orderid;
                    yw.ywType = "02";
                    yw.keyno = model.keysn;
                    yw.productId = productXSEntity.id;
                    // Recorded as "01" whatever the order type is, unlike Defer, which records the
                    // order type.
                    yw.ywlx = "01";

                    labLoading.Invoke(new Action(() => labLoading.Text = "正在更新业务数据。。。"));
                    retObjEntity = YwApi.AddXsYw(yw, Program.configEntity.Access_Token);
                    if (retObjEntity.code == "200")
                    {
                        labLoading.Invoke(new Action(() => labLoading.Text = "正在写章。。。"));
                        // Write receives the raw response string, captured before the field is
                        // cleared on the next line.
                        retObjEntity = SealApplyHelper.Write(yw.xsXml);
                        yw.xsXml = "";
                        if (retObjEntity.code == "200")
                        {
                            yw.status = "1";
                            XsApplyName = "Apply";

                            // Receivables are "0" when the price entry's kpuser isn't "2", so no
                            // invoice is requested then.
                            if (orderEntity.needfp == "1" && decimal.Parse(retModel.data.receivables) > 0)
                            {
                                YwFpEntity fp = new YwFpEntity();
                                fp.businessid = businessid;
                                fp.orderid = orderEntity.orderid;
                                fp.ywId = yw.ywid;
                                fp.itemId = orderEntity.itemid;
                                fp.productPackageId = orderEntity.packageid;
                                fp.productPackagePriceId = productXSEntity.id;
                                fp.gmfNssbh = orderEntity.gmfNssbh;
                                fp.gmfMc = orderEntity.gmfMc;
                                fp.gmfDzdh = orderEntity.gmfDz + " " + orderEntity.gmfDh;
                                fp.gmfYhzh = orderEntity.gmfYh + " " + orderEntity.gmfZh;
                                fp.gmfDzyx = orderEntity.gmfDzyx;
                                fp.fpstate = "0";
                                fp.ywstate = "4";
                                fp.needfp = orderEntity.needfp;
                                fp.fpType = "01";
                                fp.jshj = retModel.data.receivables;
                                fp.fpqqlsh = "XS" + yw.ywid;
                                fp.result = businessid;
                                SealApplyHelper.InvoiceFp(ref fp);
                                yw.fpinfo = fp;
                            }

                            labLoading.Invoke(new Action(() => labLoading.Text = "正在更新业务数据。。。"));
                            retObjEntity = YwApi.UpdaetYw(yw, Program.configEntity.Access_Token);
                            if (retObjEntity.code == "200")
                            {
                                orderEntity.ybsl = "1";
                                orderEntity.status = (orderEntity.num == orderEntity.ybsl) ? "10" : "7";
                                retObjEntity = OrderApi.UpdaetOrderYbsl(orderEntity, Program.configEntity.Access_Token);
                            }
                        }
                        else
                        {
                            // A failed write is saved with status "8", and XsApplyName becomes
                            // "BuBan" so the retry goes through reissue.
                            XsApplyName = "BuBan";
                            yw.status = "8";
                            YwApi.UpdaetYw(yw, Program.configEntity.Access_Token);
                        }
                    }
                }
            }
            else
            {
                retObjEntity.code = retModel.code;
                retObjEntity.msg = retModel.msg;
            }
        }
        /// <summary>
        /// Changes a seal. When the product's project name equals the order's old project name,
        /// BianGeng is called and the record gets ywlx "42"; otherwise a new Apply is made and the
        /// record gets "01". The rest matches ApplyXsSeal.
        /// </summary>
        void ModifyXsSeal()
        {
            labLoading.Invoke(new Action(() => labLoading.Text = "正在获取签章数据。。。"));
            RetEntity<XsSealEntity> retModel = GetSealModel();

            model.projectname = productXSEntity.name.Split('-')[1];
            model.typesOfPersonnel = orderEntity.rylx.Split('_')[1];

            if (retModel.code == "200")
            {
                labLoading.Invoke(new Action(() => labLoading.Text = "正在申请签章。。。"));
                // Example: product "p-A" with old project "A" calls BianGeng, while old project
                // "B" calls Apply.
                if (productXSEntity.name.Split('-')[1] == orderEntity.oldprojectname)
                {
                    retObjEntity = SealApplyHelper.BianGeng(retModel.data);
                }
                else
                {
                    retObjEntity = SealApplyHelper.Apply(retModel.data);
                }
                if (retObjEntity.code == "200")
                {
                    string xsXml = Base64Helper.DecodeBase64("gbk", retObjEntity.data.ToString());
                    string businessid = XmlHelper.GetXmlNodeText(xsXml, "business/businessid");
                    model.businessid = businessid;
                    model.keysn = XmlHelper.GetXmlNodeText(xsXml, "business/keysn");

                    YwEntity yw = new YwEntity();
                    yw.ywid = retModel.data.ywid;
                    yw.xsXml = retObjEntity.data.ToString();
                    yw.orderId = orderEntity.orderid;
                    yw.ywType = "02";
                    yw.keyno = model.keysn;
                    yw.productId = productXSEntity.id;
                    if (productXSEntity.name.Split('-')[1] == orderEntity.oldprojectname)
                    {
                        yw.ywlx = "42";
                    }
                    else
                    {
                        yw.ywlx = "01";
                    }


                    labLoading.Invoke(new Action(() => labLoading.Text = "正在更新业务数据。。。"));
                    retObjEntity = YwApi.AddXsYw(yw, Program.configEntity.Access_Token);
                    if (retObjEntity.code == "200")
                    {
                        labLoading.Invoke(new Action(() => labLoading.Text = "正在写章。。。"));
                        retObjEntity = SealApplyHelper.Write(yw.xsXml);
                        yw.xsXml = "";
                        if (retObjEntity.code == "200")
                        {
                            yw.status = "1";
                            XsApplyName = "Modify";

                            if (orderEntity.needfp == "1" && decimal.Parse(retModel.data.receivables) > 0)
                            {
                                YwFpEntity fp = new YwFpEntity();
                                fp.businessid = businessid;
                                fp.orderid = orderEntity.orderid;
                                fp.ywId = yw.ywid;
                                fp.itemId = orderEntity.itemid;
                                fp.productPackageId = orderEntity.packageid;
                                fp.productPackagePriceId = productXSEntity.id;
                                fp.gmfNssbh = orderEntity.gmfNssbh;
                                fp.gmfMc = orderEntity.gmfMc;
                                fp.gmfDzdh = orderEntity.gmfDz + " " + orderEntity.gmfDh;
                                fp.gmfYhzh = orderEntity.gmfYh + " " + orderEntity.gmfZh;
                                fp.gmfDzyx = orderEntity.gmfDzyx;
                                fp.fpstate = "0";
                                fp.ywstate = "4";
                                fp.needfp = orderEntity.needfp;
                                fp.fpType = "01";
                                fp.jshj = retModel.data.receivables;
                                fp.fpqqlsh = "XS" + yw.ywid;
                                fp.result = businessid;
                                SealApplyHelper.InvoiceFp(ref fp);
                                yw.fpinfo = fp;
                            }

                            labLoading.Invoke(new Action(() => labLoading.Text = "正在更新业务数据。。。"));
                            retObjEntity = YwApi.UpdaetYw(yw, Program.configEntity.Access_Token);
                            if (retObjEntity.code == "200")
                            {
                                orderEntity.ybsl = "1";
                                orderEntity.status = (orderEntity.num == orderEntity.ybsl) ? "10" : "7";
                                retObjEntity = OrderApi.UpdaetOrderYbsl(orderEntity, Program.configEntity.Access_Token);
                            }
                        }
                        else
                        {
                            XsApplyName = "BuBan";
                            yw.status = "8";
                            YwApi.UpdaetYw(yw, Program.configEntity.Access_Token);
                        }
                    }
                }
            }
            else
            {
                retObjEntity.code = retModel.code;
                retObjEntity.msg = retModel.msg;
            }
        }

        /// <summary>
        /// Builds a fresh seal request from the order and the package's type "02" price entry, with
        /// validity and sealdata chosen by XsApplyName. It returns code "200" with model as data.
        /// On a price failure or an exception, only msg is set, and callers copy code and msg into
        /// retObjEntity.
        /// </summary>
        private RetEntity<XsSealEntity> GetSealModel()
        {
            RetEntity<XsSealEntity> retData = new RetEntity<XsSealEntity>();
            try
            {
                // The model is replaced before anything else, so fields set on it earlier, such as
                // keysn from the reissue path, are lost.
                model = new XsSealEntity();
                RetEntity<IList<PackageFpEntity>> retPrice = PackageApi.GetPackageFpList(orderEntity.packageid, "02", Program.configEntity.Access_Token);
                if (retPrice.code == "200" && retPrice.data != null && retPrice.data.Count > 0)
                {
                    model.ywid = Guid.NewGuid().ToString().Replace("-", "");
                    model.needfp = orderEntity.needfp;
                    model.email = orderEntity.jbrEmail;
                    model.paytype = "43";
                    model.projectname = orderEntity.oldprojectname;
                    model.customername = orderEntity.cusname.Trim();
                    model.ownedEnterprises = "1";
                    // Only the first price entry is read: kpuser "2" takes its money as
                    // receivables, and any other value gives "0".
                    if (retPrice.data[0].kpuser == "2")
                    {
                        model.receivables = retPrice.data[0].money;
                    }
                    else
                    {
                        model.receivables = "0";
                    }
                    model.paperNum1 = orderEntity.cuszjhm;
                    // The second character of custype is used, so "01" gives "1"; a value shorter
                    // than two characters throws and lands in the catch.
                    model.customerType = orderEntity.custype.Substring(1, 1);//企业=1 个人=2
                    model.contactor = orderEntity.jbrName;
                    model.contactorNum = orderEntity.jbrTelphone;
                    // The first part of the id type before '_', while BlCert takes the part after
                    // it.
                    model.paperType1 = orderEntity.cuszjlx.Split('_')[0];
                    if (XsApplyName == "Defer")//特别说明 在线年检
                    {
                        model.ywlx = "3402";
                        model.remark = "在线年检";
                        // Validity in months from the ordered years: year "3" gives "36".
                        model.validtime = (int.Parse(orderEntity.year) * 12).ToString();//有效期月
                        model.sealdata = "";
                    }
                    else if (XsApplyName == "Modify" || XsApplyName == "Apply")
                    {
                        if (XsApplyName == "Modify")
                        {
                            // Validity is the interval in months from now to the old seal date, so
                            // a change keeps the old end date.
                            model.validtime = DateHelper.GetIntervalOf2DateTime(DateTime.Now, DateTime.Parse(orderEntity.oldsealdate), "M").ToString();
                            model.ywlx = "3401B";
                            model.remark = "在线接口变更";
                        }
                        else if (XsApplyName == "Apply")
                        {
                            model.validtime = (int.Parse(orderEntity.year) * 12).ToString();
                            model.ywlx = "3401";
                            model.remark = "在线接口新办";
                        }
                        // Joins the non-empty seal labels with '|' and trims the ends: labels "a",
                        // "b" and "" build "a|b|", which ends as "a|b".
                        string sealdata = "";
                        if (!string.IsNullOrEmpty(labSeal101.Text))//法人公章
                        {
                            sealdata += labSeal101.Text + "|";
                        }
                        if (!string.IsNullOrEmpty(labSeal102.Text))//法人印鉴
                        {
                            sealdata += labSeal102.Text + "|";
                        }
                        if (!string.IsNullOrEmpty(labSeal103.Text))//法人手签
                        {
                            sealdata += labSeal103.Text + "|";
                        }
                        model.sealdata = sealdata.Trim('|');
                    }
                    model.intime = DateTime.Now;
                    retData.code = "200";
                    retData.data = model;
                }
                else
                {
                    // Code is left unset here, so callers see a result other than "200" and report
                    // this message.
                    retData.msg = "获取价格失败！";
                }
            }
            catch (Exception ex)
            {
                retData.msg = "获取签章数据：" + ex.Message;
            }
            return retData;
        }

        private void JxblForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The dialog result is set to OK on every close, whether the work succeeded, failed or
            // never started.
            this.DialogResult = DialogResult.OK;
        }

        private void btnPass_Click(object sender, EventArgs e)
        {
            // The trimmed input must equal this fixed string exactly. On a mismatch, the password
            // panel stays in front and nothing runs.
            if (txtPass.Text.Trim() != "OPERATOR_PASSWORD_PLACEHOLDER")
            {
                FormHelper.ShowWarning("密码不对！", "密码");
                return;
            }
            panLoading.BringToFront();
            // DoWork picks the path on the UI thread, and the remote steps it starts run through
            // the background helper behind the loading panel.
            DoWork();
        }
    }
}
