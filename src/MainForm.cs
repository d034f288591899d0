using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalmeVio.Main;
using GarvedexApi;
using GarvedexEntity;
using GarvedexUtilities.Cert;
using GarvedexUtilities.Form;
using GarvedexUtilities.USB;

namespace DalmeVio
{
    /// <summary>
    /// The main window: the business buttons (UC_Btn) in panMain above the business view
    /// (uC_Ywbl). The inserted keys are detected when it is shown and whenever they change.
    /// </summary>
    public class MainForm : Form
    {
        public UC_Ywbl uC_Ywbl;
        private Panel panMain;
        private UC_Btn uC_Btn;
        private Timer timKey;
        private string usbKeys;

        public MainForm()
        {
            Name = "MainForm";
            Text = "CA证书与电子签章服务";
            Font = new Font("微软雅黑", 12F);
            ClientSize = new Size(920, 640);
            StartPosition = FormStartPosition.CenterScreen;
            BackColor = Color.White;
            uC_Btn = new UC_Btn { Name = "uC_Btn", Location = new Point(10, 5) };
            panMain = new Panel { Name = "panMain", Dock = DockStyle.Top, Height = 170 };
            panMain.Controls.Add(uC_Btn);
            uC_Ywbl = new UC_Ywbl { Name = "uC_Ywbl", Dock = DockStyle.Fill };
            Controls.Add(uC_Ywbl);
            Controls.Add(panMain);
            timKey = new Timer { Interval = 2000 };
            timKey.Tick += timKey_Tick;
            Disposed += (s, e) => timKey.Dispose();
            Shown += (s, e) =>
            {
                ShowYwbl();
                timKey_Tick(timKey, EventArgs.Empty);
                timKey.Start();
            };
        }

        /// <summary>Brings the business view forward: the login without a live session, else the order list.</summary>
        public void ShowYwbl()
        {
            uC_Ywbl.BringToFront();
            uC_Ywbl.ShowView();
        }

        /// <summary>Runs CheckKey when the inserted keys are not those of the last check.</summary>
        private void timKey_Tick(object sender, EventArgs e)
        {
            if (Program.configEntity.IsJc)
            {
                return;
            }
            RetEntity<IList<CAEntity>> retUsbEntity = USBHelper.GetAllUsbDevices();
            string keys = retUsbEntity.code == "200" ? string.Join(",", retUsbEntity.data.Select(k => k.vid + k.pid)) : retUsbEntity.msg;
            if (keys != usbKeys)
            {
                usbKeys = keys;
                CheckKey();
            }
        }

        /// <summary>
        /// Finds the inserted keys: lisCsp gets the CSP names that the cached media list knows by
        /// vid/pid, lisCert their certificates, KeyNum the number of keys. IsJc is true meanwhile.
        /// </summary>
        private void CheckKey()
        {
            Program.configEntity.IsJc = true;
            RetEntity<IList<CAEntity>> retUsbEntity = new RetEntity<IList<CAEntity>>();
            RetEntity<List<CAEntity>> retCAListEntity = new RetEntity<List<CAEntity>>();
            RetEntity<List<CertificateModel>> retCertEntity = new RetEntity<List<CertificateModel>>();
            List<string> lisCsp = new List<string>();
            BackWorkHelper.Run(() =>
            {
                retUsbEntity = USBHelper.GetAllUsbDevices();
                retCAListEntity = CacheApi.GetCACacheList();
                if (retUsbEntity.code == "200" && retCAListEntity.code == "200")
                {
                    lisCsp = retCAListEntity.data.Where(m => retUsbEntity.data.Any(k => k.vid == m.vid && k.pid == m.pid)).Select(m => m.cspname).Distinct().ToList();
                    retCertEntity = OneCertHelper.GeCerttList(lisCsp);
                }
            }, () =>
            {
                Program.configEntity.IsJc = false;
                if (retCertEntity.code != "200")
                {
                    FormHelper.ShowWarning(retUsbEntity.msg ?? retCAListEntity.msg ?? retCertEntity.msg, "检测");
                    return;
                }
                Program.configEntity.KeyNum = retUsbEntity.data.Count;
                Program.configEntity.lisCsp = lisCsp;
                Program.configEntity.lisCert = retCertEntity.data;
            }, ex =>
            {
                Program.configEntity.IsJc = false;
                FormHelper.ShowWarning(ex.Message, "检测");
            });
        }
    }
}
