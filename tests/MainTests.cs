/*
 * Exercises Program.Main and MainForm through the Ui harness. Key files written into
 * KeyFile.KeyFolder count as inserted keys, and detection is awaited through KeyNum, lisCert and
 * IsJc on Program.configEntity. Most refusals are checked by the last FormHelper dialog text in
 * ui.Messages. Program.configEntity keeps its token across MainForm instances within a test, so
 * later forms in a test start logged in without calling LogIn again.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalmeVio.Main;
using GarvedexApi;
using GarvedexEntity;
using Xunit;

namespace DalmeVio.Tests
{
    public class MainTests
    {
        [Fact]
        public void ProgramMainOpensMainFormWithTheButtonsInPanMainAndDetectsTheKey()
        {
            Ui.Run(ui =>
            {
                ui.InsertKey();
                bool seen = false;
                // The form closes itself once detection lists one certificate and IsJc is false.
                // That lets the reflective Main call return before seen is asserted.
                ui.On("MainForm", main =>
                {
                    Control panMain = main.Controls.Find("panMain", true).Single();
                    Assert.IsType<UC_Btn>(panMain.Controls.Cast<Control>().Single());
                    Assert.NotNull(((MainForm)main).uC_Ywbl);
                    ui.PumpUntil(() => Program.configEntity.lisCert.Count == 1 && !Program.configEntity.IsJc);
                    seen = true;
                    main.Close();
                });
                // Main is not public, so it is reached by reflection and called with no arguments.
                typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                Assert.True(seen);
                Assert.Equal(new[] { "DalmeVio CSP" }, Program.configEntity.lisCsp);
                Assert.Equal(1, Program.configEntity.KeyNum);
            });
        }

        /// <summary>
        /// Clicks btnDefer and pumps until the button is visible, which returns at once if the
        /// click never hid it.
        /// </summary>
        private static void Defer(Ui ui, MainForm main)
        {
            Button btnDefer = Ui.Find<Button>(main, "btnDefer");
            btnDefer.PerformClick();
            ui.PumpUntil(() => btnDefer.Visible);
        }

        [Fact]
        public void RenewalIsRefusedWithoutOneKeyOrALiveSession()
        {
            Ui.Run(ui =>
            {
                MainForm main = ui.StartMain();
                // No key file exists yet, so the first click meets the no-key check.
                ui.LogIn(main);
                Defer(ui, main);
                Assert.Equal("检测：未检测到锁，如已插锁，请联系客服QQ：4000000000!", ui.Messages.Last());

                main.Close();
                ui.InsertKey("one.json");
                // Two key files are two keys. A new MainForm is started so that its detection
                // counts both.
                ui.InsertKey("two.json");
                main = ui.StartMain();
                Defer(ui, main);
                Assert.Equal("检测：只能插入一把锁！", ui.Messages.Last());

                main.Close();
                System.IO.File.Delete(System.IO.Path.Combine(GarvedexUtilities.USB.KeyFile.KeyFolder, "two.json"));
                main = ui.StartMain();
                // With one key left, a TokenTime six hours back makes btnDefer bring panLogin to
                // the front with no new dialog, as the count of two messages shows.
                Program.configEntity.TokenTime = DateTime.Now.AddHours(-6);
                Ui.Find<Button>(main, "btnDefer").PerformClick();
                Assert.True(Ui.IsFront(main.Controls.Find("panLogin", true).Single()));
                Assert.Equal(2, ui.Messages.Count);
            });
        }

        [Fact]
        public void RenewalIsRefusedWhenNotDueWithoutASigningCertificateOrWithAnUnfinishedOrder()
        {
            Ui.Run(ui =>
            {
                // InsertKey puts the expiry two months ahead, and this moves it to four months, so
                // renewal is not due.
                ui.InsertKey("key.json", json => json.Replace(DateTime.Now.AddMonths(2).ToString("yyyy-MM-dd"), DateTime.Now.AddMonths(4).ToString("yyyy-MM-dd")));
                MainForm main = ui.StartMain();
                ui.LogIn(main);
                Defer(ui, main);
                Assert.Equal("检测：当前证书无需延期！", ui.Messages.Last());

                main.Close();
                // Replacing 签名 with 加密 leaves the key without a certificate the check accepts.
                ui.InsertKey("key.json", json => json.Replace("签名", "加密"));
                main = ui.StartMain();
                Defer(ui, main);
                Assert.Equal("证书获取：未获取到CA锁证书！", ui.Messages.Last());

                main.Close();
                ui.InsertKey("key.json");
                // A paid order on serial 2000000001 with no userid is enough for the key to count
                // as having unfinished business.
                string orderid = OrderApi.AddOrder(new OrderEntity { ordertype = "03", packageid = "p1", oldcetno = "2000000001", status = "2" }, "").data.orderid;
                Ui.MarkPaid(orderid);
                Defer(ui, ui.StartMain());
                Assert.Equal("未业务完成获取：当前锁存在未完成的业务！", ui.Messages.Last());
            });
        }

        [Fact]
        public void PullingTheKeyOutAndInsertingARenewedOneIsDetectedWhileRunning()
        {
            Ui.Run(ui =>
            {
                ui.InsertKey();
                MainForm main = ui.StartMain();
                ui.LogIn(main);
                // The file is deleted while MainForm runs. The form's own detection notices, and
                // the test pumps until KeyNum drops to 0.
                System.IO.File.Delete(System.IO.Path.Combine(GarvedexUtilities.USB.KeyFile.KeyFolder, "sample-key.json"));
                ui.PumpUntil(() => Program.configEntity.KeyNum == 0 && !Program.configEntity.IsJc);
                // The renewed key carries serial 2000000002 and a far expiry, so renewal is not
                // due and lisCert shows the new serial.
                ui.InsertKey("renewed.json", json => json.Replace("2000000001", "2000000002").Replace(DateTime.Now.AddMonths(2).ToString("yyyy-MM-dd"), "2031-01-31"));
                ui.PumpUntil(() => Program.configEntity.KeyNum == 1 && !Program.configEntity.IsJc);
                Defer(ui, main);
                Assert.Equal("检测：当前证书无需延期！", ui.Messages.Last());
                Assert.Equal("2000000002", Program.configEntity.lisCert.Single().SerialNumber);
            });
        }

        [Fact]
        public void LoginRefusesABadPhoneAndListsTheUsersOrders()
        {
            Ui.Run(ui =>
            {
                string userId = UserApi.Login("13900000000").data.UserId;
                // The order is stored before the form opens and stays at status 2, which the list
                // shows as 待支付.
                OrderApi.AddOrder(new OrderEntity { ordertype = "01", packageid = "p1", userid = userId, cusname = "王五", jine = "300", status = "2" }, "");
                MainForm main = ui.StartMain();
                Assert.True(Ui.IsFront(main.Controls.Find("panLogin", true).Single()));
                // First an empty phone, then a seven-digit one: each gives its own dialog, and no
                // token is stored.
                Ui.Find<Button>(main, "btnLogin").PerformClick();
                Ui.Find<TextBox>(main, "txtPhone").Text = "1390000";
                Ui.Find<Button>(main, "btnLogin").PerformClick();
                Assert.Equal(new[] { "手机号：手机号不能为空！", "登录：手机号格式不正确！" }, ui.Messages);
                Assert.True(string.IsNullOrEmpty(Program.configEntity.Access_Token));

                ui.LogIn(main, "13900000000");
                ListView lvOrder = Ui.Find<ListView>(main, "lvOrder");
                Assert.True(Ui.IsFront(main.Controls.Find("panList", true).Single()));
                Assert.Equal(new[] { "CA新办", "王五", "300", "待支付" }, lvOrder.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(4).Select(u => u.Text));
                Assert.Equal(userId, Program.configEntity.UserID);
                Assert.Equal("13900000000", CacheApi.GetUserCache().data.userEntity.Phonenumber);

                lvOrder.Items[0].Selected = true;
                Ui.Find<Button>(main, "btnJxbl").PerformClick();
                // The order was never marked paid, so the continue button refuses it.
                Assert.Equal("继续办理：当前订单待支付，不能继续办理！", ui.Messages.Last());
            });
        }

        [Fact]
        public void ChangingThePhoneInDeferFormLogsOut()
        {
            Ui.Run(ui =>
            {
                ui.InsertKey();
                MainForm main = ui.StartMain();
                ui.LogIn(main);
                // The script waits for panKey and then changes the phone. The token is expected to
                // be the empty string, not null, and the login panel comes to the front.
                ui.On("DeferForm", form =>
                {
                    ui.PumpUntil(() => Ui.IsFront(form.Controls.Find("panKey", true).Single()));
                    Ui.Find<Button>(form, "btnChangeTel").PerformClick();
                });
                Defer(ui, main);
                Assert.Equal("", Program.configEntity.Access_Token);
                Assert.True(Ui.IsFront(main.Controls.Find("panLogin", true).Single()));
            });
        }
    }
}
