/*
 * Drives the continue-order flow end to end on the shared UI thread. Each test inserts a sample
 * key file and seeds ApiStore through the API classes with a paid order, sometimes adding an
 * earlier seal record. It then opens MainForm, logs in and clicks btnJxbl on the first listed
 * order. A script registered for JxblForm answers its password panel, and Ui's timer copies every
 * FormHelper dialog into Messages. The tests check those texts, the order list, the records and
 * order in ApiStore, and the certificates and seals written into the inserted key file.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GarvedexApi;
using GarvedexEntity;
using GarvedexUtilities.ShareSun;
using GarvedexUtilities.USB;
using Xunit;

namespace DalmeVio.Tests
{
    public class JxblFormTests
    {
        private const string Phone = "13900000000";
        private const string Password = "OPERATOR_PASSWORD_PLACEHOLDER";

        /// <summary>A paid order of the user, as an application form and the payment leave it.</summary>
        private static string AddPaidOrder(string type, string oldcetno = "2000000001", string packageid = "p1")
        {
            // Login is called directly, outside any form, only to get the UserId the order must
            // carry. The same Phone is later typed into the login panel by Continue.
            string userId = UserApi.Login(Phone).data.UserId;
            // The order is added at status 2 and MarkPaid then sets it to 4 in the store. oldcetno
            // has to match the serial of the inserted key; with 2999999999 continuing is refused,
            // as the last test shows.
            string orderid = OrderApi.AddOrder(new OrderEntity
            {
                ordertype = type, userid = userId, status = "2", custype = "01", cusname = "示例科技有限公司", cuszjlx = "8_N", cuszjhm = "91110000000000000X",
                oldcetno = oldcetno, oldkeyno = "DV00000001", oldkeylength = "2048", oldprojectname = "", needfp = "1", itemid = "i01", packageid = packageid,
                num = "1", year = "1", jine = "300", jbrName = "李四", jbrTelphone = Phone, jbrEmail = "li@example.com"
            }, "").data.orderid;
            Ui.MarkPaid(orderid);
            return orderid;
        }

        /// <summary>Continues the user's order from the order list, entering the passwords in turn.</summary>
        private static ListView Continue(Ui ui, params string[] passwords)
        {
            MainForm main = ui.StartMain();
            ui.LogIn(main, Phone);
            // The script is registered before btnJxbl is clicked because Ui runs it only when a
            // form named JxblForm is first shown. It runs from the message loop, so it can pump
            // while the form works.
            ui.On("JxblForm", form =>
            {
                foreach (string password in passwords)
                {
                    // Each password waits for panPass to be in front. A right password typed after
                    // a wrong one is therefore entered only once the form has shown the panel
                    // again.
                    ui.PumpUntil(() => Ui.IsFront(form.Controls.Find("panPass", true).Single()));
                    Ui.Find<TextBox>(form, "txtPass").Text = password;
                    Ui.Find<Button>(form, "btnPass").PerformClick();
                }
            });
            ListView lvOrder = Ui.Find<ListView>(main, "lvOrder");
            lvOrder.Items[0].Selected = true;
            Ui.Find<Button>(main, "btnJxbl").PerformClick();
            return lvOrder;
        }

        [Fact]
        public void ANewApplicationIsContinuedBehindThePasswordWithTheCertificateThenTheSeal()
        {
            Ui.Run(ui =>
            {
                ui.InsertKey();
                AddPaidOrder("31");
                // The wrong password yields one dialog and keeps the form on panPass. The right
                // one lets the flow write a certificate and a seal.
                ListView lvOrder = Continue(ui, "wrong", Password);
                Assert.Equal(new[] { "密码：密码不对！", "提示：签章操作成功,请拔出CA重新插入！-签章" }, ui.Messages);
                Assert.Equal("已完成", lvOrder.Items[0].SubItems[3].Text);
                KeyFile key = KeyFile.Inserted().Single();
                // The new certificate is picked by a serial other than 2000000001. The next
                // assertion shows it replaced the old certificate instead of being added beside
                // it.
                Assert.Equal("CN=示例科技有限公司,OU=DalmeVio", key.certs.Single(u => u.SerialNumber != "2000000001").Subject);
                Assert.Single(key.certs);
                Assert.Single(key.seals);
                // Records are flattened to ywType:status:ywlx and sorted, so the check does not
                // depend on the order the store keeps them in.
                Assert.Equal(new[] { "01:1:31", "02:1:31" }, Ui.Store(s => s.yws.Select(u => u.ywType + ":" + u.status + ":" + u.ywlx).OrderBy(u => u).ToList()));
            });
        }

        [Fact]
        public void ASealRecordLeftAt8IsReissuedThroughBuBan()
        {
            Ui.Run(ui =>
            {
                ui.InsertKey();
                string orderid = AddPaidOrder("03");
                // The seal was written, but the record was never set to "1".
                RetEntity<object> reply = SealDeferHelper.Defer(new XsSealEntity { projectname = "电子招投标", customername = "示例科技有限公司", validtime = "12" });
                SealDeferHelper.Write(Ui.Store(s => s.businesses.Single().businessid));
                // The record is added by hand with no status, ywType 02, ywlx 03 and the deferred
                // reply as xsXml. Afterwards it stands at 8 beside a new ywlx 22 record at 1.
                YwApi.AddXsYw(new YwEntity { ywid = "yw1", orderId = orderid, ywType = "02", ywlx = "03", xsXml = reply.data.ToString(), keyno = "DV00000001", productId = "s01" }, "");

                Continue(ui, Password);
                Assert.Equal("提示：签章操作成功,请拔出CA重新插入！-签章", ui.Messages.Single());
                Ui.Store(s =>
                {
                    Assert.Equal(new[] { "03:8", "22:1" }, s.yws.Select(u => u.ywlx + ":" + u.status).OrderBy(u => u));
                    Assert.Equal("10", s.orders.Single().status);
                    return 0;
                });
                Assert.Equal("电子招投标", KeyFile.Inserted().Single().seals.Single().projectname);
            });
        }

        [Fact]
        public void ASealReissueOrderRewritesTheSealOfTheOldSealDate()
        {
            Ui.Run(ui =>
            {
                ui.InsertKey();
                SealDeferHelper.Defer(new XsSealEntity { projectname = "电子招投标", customername = "示例科技有限公司", validtime = "12" });
                SealDeferHelper.Write(Ui.Store(s => s.businesses.Single().businessid));
                // The seal is removed from the key, so the only seal found at the end is the one
                // written by continuing.
                KeyFile.Change(u => true, u => u.seals.Clear());
                Ui.Store(s =>
                {
                    // Package z1 offers type 22 with product s01, and AddPaidOrder refers to it by
                    // packageid.
                    s.packages.Add(new ApiStore.Package { id = "z1", year = "1", price = "100", types = { "22" }, products = { "s01" }, prices = { new PackageFpEntity { money = "100", kpuser = "2" } } });
                    return 0;
                });
                AddPaidOrder("22", packageid: "z1");
                // The order takes the successtime of the earlier business as oldsealsdate, before
                // MainForm lists it.
                Ui.Store(s => s.orders.Single().oldsealsdate = s.businesses.Single().successtime);

                Continue(ui, Password);
                Assert.Equal("提示：签章操作成功,请拔出CA重新插入！-签章", ui.Messages.Single());
                Assert.Equal(new[] { "22:1" }, Ui.Store(s => s.yws.Select(u => u.ywlx + ":" + u.status).ToList()));
                Assert.Equal("10", Ui.Store(s => s.orders.Single().status));
                Assert.Equal("电子招投标", KeyFile.Inserted().Single().seals.Single().projectname);
            });
        }

        [Fact]
        public void AnOrderOfAnotherCertificateOrOfAKeySwapIsRefused()
        {
            Ui.Run(ui =>
            {
                ui.InsertKey();
                // With oldcetno 2999999999 the serial differs from the key's, so no password is
                // passed. The order stays at status 4.
                AddPaidOrder("31", "2999999999");
                Continue(ui);
                Assert.Equal("证书获取：CA锁内证书和业务证书不匹配！", ui.Messages.Single());
                Assert.Equal("4", Ui.Store(s => s.orders.Single().status));

                Application.OpenForms["MainForm"].Close();
                // The 05 order passes the certificate check, and the refusal comes after the
                // password is entered.
                AddPaidOrder("05");
                Continue(ui, Password);
                // Nothing is done after the refusal, even once the background work would be over.
                DateTime until = DateTime.Now.AddSeconds(1.5);
                ui.PumpUntil(() => DateTime.Now > until);
                Assert.Equal(new[] { "证书获取：CA锁内证书和业务证书不匹配！", "订单详情获取：当前订单不支持继续办理！" }, ui.Messages);
                // An empty yws shows that neither refused order created a business record.
                Assert.Empty(Ui.Store(s => s.yws));
            });
        }
    }
}
