/*
 * Tests for the certificate application forms. Each test goes through Submit, which inserts a key,
 * starts the main form and logs in. It then sets a handler for the form that the main-form button
 * opens, and that handler fills and submits the form. Submit waits for the success message and
 * returns the one order the store then holds, and the test compares that order's fields with
 * expected arrays. The handler is set before the click, so it is in place when the form opens.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GarvedexEntity;
using Xunit;

namespace DalmeVio.Tests
{
    public class ApplyFormTests
    {
        /// <summary>Starts with the key inserted and logged in, lets button open the form, submits it
        /// with fill, and answers the order the service then holds.</summary>
        private static OrderEntity Submit(Ui ui, string button, string formName, Action<Form> fill = null, Func<string, string> key = null)
        {
            // key, when given, rewrites the key file's JSON text before insertion, as the swap
            // test does.
            ui.InsertKey("key.json", key);
            MainForm main = ui.StartMain();
            ui.LogIn(main);
            ui.On(formName, form =>
            {
                Button btnSubmit = Ui.Find<Button>(form, "btnSubmit");
                // The test waits for the button to become enabled before fill, because
                // PerformClick does nothing on a button that cannot be selected.
                ui.PumpUntil(() => btnSubmit.Enabled);
                fill?.Invoke(form);
                btnSubmit.PerformClick();
                ui.PumpUntil(() => !form.Visible);
            });
            Ui.Click(main, button);
            ui.PumpUntil(() => ui.Messages.Any(m => m.Contains("订单提交成功")));
            // Single also checks that exactly one order was stored; none or several make it throw.
            return Ui.Store(s => s.orders.Single());
        }

        [Fact]
        public void NewFormRefusesAnEmptyNameAndSubmitsANewOrder()
        {
            Ui.Run(ui =>
            {
                OrderEntity order = Submit(ui, "btnNew", "NewForm", form =>
                {
                    Ui.Find<Button>(form, "btnSubmit").PerformClick();
                    // Each expected message reads title, full-width colon, then text, and
                    // ValidateEmpty uses the field name as the title.
                    Assert.Equal("客户名称：客户名称不能为空！", ui.Messages.Last());
                    Ui.Find<ComboBox>(form, "cbCusType").SelectedValue = "02";
                    Ui.Find<TextBox>(form, "txtCusName").Text = "王五";
                    // This number fails only on its check digit. In IsIdCard the 17 digits times
                    // their weights sum to 187, and 187 % 11 = 0 picks '1' from "10X98765432", so
                    // the number ending in 1 passes.
                    Ui.Find<TextBox>(form, "txtCusZjhm").Text = "110105198511204022";
                    Ui.Find<Button>(form, "btnSubmit").PerformClick();
                    Assert.Equal("证件号码：证件号码格式不正确！", ui.Messages.Last());
                    Ui.Find<TextBox>(form, "txtCusZjhm").Text = "110105198511204021";
                    Ui.Find<TextBox>(form, "txtJbrName").Text = "李四";
                    Ui.Find<TextBox>(form, "txtJbrEmail").Text = "li@example.com";
                });
                Assert.Equal(new[] { "01", "02", "王五", "1_0", "p1", "300" }, new[] { order.ordertype, order.custype, order.cusname, order.cuszjlx, order.packageid, order.jine });
            });
        }

        private static void FillAgent(Form form)
        {
            Ui.Find<TextBox>(form, "txtJbrName").Text = "李四";
            Ui.Find<TextBox>(form, "txtJbrEmail").Text = "li@example.com";
        }

        [Fact]
        public void ACertificateNotInStatus4IsRenewedByANewApplication()
        {
            Ui.Run(ui =>
            {
                // The first stored certificate gets status "2". By the test's name, a status other
                // than 4 leads to a new application, which is order type 31.
                Ui.Store(s => s.certs[0].CertStatus = "2");
                OrderEntity order = Submit(ui, "btnDefer", "DeferApplyForm", FillAgent);
                Assert.Equal(new[] { "31", "2000000001", "DV00000001", "2048", "i01" }, new[] { order.ordertype, order.oldcetno, order.oldkeyno, order.oldkeylength, order.itemid });
            });
        }

        [Fact]
        public void AKeyToBeSwappedOpensHSFormAfterTheConfirm()
        {
            Ui.Run(ui =>
            {
                // Replacing these strings in the key file gives the key other identifiers and the
                // CSP name "DalmeVio Old CSP". The Defer button then leads to the swap
                // confirmation and to HSForm instead of DeferApplyForm.
                OrderEntity order = Submit(ui, "btnDefer", "HSForm", FillAgent, json => json.Replace("096E", "1EA8").Replace("0702", "C003").Replace("DalmeVio CSP", "DalmeVio Old CSP"));
                // First shows that the swap confirmation is the earliest message, so it comes
                // before the form opens.
                Assert.Equal("换锁确认：当前锁无法办理此业务，建议进行更换！", ui.Messages.First());
                Assert.Equal(new[] { "53", "1", "2000000001" }, new[] { order.ordertype, order.ishs, order.oldcetno });
            });
        }

        [Fact]
        public void BgSqFormTakesTheNewNameAndIdNumber()
        {
            Ui.Run(ui =>
            {
                OrderEntity order = Submit(ui, "btnBG", "BgSqForm", form =>
                {
                    FillAgent(form);
                    Ui.Find<TextBox>(form, "txtCusName").Text = "示例新科技有限公司";
                    Ui.Find<TextBox>(form, "txtCusZjhm").Text = "91110000000000001Y";
                });
                Assert.Equal(new[] { "41", "示例新科技有限公司", "91110000000000001Y", "示例科技有限公司", "电子招投标" }, new[] { order.ordertype, order.cusname, order.cuszjhm, order.oldcusname, order.oldprojectname });
                // The click hid the button; the check shows it again.
                Assert.True(Ui.Find<Button>(Application.OpenForms["MainForm"], "btnBG").Visible);
                // The old certificate's expiry, the first entry of Program.configEntity.lisCert,
                // is carried into the order as oldsealdate.
                Assert.Equal(Program.configEntity.lisCert[0].NotAfterSystemTime, order.oldsealdate);
            });
        }

        [Fact]
        public void BBCertSqFormSubmitsAReissue()
        {
            Ui.Run(ui =>
            {
                OrderEntity order = Submit(ui, "btnBF", "BBCertSqForm", FillAgent);
                Assert.Equal(new[] { "21", "b1", "100" }, new[] { order.ordertype, order.packageid, order.jine });
            });
        }
    }
}
