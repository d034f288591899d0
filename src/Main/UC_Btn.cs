/*
 * Handles the service buttons of a main-screen panel and gates each action before its modal dialog
 * opens. The defer, change and key-replacement handlers build a StepEntity whose trafficType code
 * selects the business. They pass it to CheckHS, which checks key presence, token age and
 * certificate expiry first. It then hands the media, unfinished-order and certificate-status
 * lookups to BackWorkHelper.Run and picks a dialog from their results. State is shared through
 * Program.configEntity (CSP names, certificates, KeyNum, token) and the retUnFinishEntity field,
 * and ShowForm refreshes the main list when a dialog returns OK.
 */
using GarvedexApi;
using GarvedexEntity;
using DalmeVio.Ywbl;
using GarvedexUtilities.Cert;
using GarvedexUtilities.Form;
using GarvedexUtilities.Reg;
using System;
using System.Linq;
using System.Windows.Forms;

namespace DalmeVio.Main
{
    public partial class UC_Btn : UserControl
    {
        /// <summary>
        /// Holds the unfinished-order count from the last lookup. CheckHS reads it only after
        /// retCAEntity has succeeded, which is also the only case in which the lookup assigns it,
        /// so a value from an earlier click is never read.
        /// </summary>
        private RetEntity<int> retUnFinishEntity = new RetEntity<int>();
        public UC_Btn()
        {
            InitializeComponent();
        }

        private void btnDefer_Click(object sender, EventArgs e)
        {
            // Hiding the button blocks a second click while the checks run. CheckHS shows it again
            // on every early return and at the start of its completion step.
            btnDefer.Visible = false;           
            StepEntity stepEntity = new StepEntity
            { trafficType = "03", cusType = "01", orderSource = Program.configEntity.OrderSource, stepType = "01" };
            CheckHS(stepEntity);
        }

        /// <summary>
        /// Runs the checks in order: a key is present, the session is live, Tools.IsNormal passes,
        /// and the certificate's expiry fits the request. It then looks up the cached media, any
        /// unfinished order and the certificate status, and opens the dialog that fits. Each early
        /// return before the lookups makes the clicked button (btnBG for a change, else btnDefer)
        /// visible again.
        /// </summary>
        public void CheckHS(StepEntity stepEntity)
        {
            // Set only on the USB path, by the registry probe for the driver key in driveName.
            bool exsit;
            // Only a change request ("04") maps to btnBG. Defer and key replacement both restore
            // btnDefer.
            Button btnCheck = stepEntity.trafficType == "04" ? btnBG : btnDefer;
            // Registry path under LocalMachine whose presence shows that the CSP driver is
            // installed.
            string driveName = @"SOFTWARE\WOW6432NODE\Microsoft\Cryptography\Defaults\Provider\HaiTai Cryptographic Service Provider 20575";
            // An empty CSP list means no key was found earlier. Every type except "05" stops here.
            // For "05" the code scans USB devices and, if it finds exactly one matching key, loads
            // its certificates.
            if (Program.configEntity.lisCsp.Count == 0)
            {
                if (stepEntity.trafficType != "05")
                {
                    FormHelper.ShowWarning("未检测到锁，如已插锁，请联系客服QQ：4000000000!", "检测");
                    btnCheck.Visible = true;
                    return;
                }
                RetEntity<System.Collections.Generic.IList<CAEntity>> retInsertCAEntity = GarvedexUtilities.USB.USBHelper.GetAllUsbDevices();
                if (retInsertCAEntity.code == "200")
                {
                    var list = retInsertCAEntity.data;
                    // Counts devices whose vid and pid equal the literal pair. Storing the count
                    // in KeyNum lets btnBF_Click reject zero or several keys later. For example,
                    // two matching keys give count 2, which takes the warning branch.
                    int count = list.Where(t => t.vid == "D44F" && t.pid == "0803").Count();
                    Program.configEntity.KeyNum=count;
                    if (count == 1)
                    {
                        exsit = RegistryHelper.LocalMachineIsExsit(driveName);
                        if (!exsit)
                        {
                            FormHelper.ShowWarning("未检测到锁的驱动，请联系客服QQ：4000000000!", "检测");
                            btnCheck.Visible = true;
                            return;
                        }
                        // The CSP name is added before reading certificates because GeCerttList
                        // reads from lisCsp. The background step also tests lisCsp for this name
                        // to pick the cached media entry.
                        Program.configEntity.lisCsp.Add("HaiTai Cryptographic Service Provider 20575");
                        RetEntity<System.Collections.Generic.List<CertificateModel>> retList = OneCertHelper.GeCerttList(Program.configEntity.lisCsp);
                        if (retList.code == "200")
                        {
                            Program.configEntity.lisCert = retList.data;
                        }
                        else
                        {
                            FormHelper.ShowWarning("证书读取失败，请联系客服QQ：4000000000!", "检测");
                            btnCheck.Visible = true;
                            return;
                        }
                    }
                    else
                    {
                        FormHelper.ShowWarning("未检测到锁，如已插锁，请联系客服QQ：4000000000!", "检测");
                        btnCheck.Visible = true;
                        return;
                    }
                }
                else
                {
                    FormHelper.ShowWarning(retInsertCAEntity.msg, "检测");
                    btnCheck.Visible = true;
                    return;
                }
            }
            // Token age is measured with unit "h". An empty token or an age of 6 or more hours
            // sends the user back through MainForm.ShowYwbl instead of continuing. For example, 5
            // hours passes and 7 does not.
            long tokenHours = GarvedexUtilities.Common.DateHelper.GetIntervalOf2DateTime(Program.configEntity.TokenTime, DateTime.Now, "h");
            if (!string.IsNullOrEmpty(Program.configEntity.Access_Token) && tokenHours < 6)
            {

            }
            else
            {
                ((MainForm)Application.OpenForms["MainForm"]).ShowYwbl();           
                btnCheck.Visible = true;
                return;
            }
            RetEntity<string> retEntity = UC.Tools.IsNormal();
            if (retEntity.code != "200")
            {
                btnCheck.Visible = true;
                FormHelper.ShowWarning(retEntity.msg, "检测");
                return;
            }

            // The first certificate whose UserAge is "签名" supplies the expiry and serial used
            // below. Without one the check stops here.
            CertificateModel certificateModel = Program.configEntity.lisCert.Where(u => u.UserAge == "签名").FirstOrDefault();            
            if (certificateModel == null)
            {
                FormHelper.ShowWarning("未获取到CA锁证书！", "证书获取");
                btnCheck.Visible = true;
                return;
            }
            if (stepEntity.trafficType == "03")
            {                
                // A defer is refused while the certificate still has more than three months left.
                // For example, an expiry five months away is later than now plus three months, so
                // the warning shows.
                if (DateTime.Parse(certificateModel.NotAfterSystemTime) > DateTime.Now.AddMonths(3))
                {
                    FormHelper.ShowWarning("当前证书无需延期！", "检测");
                    btnCheck.Visible = true;
                    return;
                }
            }
            if (stepEntity.trafficType == "04")
            {
                // A change is refused once the certificate has already expired.
                if (DateTime.Parse(certificateModel.NotAfterSystemTime) < DateTime.Now)
                {
                    FormHelper.ShowWarning("当前证书已过期，无法变更，请延期后再变更！", "检测");
                    btnCheck.Visible = true;
                    return;
                }
            }

            // These result holders are declared outside the lambdas so the work step can fill them
            // and the completion step can read them. Their fresh defaults have no code "200", so
            // an unrun lookup counts as a failure.
            RetEntity<System.Collections.Generic.List<CFCAEntity>> retQueryCertEntity = new RetEntity<System.Collections.Generic.List<CFCAEntity>>();
            RetEntity<System.Collections.Generic.List<CAEntity>> retCAListEntity = new RetEntity<System.Collections.Generic.List<CAEntity>>();
            RetEntity<CAEntity> retCAEntity = new RetEntity<CAEntity>();
            BackWorkHelper.Run(() =>
            {
                //查本机缓存介质信息
                retCAListEntity = CacheApi.GetCACacheList();
                if (retCAListEntity.code == "200")
                {
                    // When the USB path registered the CSP, its cached entry is found by cspname
                    // and given the matching vid and pid. Otherwise CAApi.GetCAEntity chooses the
                    // entry from the whole cached list.
                    if (Program.configEntity.lisCsp.Contains("HaiTai Cryptographic Service Provider 20575"))
                    {
                        var c = retCAListEntity.data.Where(u => u.cspname == "HaiTai Cryptographic Service Provider 20575").FirstOrDefault();
                        if (c != null)
                        {
                            c.vid = "D44F";
                            c.pid= "0803";
                            retCAEntity.code = "200";
                            retCAEntity.data = c;
                        }
                        else
                        {
                            retCAEntity.msg = "未找到当前锁的介质信息！";
                        }
                    }
                    else
                    {
                        //找出当前介质信息
                        retCAEntity = CAApi.GetCAEntity(retCAListEntity.data);
                    }
                    // The unfinished-order query needs the key number from the media entry and the
                    // certificate serial, so it runs only when the media lookup succeeded.
                    if (retCAEntity.code == "200")
                    {
                        //查看未办结业务是否存在                        
                        retUnFinishEntity = OrderApi.ExsitUnFinish(new OrderEntity
                        { oldkeyno = retCAEntity.data.keyNo, oldcetno = certificateModel.SerialNumber}, Program.configEntity.Access_Token);
                    }

                    // Certificate status is queried only for a defer whose certificate subject
                    // contains CAOU. The completion step tests the same condition before reading
                    // the status.
                    if (stepEntity.trafficType == "03" && certificateModel.Subject.IndexOf(Program.configEntity.CAOU) > -1)
                    {
                        //查证书状态
                        retQueryCertEntity = CFCAApi.QueryCert(new CFCAEntity() { SerialNo = certificateModel.SerialNumber });
                    }

                }
            },
            () =>
            {                
                // Errors are checked in lookup order: cached media list, current media entry, then
                // the unfinished-order result, and the first failure shows its message.
                btnCheck.Visible = true;
                if (retCAListEntity.code != "200")
                {
                    FormHelper.ShowWarning(retCAListEntity.msg, "介质获取");
                    return;
                }
                if (retCAEntity.code != "200")
                {
                    FormHelper.ShowWarning(retCAEntity.msg, "介质获取");
                    return;
                }
                // When CAOU is "renbevex", the unfinished-order result is not checked.
                if(Program.configEntity.CAOU!="renbevex")
                {
                    if (retUnFinishEntity.code != "200")
                    {
                        FormHelper.ShowWarning(retUnFinishEntity.msg, "未业务完成获取");
                        return;
                    }
                    if (retUnFinishEntity.data > 0)
                    {
                        FormHelper.ShowWarning("当前锁存在未完成的业务！", "未业务完成获取");
                        return;
                    }
                }
                // A media entry flagged ischange "1" goes to ShowHsForm whatever the business
                // type, ahead of the defer, change and replace branches.
                if (retCAEntity.data.ischange == "1")
                {
                    //更换锁
                    ShowHsForm(stepEntity, retCAEntity.data.keyNo);
                    return;
                }
                if (stepEntity.trafficType == "03")
                {
                    //如果当前锁为太主，进入延期
                    if(certificateModel.Subject.IndexOf(Program.configEntity.CAOU)> -1)
                    {
                        // Status "4" leads to the item lookup, where code "505" picks the apply
                        // form with type "31" and any other code picks DeferForm. A failed query
                        // or any other status goes straight to the apply form.
                        if(retQueryCertEntity.code=="200" && retQueryCertEntity.data[0].CertStatus == "4" )
                        {
                            RetEntity<ItemEntity> retItem = GarvedexApi.ItemApi.GetZSItemBySerialNumber(Program.configEntity.APP_ID, certificateModel.SerialNumber, Program.configEntity.Access_Token);
                            if (retItem.code == "505")
                            {
                                stepEntity.trafficType = "31";
                                ShowForm(new DeferApplyForm(stepEntity));
                            }
                            else
                            {
                                ShowForm(new DeferForm(stepEntity));
                            }
                           
                        }
                        else
                        {
                            stepEntity.trafficType = "31";
                            ShowForm(new DeferApplyForm(stepEntity));
                        }
                    }
                    else
                    {
                        // A defer for a certificate whose subject lacks CAOU is routed to key
                        // replacement.
                        ShowHsForm(stepEntity, retCAEntity.data.keyNo);
                        return;
                    }                    
                }
                // The type tests below are separate ifs rather than else-ifs. The branches above
                // leave trafficType at "03" or "31", so at most one of them matches.
                if (stepEntity.trafficType == "04")
                {
                    stepEntity.trafficType = "41";

                    BgSqForm bgSqForm = new BgSqForm(stepEntity);
                    bgSqForm.ShowDialog();
                }
                // A "05" request reaching this point opens HSForm directly, without the
                // repeat-replacement check that ShowHsForm performs.
                if (stepEntity.trafficType == "05")
                {
                    //换锁
                    HSForm hSForm = new HSForm(new StepEntity
                    {
                        trafficType = "05",
                        cusType = "01",
                        orderSource = Program.configEntity.OrderSource,
                        stepType = "01"
                    });
                    hSForm.ShowDialog();
                }
            },
            (ex) =>
            {
                // Exceptions from either lambda end here as a warning with the exception message.
                FormHelper.ShowWarning(ex.Message, "锁内信息获取");
            }
            );
        }

        /// <summary>
        /// Shows the form modally. On OK it reloads the business list through the MainForm's
        /// uC_Ywbl, but only when this control sits directly in a container named "panMain".
        /// </summary>
        private void ShowForm(Form shForm)
        {
            shForm.ShowDialog();
            if (shForm.DialogResult == DialogResult.OK)
            {
                if (Parent.Name == "panMain")
                {
                    ((MainForm)ParentForm).uC_Ywbl.GetDBList();
                }
            }
        }

        /// <summary>
        /// Entry point for key replacement. It resolves the old key number, refuses a key that
        /// OrderApi.ExsitHs reports as already replaced, then opens the dialog for the request
        /// type.
        /// </summary>
        private void ShowHsForm(StepEntity stepEntity, string oldkeyno)
        {
            // Falls back to reading the key number through KeyHelper when the media entry carried
            // none. If both are empty, the method warns and stops.
            if (string.IsNullOrEmpty(oldkeyno))
            {
                oldkeyno = GarvedexUtilities.USB.KeyHelper.GetKeyNoByOcxToChen().data;
            }
            if (string.IsNullOrEmpty(oldkeyno))
            {
                FormHelper.ShowWarning("锁号获取失败！", "换锁提醒");
                return;
            }
            RetEntity<bool> retExsit = OrderApi.ExsitHs(oldkeyno, Program.configEntity.Access_Token);
            if (retExsit.code != "200")
            {
                FormHelper.ShowWarning(retExsit.msg, "换锁提醒");
                return;
            }
            if (retExsit.data)
            {
                FormHelper.ShowWarning("当前锁需要更换，但是已经更换过，不可重复更换！", "换锁提醒");
                return;
            }
            if (stepEntity.trafficType == "05")
            {
                new HSForm(new StepEntity { trafficType = "05", cusType = "01", orderSource = Program.configEntity.OrderSource, stepType = "01" }).ShowDialog();
                return;
            }

            if (stepEntity.trafficType == "03")
            {
                if (FormHelper.ShowConfirm("当前锁无法办理此业务，建议进行更换！", "换锁确认"))
                {
                    // A defer that cannot proceed on this key opens HSForm with type "53", and
                    // only after the user confirms.
                    new HSForm(new StepEntity { trafficType = "53", cusType = "01", orderSource = Program.configEntity.OrderSource, stepType = "01" }).ShowDialog();
                }
                return;
            }
            if (stepEntity.trafficType == "04")
            {
                // A change request still proceeds as a change, using the same "41" form that
                // CheckHS opens.
                stepEntity.trafficType = "41";                    
                BgSqForm bgSqForm = new BgSqForm(stepEntity);
                bgSqForm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens NewForm with no key or token checks.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            new NewForm().ShowDialog();
        }

        private void btnBG_Click(object sender, EventArgs e)
        {
            btnBG.Visible = false;
            StepEntity stepEntity = new StepEntity
            { trafficType = "04", cusType = "01", orderSource = Program.configEntity.OrderSource, stepType = "01" };
            CheckHS(stepEntity);
        }

        private void btnBF_Click(object sender, EventArgs e)
        {
            // Uses the same 6-hour token gate as CheckHS.
            long tokenHours = GarvedexUtilities.Common.DateHelper.GetIntervalOf2DateTime(Program.configEntity.TokenTime, DateTime.Now, "h");
            if (!string.IsNullOrEmpty(Program.configEntity.Access_Token) && tokenHours < 6)
            {
                RetEntity<string> retEntity = new RetEntity<string>();
                try
                {
                    // Each failed condition leaves code unset and only fills msg, so the single
                    // check after the try shows whichever message applies. IsJc blocks the action
                    // first, then KeyNum must be exactly 1.
                    if (Program.configEntity.IsJc)
                        retEntity.msg = "正在检测中，请检测完成再操作！";
                    else if (Program.configEntity.KeyNum == 0)
                    {
                        retEntity.msg = "请插入CA锁！";
                    }
                    else if (Program.configEntity.KeyNum > 1)
                    {
                        retEntity.msg = "只能插入一把锁！";
                    }
                    else
                    {
                        retEntity.code = "200";
                        StepEntity stepEntity = new StepEntity
                        { trafficType = "21", cusType = "01", orderSource = Program.configEntity.OrderSource, stepType = "01" };
                        new BBCertSqForm(stepEntity).ShowDialog();
                    }
                }
                catch (Exception ex)
                {
                    // An exception from building or showing the form becomes the warning text.
                    retEntity.msg = ex.Message;
                }
                if (retEntity.code != "200")
                {
                    FormHelper.ShowWarning(retEntity.msg, "检测");
                }
            }
            else
            {
                ((MainForm)Application.OpenForms["MainForm"]).ShowYwbl();
            }
        }

        /// <summary>
        /// Starts key replacement ("05") through CheckHS without hiding a button first.
        /// </summary>
        private void btnHS_Click(object sender, EventArgs e)
        {
            StepEntity stepEntity = new StepEntity
            { trafficType = "05", cusType = "01", orderSource = Program.configEntity.OrderSource, stepType = "01" };
            CheckHS(stepEntity);
        }

        private void btnBh_Click(object sender, EventArgs e)
        {
            string url = "http://portal.example/tbbh/login.html?Agent=RENBEVEX";
            GarvedexUtilities.Common.BrowserHelper.OpenBrowserUrl(url);
        }
    }
}
