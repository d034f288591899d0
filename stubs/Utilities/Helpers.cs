// Stand-in for the maker's GarvedexUtilities helpers, written from what DalmeVio calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using GarvedexEntity;
using GarvedexUtilities.Common;
using GarvedexUtilities.Form;

namespace GarvedexUtilities.Form
{
    public static class FormHelper
    {
        public static void ShowWarning(string msg, string title = "提示")
        {
            ShowMsgDialog(msg, title, false);
        }

        public static void ShowSuccess(string msg, string title = "提示")
        {
            ShowMsgDialog(msg, title, false);
        }

        public static bool ShowConfirm(string msg, string title)
        {
            return ShowMsgDialog(msg, title, true) == DialogResult.OK;
        }

        // Builds the small message dialog, shows it modally and returns the button chosen.
        private static DialogResult ShowMsgDialog(string msg, string title, bool confirm)
        {
            using (var dlg = new System.Windows.Forms.Form())
            {
                dlg.Name = "FormHelperDialog";
                dlg.Text = title;
                dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.MaximizeBox = false;
                dlg.MinimizeBox = false;
                dlg.ShowInTaskbar = false;
                dlg.TopMost = true;

                var labMsg = new Label { Name = "labMsg", Text = msg ?? "", AutoSize = true, MaximumSize = new Size(360, 0), Location = new Point(20, 20) };
                dlg.Controls.Add(labMsg);

                var buttons = new List<Button>();
                var btnOk = new Button { Name = "btnOk", Text = "确定", DialogResult = DialogResult.OK, Size = new Size(75, 25) };
                buttons.Add(btnOk);
                dlg.AcceptButton = btnOk;
                dlg.CancelButton = btnOk;
                if (confirm)
                {
                    var btnCancel = new Button { Name = "btnCancel", Text = "取消", DialogResult = DialogResult.Cancel, Size = new Size(75, 25) };
                    buttons.Add(btnCancel);
                    dlg.CancelButton = btnCancel;
                }

                // Size the dialog around the message and line the buttons up at the bottom right.
                // Mono's AutoSize label does not grow in height to wrap, so fix the measured size.
                Size labSize = labMsg.GetPreferredSize(new Size(360, 0));
                labMsg.AutoSize = false;
                labMsg.Size = new Size(Math.Min(labSize.Width, 360), labSize.Height);
                int width = Math.Max(Math.Max(labMsg.Right + 20, buttons.Count * 85 + 30), 240);
                int top = labMsg.Bottom + 20;
                dlg.ClientSize = new Size(width, top + 25 + 15);
                int left = width - 15 - buttons.Count * 85 + 10;
                foreach (var btn in buttons)
                {
                    btn.Location = new Point(left, top);
                    dlg.Controls.Add(btn);
                    left += 85;
                }

                return dlg.ShowDialog();
            }
        }

        public static bool ValidateEmpty(TextBox txt, string name)
        {
            if (txt.Text.Trim() == "")
            {
                ShowWarning(name + "不能为空！", name);
                txt.Focus();
                return false;
            }
            return true;
        }

        public static bool ValidateValue(TextBox txt, ValidateHelper.enumValidateType type, string name)
        {
            if (!ValidateEmpty(txt, name))
                return false;
            if (!ValidateHelper.IsValid(txt.Text.Trim(), type))
            {
                ShowWarning(name + "格式不正确！", name);
                txt.Focus();
                return false;
            }
            return true;
        }
    }

    public static class BackWorkHelper
    {
        public static void Run(Action work, Action completed = null, Action<Exception> error = null)
        {
            var bw = new BackgroundWorker();
            bw.DoWork += (s, e) => work();
            bw.RunWorkerCompleted += (s, e) =>
            {
                bw.Dispose();
                if (e.Error != null)
                {
                    if (error != null)
                        error(e.Error);
                    return;
                }
                try
                {
                    if (completed != null)
                        completed();
                }
                catch (Exception ex)
                {
                    if (error == null)
                        throw;
                    error(ex);
                }
            };
            bw.RunWorkerAsync();
        }
    }

    public static class PicHelper
    {
        public static void LoadImg(PictureBox pic, string path)
        {
            // Mono loads the file in the ImageLocation setter; WaitOnLoad makes that load synchronous,
            // so no background load can replace the image later (a failed load only throws).
            bool wait = pic.WaitOnLoad;
            pic.WaitOnLoad = true;
            try
            {
                pic.ImageLocation = path;
            }
            catch
            {
            }
            pic.WaitOnLoad = wait;
            try
            {
                // Read the bytes ourselves so the file is not locked.
                pic.Image = Image.FromStream(new MemoryStream(System.IO.File.ReadAllBytes(path)));
            }
            catch
            {
            }
            pic.SizeMode = PictureBoxSizeMode.Zoom;
            pic.Tag = "0";
        }

        public static void LoadLabImg(PictureBox pic, Label lab, List<OrderFileEntity> files, string fileType, string fileUrl)
        {
            if (files == null)
                return;
            var file = files.Find(f => f != null && f.fileType == fileType);
            if (file == null)
                return;
            LoadImg(pic, fileUrl + file.filePath);
            lab.Text = file.filePath;
        }
    }
}

namespace GarvedexUtilities.File
{
    public static class FileHelper
    {
        public static string SelectImg(string title, int maxKb)
        {
            using (var dlg = new OpenFileDialog())
            {
                dlg.Title = title;
                dlg.Filter = "图片|*.jpg;*.jpeg;*.png;*.bmp";
                if (dlg.ShowDialog() != DialogResult.OK)
                    return "";
                if (new FileInfo(dlg.FileName).Length > maxKb * 1024L)
                {
                    FormHelper.ShowWarning("图片不能大于" + maxKb + "K！", title);
                    return "";
                }
                return dlg.FileName;
            }
        }

        public static void DelFile(string path)
        {
            if (System.IO.File.Exists(path))
                System.IO.File.Delete(path);
        }
    }
}

namespace GarvedexUtilities.EncDec
{
    public static class Base64Helper
    {
        public static string DecodeBase64(string encodingName, string base64)
        {
            return Encoding.GetEncoding(encodingName).GetString(Convert.FromBase64String(base64));
        }

        public static string EncodeBase64(string encodingName, string text)
        {
            return Convert.ToBase64String(Encoding.GetEncoding(encodingName).GetBytes(text));
        }
    }
}

namespace GarvedexUtilities.Xml
{
    public static class XmlHelper
    {
        public static string GetXmlNodeText(string xml, string path)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlNode node = doc.SelectSingleNode(path);
            return node == null ? "" : node.InnerText;
        }
    }
}

namespace GarvedexUtilities.Common
{
    public static class DateHelper
    {
        public static long GetIntervalOf2DateTime(DateTime start, DateTime end, string unit)
        {
            switch (unit)
            {
                case "h":
                    return (long)(end - start).TotalHours;
                case "M":
                    long months = (end.Year - start.Year) * 12 + end.Month - start.Month;
                    if (months > 0 && start.AddMonths((int)months) > end)
                        months--;
                    else if (months < 0 && start.AddMonths((int)months) < end)
                        months++;
                    return months;
                default:
                    throw new ArgumentException("Unknown unit: " + unit, "unit");
            }
        }
    }

    public static class ValidateHelper
    {
        public enum enumValidateType { 身份证号, 邮箱地址 }

        public static bool IsValid(string value, enumValidateType type)
        {
            if (value == null)
                return false;
            switch (type)
            {
                case enumValidateType.身份证号:
                    return IsIdCard(value);
                case enumValidateType.邮箱地址:
                    return Regex.IsMatch(value, @"^[A-Za-z0-9._%+-]+@[A-Za-z0-9.-]+\.[A-Za-z]{2,}$");
                default:
                    return false;
            }
        }

        // 18-character resident ID: 17 digits, then a check digit or X; the birth date must be real.
        private static bool IsIdCard(string id)
        {
            if (!Regex.IsMatch(id, @"^[0-9]{17}[0-9Xx]$"))
                return false;
            DateTime birth;
            if (!DateTime.TryParseExact(id.Substring(6, 8), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.None, out birth) || birth > DateTime.Today)
                return false;
            int[] weights = { 7, 9, 10, 5, 8, 4, 2, 1, 6, 3, 7, 9, 10, 5, 8, 4, 2 };
            int sum = 0;
            for (int i = 0; i < 17; i++)
                sum += (id[i] - '0') * weights[i];
            return "10X98765432"[sum % 11] == char.ToUpperInvariant(id[17]);
        }
    }

    public static class BrowserHelper
    {
        public static void OpenBrowserUrl(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch
            {
                try
                {
                    Process.Start("xdg-open", url);
                }
                catch
                {
                }
            }
        }
    }

    public static class QrCodeHelper
    {
        public static Bitmap GenByZXingNet(string text)
        {
            var writer = new ZXing.BarcodeWriter
            {
                Format = ZXing.BarcodeFormat.QR_CODE,
                Options = new ZXing.QrCode.QrCodeEncodingOptions { Width = 300, Height = 300, Margin = 1, CharacterSet = "UTF-8" }
            };
            return writer.Write(text);
        }
    }
}

namespace GarvedexUtilities.Reg
{
    public static class RegistryHelper
    {
        public static bool LocalMachineIsExsit(string subKey)
        {
            try
            {
                using (var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(subKey))
                {
                    return key != null;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
