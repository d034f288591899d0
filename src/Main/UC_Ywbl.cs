/*
 * Shows either a phone login panel or the user's order list, choosing by whether
 * Program.configEntity holds an access token and how many hours have passed since its TokenTime. A
 * successful login writes the token, time and user into that shared configEntity, caches them
 * through CacheApi, and calls ShowView again, which then switches to the list. GetDBList fills
 * lvOrder from OrderApi and keeps each OrderEntity in its row's Tag. The continue button reads
 * that Tag, checks the status, opens JxblForm for the order id, and reloads the list only when the
 * dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DalmeVio.Ywbl;
using GarvedexApi;
using GarvedexEntity;
using GarvedexUtilities.Common;
using GarvedexUtilities.Form;

namespace DalmeVio.Main
{
    /// <summary>
    /// The business view: the phone login while there is no live session, then the user's
    /// orders, where a paid, unfinished one is continued in JxblForm.
    /// </summary>
    public class UC_Ywbl : UserControl
    {
        /// <summary>
        /// Order type codes to display names. A code that is not in the table is shown as it is,
        /// through CodeName.
        /// </summary>
        private static readonly Dictionary<string, string> typeNames = new Dictionary<string, string>
        { { "01", "CA新办" }, { "03", "CA延期" }, { "31", "CA延期（重新申请）" }, { "41", "CA变更" }, { "21", "CA补发" }, { "05", "CA换锁" }, { "53", "CA换锁（延期）" } };
        /// <summary>
        /// Status codes to display names. btnJxbl_Click also uses this table to name the status in
        /// its refusal message.
        /// </summary>
        private static readonly Dictionary<string, string> statusNames = new Dictionary<string, string>
        { { "2", "待支付" }, { "4", "已支付" }, { "5", "办理中" }, { "7", "部分完成" }, { "10", "已完成" } };

        /// <summary>
        /// Both panels fill the control. ShowView decides which one is visible by bringing it to
        /// the front, not by setting Visible.
        /// </summary>
        private Panel panLogin = new Panel { Name = "panLogin", Dock = DockStyle.Fill };
        private Panel panList = new Panel { Name = "panList", Dock = DockStyle.Fill };
        private TextBox txtPhone = new TextBox { Name = "txtPhone", Location = new Point(330, 80), Width = 220 };
        private Button btnLogin = new Button { Name = "btnLogin", Text = "登录", Location = new Point(570, 78), Size = new Size(90, 32) };
        private Label labUser = new Label { Name = "labUser", Location = new Point(20, 12), AutoSize = true };
        private ListView lvOrder = new ListView { Name = "lvOrder", View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, Location = new Point(20, 45), Size = new Size(860, 360) };
        private Button btnJxbl = new Button { Name = "btnJxbl", Text = "继续办理", Location = new Point(760, 6), Size = new Size(120, 34) };

        public UC_Ywbl()
        {
            BackColor = Color.White;
            panLogin.Controls.Add(new Label { Text = "手机号：", Location = new Point(240, 83), AutoSize = true });
            panLogin.Controls.Add(txtPhone);
            panLogin.Controls.Add(btnLogin);
            // The five columns follow the order of the subitems built in GetDBList, so a change to
            // one needs the same change in the other.
            foreach (string column in new[] { "业务类型", "客户名称", "金额", "状态", "下单时间" })
            {
                // The order time column is 220 wide; the other four are 150.
                lvOrder.Columns.Add(column, column == "下单时间" ? 220 : 150);
            }
            panList.Controls.Add(labUser);
            panList.Controls.Add(btnJxbl);
            panList.Controls.Add(lvOrder);
            Controls.Add(panList);
            Controls.Add(panLogin);
            btnLogin.Click += btnLogin_Click;
            btnJxbl.Click += btnJxbl_Click;
        }

        /// <summary>A session is live with a token fewer than 6 hours old, as UC_Btn counts it.</summary>
        public void ShowView()
        {
            // Counts the hours, as DateHelper counts them, between the saved TokenTime and now.
            long tokenHours = DateHelper.GetIntervalOf2DateTime(Program.configEntity.TokenTime, DateTime.Now, "h");
            // Both conditions must hold. For example, an interval of 5 shows the list, while 6 or
            // more, or an empty token, shows the login.
            if (!string.IsNullOrEmpty(Program.configEntity.Access_Token) && tokenHours < 6)
            {
                labUser.Text = "当前用户：" + Program.configEntity.userEntity.Phonenumber;
                panList.BringToFront();
                // The orders are fetched again each time a live session is found, including right
                // after a login.
                GetDBList();
            }
            else
            {
                panLogin.BringToFront();
                txtPhone.Focus();
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Nothing is sent while the phone box fails the empty check.
            if (!FormHelper.ValidateEmpty(txtPhone, "手机号"))
            {
                return;
            }
            RetEntity<UserEntity> retUser = UserApi.Login(txtPhone.Text.Trim());
            // Any code other than "200" shows the service message and leaves the stored session
            // unchanged.
            if (retUser.code != "200")
            {
                FormHelper.ShowWarning(retUser.msg, "登录");
                return;
            }
            Program.configEntity.Access_Token = retUser.data.Token;
            // Setting the time to now restarts the 6-hour window that ShowView checks. UserID is
            // the value GetDBList sends with the token.
            Program.configEntity.TokenTime = DateTime.Now;
            Program.configEntity.UserID = retUser.data.UserId;
            Program.configEntity.userEntity = retUser.data;
            // Program.LoadConfig reads these four session fields back from this cache at the next
            // start.
            CacheApi.SetUserCache(Program.configEntity);
            // ShowView now finds a fresh token, so it switches to the order list.
            ShowView();
        }

        /// <summary>Lists the user's orders, newest first.</summary>
        public void GetDBList()
        {
            RetEntity<List<OrderEntity>> retList = OrderApi.GetOrderList(Program.configEntity.UserID, Program.configEntity.Access_Token);
            // Clear comes after this check, so on failure the previous rows stay in the list.
            if (retList.code != "200")
            {
                FormHelper.ShowWarning(retList.msg, "订单获取");
                return;
            }
            lvOrder.Items.Clear();
            foreach (OrderEntity order in retList.data)
            {
                // The cells follow the column order. Type and status are shown through CodeName,
                // while the other cells show the raw order values.
                ListViewItem item = new ListViewItem(new[] { CodeName(typeNames, order.ordertype), order.cusname, order.jine, CodeName(statusNames, order.status), order.createTime });
                // btnJxbl_Click reads the order back from this Tag.
                item.Tag = order;
                lvOrder.Items.Add(item);
            }
        }

        private static string CodeName(Dictionary<string, string> names, string code)
        {
            string name;
            // A null code is looked up as "" and then returned as null. For example, "03" gives
            // "CA延期", while an unknown "99" gives "99".
            return names.TryGetValue(code ?? "", out name) ? name : code;
        }

        /// <summary>Only a paid order that is not finished ("4", "5" or "7") is continued.</summary>
        private void btnJxbl_Click(object sender, EventArgs e)
        {
            // MultiSelect is false, so index 0 is the only possible selection.
            if (lvOrder.SelectedItems.Count == 0)
            {
                FormHelper.ShowWarning("请选择要继续办理的订单！", "继续办理");
                return;
            }
            OrderEntity order = (OrderEntity)lvOrder.SelectedItems[0].Tag;
            // Only "4" 已支付, "5" 办理中 and "7" 部分完成 pass. For example, "2" 待支付 and "10" 已完成 are
            // refused.
            if (order.status != "4" && order.status != "5" && order.status != "7")
            {
                FormHelper.ShowWarning("当前订单" + CodeName(statusNames, order.status) + "，不能继续办理！", "继续办理");
                return;
            }
            // The list is reloaded only when JxblForm closes with OK. Otherwise the rows stay as
            // they were.
            if (new JxblForm(order.orderid).ShowDialog() == DialogResult.OK)
            {
                GetDBList();
            }
        }
    }
}
