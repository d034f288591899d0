/*
 * One end-to-end test of renewal by DeferForm. It writes a blank 40×25 PNG, copies it as the back
 * image, and puts a text file of name and ID number beside the front image. The form is then
 * driven through its key, agent, invoice, order and payment panels in that order. While the order
 * is unpaid the test checks that the key keeps its old certificate. After the order is marked
 * paid, it checks the key file, the seal and the stored order, business records, invoice and
 * files.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GarvedexUtilities.Cert;
using GarvedexUtilities.USB;
using Xunit;

namespace DalmeVio.Tests
{
    public class DeferFormTests
    {
        [Fact]
        public void RenewalRunsFromTheKeyToTheNewCertificateAndSealOnTheKey()
        {
            Ui.Run(ui =>
            {
                ui.InsertKey();
                string front = Path.Combine(ui.Folder, "front.png"), back = Path.Combine(ui.Folder, "back.png");
                new Bitmap(40, 25).Save(front, ImageFormat.Png);
                File.Copy(front, back);
                // Its second line is the ID number that txtJbrZjhm is expected to show after the
                // front image is chosen.
                File.WriteAllText(Path.ChangeExtension(front, ".txt"), "李四\n110101199003071233");
                MainForm main = ui.StartMain();
                ui.LogIn(main);
                string orderid = null;
                ui.On("DeferForm", form =>
                {
                    // Find with true searches nested controls too, and Single checks that the name
                    // occurs once.
                    Func<string, Control> control = name => form.Controls.Find(name, true).Single();
                    ui.PumpUntil(() => Ui.IsFront(control("panKey")));
                    Assert.Equal(new[] { "2000000001", "DV00000001", "电子招投标", "1000" }, new[] { "labKeySerialNo", "labKeyNo", "labKeyItemName", "txtJine" }.Select(u => control(u).Text));
                    Ui.Click(form, "btnKey");
                    // The file is queued before the click that asks for an image.
                    ui.Files.Enqueue(front);
                    Ui.Click(form, "btnJbrSfz1");
                    Assert.Equal("110101199003071233", control("txtJbrZjhm").Text);
                    Ui.Click(form, "btnJbr");
                    Assert.Equal("经办人证件：请上传身份证国徽面", ui.Messages.Last());
                    ui.Files.Enqueue(back);
                    Ui.Click(form, "btnJbrSfz2");
                    // This number ends in 4, but its check digit is 3. In IsIdCard the weighted
                    // sum of the first 17 digits is 174, and 174 % 11 = 9 picks '3' from
                    // "10X98765432".
                    control("txtJbrZjhm").Text = "110101199003071234";
                    control("txtJbrEmail").Text = "li@example.com";
                    Ui.Click(form, "btnJbr");
                    Assert.Equal("证件号码：证件号码格式不正确！", ui.Messages.Last());
                    control("txtJbrZjhm").Text = "110101199003071233";
                    // This address lacks a dot and a part of two or more letters after the '@'
                    // domain, so the e-mail pattern rejects it.
                    control("txtJbrEmail").Text = "li@example";
                    Ui.Click(form, "btnJbr");
                    Assert.Equal("经办人邮箱：经办人邮箱格式不正确！", ui.Messages.Last());
                    control("txtJbrEmail").Text = "li@example.com";
                    Ui.Click(form, "btnJbr");
                    Assert.True(Ui.IsFront(control("panFp")));
                    // The image upload finishes after the panel change, so the test waits until
                    // the stored user has SfzfmUrl.
                    ui.PumpUntil(() => Ui.Store(s => s.users.Single().SfzfmUrl) != null);

                    CheckedListBox chkNeedFp = (CheckedListBox)control("chkNeedFp");
                    chkNeedFp.SetItemChecked(0, false);
                    chkNeedFp.SetItemChecked(1, true);
                    chkNeedFp.SelectedIndex = 1;
                    Ui.Click(form, "btnFp");
                    Assert.Equal("示例科技有限公司", control("labCusName").Text);
                    Ui.Click(form, "btnOrder");
                    ui.PumpUntil(() => Ui.IsFront(control("panPay")));
                    // The order id is kept for the outer wait, where orderid != null keeps an
                    // earlier message from ending it.
                    orderid = Ui.Store(s => s.orders.Single().orderid);
                    // Unpaid, the polling goes on and nothing is issued.
                    DateTime until = DateTime.Now.AddSeconds(1.5);
                    ui.PumpUntil(() => DateTime.Now > until);
                    Assert.True(Ui.IsFront(control("panPay")));
                    // Unpaid, the key still holds only the old certificate with serial 2000000001.
                    Assert.Equal("2000000001", KeyFile.Inserted().Single().certs.Single().SerialNumber);
                    Ui.MarkPaid(orderid);
                    ui.PumpUntil(() => !form.Visible, 60);
                });
                Ui.Find<Button>(main, "btnDefer").PerformClick();
                // The wait ends only once the handler has run and the last message is the renewal
                // success notice.
                ui.PumpUntil(() => orderid != null && ui.Messages.Last() == "提示：延期成功，请把CA锁拔下来重插-延期", 90);

                KeyFile key = KeyFile.Inserted().Single();
                CertificateModel cert = key.certs.Single();
                Assert.NotEqual("2000000001", cert.SerialNumber);
                // The new certificate must expire more than three years after the old one.
                Assert.True(DateTime.Parse(cert.NotAfterSystemTime) > DateTime.Parse(Program.configEntity.lisCert[0].NotAfterSystemTime).AddYears(3));
                Assert.Equal("电子招投标", key.seals.Single().projectname);
                Ui.Store(s =>
                {
                    Assert.Equal("10", s.orders.Single().status);
                    // The records are sorted so the check does not depend on their stored order.
                    Assert.Equal(new[] { "01:1", "02:1" }, s.yws.Select(u => u.ywType + ":" + u.status).OrderBy(u => u));
                    Assert.Equal("示例科技有限公司", s.invoices.Single().gmfMc);
                    Assert.Equal(new[] { "05", "06" }, s.orders.Single().orderFiles.Select(u => u.fileType));
                    return 0;
                });
            });
        }
    }
}
