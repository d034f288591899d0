namespace DalmeVio.Ywbl
{
    partial class DeferForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeferForm));
            this.panPay = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label68 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.picPay = new System.Windows.Forms.PictureBox();
            this.lblYinLian = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.labLineFp = new System.Windows.Forms.Label();
            this.labHeadFp5 = new System.Windows.Forms.Label();
            this.labHeadFp4 = new System.Windows.Forms.Label();
            this.labHeadFp3 = new System.Windows.Forms.Label();
            this.labHeadFp2 = new System.Windows.Forms.Label();
            this.labHeadFp1 = new System.Windows.Forms.Label();
            this.gbFpInfo = new System.Windows.Forms.Panel();
            this.panFpInfo = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.txtGmf_dwdh = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtGmf_dwzh = new System.Windows.Forms.TextBox();
            this.txtGmf_dwyh = new System.Windows.Forms.TextBox();
            this.txtGmf_dzyx = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.txtGmf_dwdz = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.txtGmf_mc = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.txtGmf_nssbh = new System.Windows.Forms.TextBox();
            this.chkNeedFp = new System.Windows.Forms.CheckedListBox();
            this.label57 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.btnFp = new System.Windows.Forms.Button();
            this.panFp = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbYear = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtJine = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.labLineDw = new System.Windows.Forms.Label();
            this.labHeadDw5 = new System.Windows.Forms.Label();
            this.labHeadDw4 = new System.Windows.Forms.Label();
            this.labHeadDw3 = new System.Windows.Forms.Label();
            this.labHeadDw2 = new System.Windows.Forms.Label();
            this.labHeadDw1 = new System.Windows.Forms.Label();
            this.panKey = new System.Windows.Forms.Panel();
            this.btnKey = new System.Windows.Forms.Button();
            this.gbKeyInfo = new System.Windows.Forms.Panel();
            this.labKeyCertDate = new System.Windows.Forms.Label();
            this.labKeySerialNo = new System.Windows.Forms.Label();
            this.labKeyItemName = new System.Windows.Forms.Label();
            this.labKeyNo = new System.Windows.Forms.Label();
            this.txtKeyCusZjhm = new System.Windows.Forms.TextBox();
            this.txtKeyCusName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.gbJbrInfo = new System.Windows.Forms.Panel();
            this.txtJbrTel = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtJbrEmail = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtJbrZjhm = new System.Windows.Forms.TextBox();
            this.txtJbrName = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panHeadDw = new System.Windows.Forms.Panel();
            this.labHeadJbr1 = new System.Windows.Forms.Label();
            this.labHeadJbr2 = new System.Windows.Forms.Label();
            this.labHeadJbr3 = new System.Windows.Forms.Label();
            this.labHeadJbr4 = new System.Windows.Forms.Label();
            this.labHeadJbr5 = new System.Windows.Forms.Label();
            this.labLineJbr = new System.Windows.Forms.Label();
            this.panHeadGr = new System.Windows.Forms.Panel();
            this.gbJbrSfz = new System.Windows.Forms.Panel();
            this.btnJbrSfz2 = new System.Windows.Forms.PictureBox();
            this.btnJbrSfz1 = new System.Windows.Forms.PictureBox();
            this.label12 = new System.Windows.Forms.Label();
            this.pictJbrSfz1 = new System.Windows.Forms.PictureBox();
            this.pictJbrSfz2 = new System.Windows.Forms.PictureBox();
            this.btnJbr = new System.Windows.Forms.Button();
            this.panJbr = new System.Windows.Forms.Panel();
            this.labLoading = new System.Windows.Forms.Label();
            this.panLoading = new System.Windows.Forms.Panel();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.panel18 = new System.Windows.Forms.Panel();
            this.labLineQr = new System.Windows.Forms.Label();
            this.labHeadQr5 = new System.Windows.Forms.Label();
            this.labHeadQr4 = new System.Windows.Forms.Label();
            this.labHeadQr3 = new System.Windows.Forms.Label();
            this.labHeadQr2 = new System.Windows.Forms.Label();
            this.labHeadQr1 = new System.Windows.Forms.Label();
            this.panel17 = new System.Windows.Forms.Panel();
            this.labJine = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.labYear = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.labItemName = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.labPackName = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.labCusZjhm = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.labCusName = new System.Windows.Forms.Label();
            this.lab = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.btnOrder = new System.Windows.Forms.Button();
            this.panQr = new System.Windows.Forms.Panel();
            this.timerPay = new System.Windows.Forms.Timer(this.components);
            this.btnChangeTel = new System.Windows.Forms.Button();
            this.panPay.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPay)).BeginInit();
            this.panel10.SuspendLayout();
            this.gbFpInfo.SuspendLayout();
            this.panFpInfo.SuspendLayout();
            this.panFp.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panKey.SuspendLayout();
            this.gbKeyInfo.SuspendLayout();
            this.gbJbrInfo.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panHeadDw.SuspendLayout();
            this.gbJbrSfz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnJbrSfz2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnJbrSfz1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictJbrSfz1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictJbrSfz2)).BeginInit();
            this.panJbr.SuspendLayout();
            this.panLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.panel18.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panQr.SuspendLayout();
            this.SuspendLayout();
            // 
            // panPay
            // 
            this.panPay.Controls.Add(this.panel4);
            this.panPay.Controls.Add(this.panel3);
            this.panPay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panPay.Location = new System.Drawing.Point(0, 0);
            this.panPay.Name = "panPay";
            this.panPay.Size = new System.Drawing.Size(1024, 768);
            this.panPay.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Controls.Add(this.label68);
            this.panel4.Controls.Add(this.label69);
            this.panel4.Controls.Add(this.label70);
            this.panel4.Controls.Add(this.label71);
            this.panel4.Controls.Add(this.label72);
            this.panel4.Controls.Add(this.label73);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(5);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1024, 80);
            this.panel4.TabIndex = 24;
            // 
            // label68
            // 
            this.label68.BackColor = System.Drawing.Color.DodgerBlue;
            this.label68.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label68.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label68.Location = new System.Drawing.Point(715, 77);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(117, 2);
            this.label68.TabIndex = 6;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label69.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label69.Location = new System.Drawing.Point(719, 26);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(96, 28);
            this.label69.TabIndex = 4;
            this.label69.Text = "支付延期";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label70.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label70.Location = new System.Drawing.Point(559, 26);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(96, 28);
            this.label70.TabIndex = 3;
            this.label70.Text = "信息确认";
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label71.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label71.Location = new System.Drawing.Point(390, 26);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(96, 28);
            this.label71.TabIndex = 2;
            this.label71.Text = "延期信息";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label72.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label72.Location = new System.Drawing.Point(218, 26);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(117, 28);
            this.label72.TabIndex = 1;
            this.label72.Text = "经办人信息";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label73.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label73.Location = new System.Drawing.Point(50, 26);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(96, 28);
            this.label73.TabIndex = 0;
            this.label73.Text = "锁内信息";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.picPay);
            this.panel3.Controls.Add(this.lblYinLian);
            this.panel3.Location = new System.Drawing.Point(10, 90);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1004, 602);
            this.panel3.TabIndex = 25;
            // 
            // picPay
            // 
            this.picPay.Location = new System.Drawing.Point(352, 151);
            this.picPay.Name = "picPay";
            this.picPay.Size = new System.Drawing.Size(300, 300);
            this.picPay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picPay.TabIndex = 4;
            this.picPay.TabStop = false;
            // 
            // lblYinLian
            // 
            this.lblYinLian.AutoSize = true;
            this.lblYinLian.Font = new System.Drawing.Font("微软雅黑", 16F);
            this.lblYinLian.Location = new System.Drawing.Point(331, 99);
            this.lblYinLian.Name = "lblYinLian";
            this.lblYinLian.Size = new System.Drawing.Size(343, 30);
            this.lblYinLian.TabIndex = 3;
            this.lblYinLian.Text = "支持微信、支付宝、银联扫码支付";
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.White;
            this.panel10.Controls.Add(this.labLineFp);
            this.panel10.Controls.Add(this.labHeadFp5);
            this.panel10.Controls.Add(this.labHeadFp4);
            this.panel10.Controls.Add(this.labHeadFp3);
            this.panel10.Controls.Add(this.labHeadFp2);
            this.panel10.Controls.Add(this.labHeadFp1);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Margin = new System.Windows.Forms.Padding(5);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(1024, 80);
            this.panel10.TabIndex = 24;
            // 
            // labLineFp
            // 
            this.labLineFp.BackColor = System.Drawing.Color.DodgerBlue;
            this.labLineFp.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labLineFp.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labLineFp.Location = new System.Drawing.Point(380, 77);
            this.labLineFp.Name = "labLineFp";
            this.labLineFp.Size = new System.Drawing.Size(117, 2);
            this.labLineFp.TabIndex = 6;
            // 
            // labHeadFp5
            // 
            this.labHeadFp5.AutoSize = true;
            this.labHeadFp5.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHeadFp5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labHeadFp5.Location = new System.Drawing.Point(719, 26);
            this.labHeadFp5.Name = "labHeadFp5";
            this.labHeadFp5.Size = new System.Drawing.Size(96, 28);
            this.labHeadFp5.TabIndex = 4;
            this.labHeadFp5.Text = "支付延期";
            // 
            // labHeadFp4
            // 
            this.labHeadFp4.AutoSize = true;
            this.labHeadFp4.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHeadFp4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labHeadFp4.Location = new System.Drawing.Point(559, 26);
            this.labHeadFp4.Name = "labHeadFp4";
            this.labHeadFp4.Size = new System.Drawing.Size(96, 28);
            this.labHeadFp4.TabIndex = 3;
            this.labHeadFp4.Text = "信息确认";
            // 
            // labHeadFp3
            // 
            this.labHeadFp3.AutoSize = true;
            this.labHeadFp3.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHeadFp3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labHeadFp3.Location = new System.Drawing.Point(390, 26);
            this.labHeadFp3.Name = "labHeadFp3";
            this.labHeadFp3.Size = new System.Drawing.Size(96, 28);
            this.labHeadFp3.TabIndex = 2;
            this.labHeadFp3.Text = "延期信息";
            // 
            // labHeadFp2
            // 
            this.labHeadFp2.AutoSize = true;
            this.labHeadFp2.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHeadFp2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labHeadFp2.Location = new System.Drawing.Point(218, 26);
            this.labHeadFp2.Name = "labHeadFp2";
            this.labHeadFp2.Size = new System.Drawing.Size(117, 28);
            this.labHeadFp2.TabIndex = 1;
            this.labHeadFp2.Text = "经办人信息";
            // 
            // labHeadFp1
            // 
            this.labHeadFp1.AutoSize = true;
            this.labHeadFp1.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHeadFp1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labHeadFp1.Location = new System.Drawing.Point(50, 26);
            this.labHeadFp1.Name = "labHeadFp1";
            this.labHeadFp1.Size = new System.Drawing.Size(96, 28);
            this.labHeadFp1.TabIndex = 0;
            this.labHeadFp1.Text = "锁内信息";
            // 
            // gbFpInfo
            // 
            this.gbFpInfo.BackColor = System.Drawing.Color.White;
            this.gbFpInfo.Controls.Add(this.panFpInfo);
            this.gbFpInfo.Controls.Add(this.chkNeedFp);
            this.gbFpInfo.Controls.Add(this.label57);
            this.gbFpInfo.Controls.Add(this.label25);
            this.gbFpInfo.Location = new System.Drawing.Point(10, 210);
            this.gbFpInfo.Name = "gbFpInfo";
            this.gbFpInfo.Size = new System.Drawing.Size(1004, 471);
            this.gbFpInfo.TabIndex = 25;
            // 
            // panFpInfo
            // 
            this.panFpInfo.Controls.Add(this.label21);
            this.panFpInfo.Controls.Add(this.label19);
            this.panFpInfo.Controls.Add(this.label18);
            this.panFpInfo.Controls.Add(this.txtGmf_dwdh);
            this.panFpInfo.Controls.Add(this.label11);
            this.panFpInfo.Controls.Add(this.label15);
            this.panFpInfo.Controls.Add(this.txtGmf_dwzh);
            this.panFpInfo.Controls.Add(this.txtGmf_dwyh);
            this.panFpInfo.Controls.Add(this.txtGmf_dzyx);
            this.panFpInfo.Controls.Add(this.label23);
            this.panFpInfo.Controls.Add(this.label44);
            this.panFpInfo.Controls.Add(this.txtGmf_dwdz);
            this.panFpInfo.Controls.Add(this.label45);
            this.panFpInfo.Controls.Add(this.txtGmf_mc);
            this.panFpInfo.Controls.Add(this.label22);
            this.panFpInfo.Controls.Add(this.label24);
            this.panFpInfo.Controls.Add(this.txtGmf_nssbh);
            this.panFpInfo.Location = new System.Drawing.Point(82, 82);
            this.panFpInfo.Name = "panFpInfo";
            this.panFpInfo.Size = new System.Drawing.Size(809, 355);
            this.panFpInfo.TabIndex = 54;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.Red;
            this.label21.Location = new System.Drawing.Point(687, 313);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(42, 21);
            this.label21.TabIndex = 79;
            this.label21.Text = "必填";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.Red;
            this.label19.Location = new System.Drawing.Point(685, 50);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(42, 21);
            this.label19.TabIndex = 78;
            this.label19.Text = "必填";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(685, 11);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(42, 21);
            this.label18.TabIndex = 77;
            this.label18.Text = "必填";
            // 
            // txtGmf_dwdh
            // 
            this.txtGmf_dwdh.Location = new System.Drawing.Point(248, 181);
            this.txtGmf_dwdh.Name = "txtGmf_dwdh";
            this.txtGmf_dwdh.Size = new System.Drawing.Size(431, 29);
            this.txtGmf_dwdh.TabIndex = 76;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(157, 183);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(74, 21);
            this.label11.TabIndex = 75;
            this.label11.Text = "单位电话";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(157, 269);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(74, 21);
            this.label15.TabIndex = 74;
            this.label15.Text = "银行账号";
            // 
            // txtGmf_dwzh
            // 
            this.txtGmf_dwzh.Location = new System.Drawing.Point(248, 267);
            this.txtGmf_dwzh.Name = "txtGmf_dwzh";
            this.txtGmf_dwzh.Size = new System.Drawing.Size(431, 29);
            this.txtGmf_dwzh.TabIndex = 73;
            // 
            // txtGmf_dwyh
            // 
            this.txtGmf_dwyh.Location = new System.Drawing.Point(248, 224);
            this.txtGmf_dwyh.Name = "txtGmf_dwyh";
            this.txtGmf_dwyh.Size = new System.Drawing.Size(431, 29);
            this.txtGmf_dwyh.TabIndex = 72;
            // 
            // txtGmf_dzyx
            // 
            this.txtGmf_dzyx.Location = new System.Drawing.Point(248, 310);
            this.txtGmf_dzyx.Name = "txtGmf_dzyx";
            this.txtGmf_dzyx.Size = new System.Drawing.Size(431, 29);
            this.txtGmf_dzyx.TabIndex = 71;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(157, 312);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(74, 21);
            this.label23.TabIndex = 70;
            this.label23.Text = "接收邮箱";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(157, 227);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(74, 21);
            this.label44.TabIndex = 69;
            this.label44.Text = "开户银行";
            // 
            // txtGmf_dwdz
            // 
            this.txtGmf_dwdz.Location = new System.Drawing.Point(248, 83);
            this.txtGmf_dwdz.Multiline = true;
            this.txtGmf_dwdz.Name = "txtGmf_dwdz";
            this.txtGmf_dwdz.Size = new System.Drawing.Size(431, 87);
            this.txtGmf_dwdz.TabIndex = 59;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(157, 86);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(74, 21);
            this.label45.TabIndex = 58;
            this.label45.Text = "单位地址";
            // 
            // txtGmf_mc
            // 
            this.txtGmf_mc.Location = new System.Drawing.Point(248, 7);
            this.txtGmf_mc.Name = "txtGmf_mc";
            this.txtGmf_mc.Size = new System.Drawing.Size(431, 29);
            this.txtGmf_mc.TabIndex = 32;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(157, 11);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(74, 21);
            this.label22.TabIndex = 31;
            this.label22.Text = "发票抬头";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(125, 46);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(106, 21);
            this.label24.TabIndex = 37;
            this.label24.Text = "纳税人识别号";
            // 
            // txtGmf_nssbh
            // 
            this.txtGmf_nssbh.Location = new System.Drawing.Point(248, 47);
            this.txtGmf_nssbh.Name = "txtGmf_nssbh";
            this.txtGmf_nssbh.Size = new System.Drawing.Size(431, 29);
            this.txtGmf_nssbh.TabIndex = 38;
            // 
            // chkNeedFp
            // 
            this.chkNeedFp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chkNeedFp.CheckOnClick = true;
            this.chkNeedFp.ColumnWidth = 80;
            this.chkNeedFp.FormattingEnabled = true;
            this.chkNeedFp.Location = new System.Drawing.Point(332, 47);
            this.chkNeedFp.MultiColumn = true;
            this.chkNeedFp.Name = "chkNeedFp";
            this.chkNeedFp.Size = new System.Drawing.Size(429, 24);
            this.chkNeedFp.TabIndex = 53;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(235, 44);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(74, 21);
            this.label57.TabIndex = 52;
            this.label57.Text = "需要发票";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label25.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label25.Location = new System.Drawing.Point(29, 24);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(82, 24);
            this.label25.TabIndex = 7;
            this.label25.Text = "发票信息";
            // 
            // btnFp
            // 
            this.btnFp.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnFp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFp.ForeColor = System.Drawing.Color.White;
            this.btnFp.Location = new System.Drawing.Point(395, 714);
            this.btnFp.Name = "btnFp";
            this.btnFp.Size = new System.Drawing.Size(200, 36);
            this.btnFp.TabIndex = 28;
            this.btnFp.Text = "下一步";
            this.btnFp.UseVisualStyleBackColor = false;
            this.btnFp.Click += new System.EventHandler(this.btnFp_Click);
            // 
            // panFp
            // 
            this.panFp.Controls.Add(this.panel2);
            this.panFp.Controls.Add(this.btnFp);
            this.panFp.Controls.Add(this.panel10);
            this.panFp.Controls.Add(this.gbFpInfo);
            this.panFp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panFp.Location = new System.Drawing.Point(0, 0);
            this.panFp.Name = "panFp";
            this.panFp.Size = new System.Drawing.Size(1024, 768);
            this.panFp.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.cbYear);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.txtJine);
            this.panel2.Controls.Add(this.label59);
            this.panel2.Controls.Add(this.label39);
            this.panel2.Location = new System.Drawing.Point(10, 90);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1004, 110);
            this.panel2.TabIndex = 29;
            // 
            // cbYear
            // 
            this.cbYear.BackColor = System.Drawing.Color.White;
            this.cbYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbYear.DropDownWidth = 500;
            this.cbYear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbYear.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbYear.FormattingEnabled = true;
            this.cbYear.Location = new System.Drawing.Point(327, 30);
            this.cbYear.Name = "cbYear";
            this.cbYear.Size = new System.Drawing.Size(429, 29);
            this.cbYear.TabIndex = 101;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label6.Location = new System.Drawing.Point(40, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(82, 24);
            this.label6.TabIndex = 100;
            this.label6.Text = "延期信息";
            // 
            // txtJine
            // 
            this.txtJine.BackColor = System.Drawing.Color.White;
            this.txtJine.Location = new System.Drawing.Point(327, 69);
            this.txtJine.Name = "txtJine";
            this.txtJine.ReadOnly = true;
            this.txtJine.Size = new System.Drawing.Size(429, 29);
            this.txtJine.TabIndex = 97;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(235, 73);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(74, 21);
            this.label59.TabIndex = 96;
            this.label59.Text = "延期金额";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(235, 33);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(74, 21);
            this.label39.TabIndex = 98;
            this.label39.Text = "延期年限";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Controls.Add(this.labLineDw);
            this.panel6.Controls.Add(this.labHeadDw5);
            this.panel6.Controls.Add(this.labHeadDw4);
            this.panel6.Controls.Add(this.labHeadDw3);
            this.panel6.Controls.Add(this.labHeadDw2);
            this.panel6.Controls.Add(this.labHeadDw1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Margin = new System.Windows.Forms.Padding(5);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1024, 80);
            this.panel6.TabIndex = 24;
            // 
            // labLineDw
            // 
            this.labLineDw.BackColor = System.Drawing.Color.DodgerBlue;
            this.labLineDw.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labLineDw.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labLineDw.Location = new System.Drawing.Point(39, 77);
            this.labLineDw.Name = "labLineDw";
            this.labLineDw.Size = new System.Drawing.Size(117, 2);
            this.labLineDw.TabIndex = 6;
            // 
            // labHeadDw5
            // 
            this.labHeadDw5.AutoSize = true;
            this.labHeadDw5.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHeadDw5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labHeadDw5.Location = new System.Drawing.Point(719, 26);
            this.labHeadDw5.Name = "labHeadDw5";
            this.labHeadDw5.Size = new System.Drawing.Size(96, 28);
            this.labHeadDw5.TabIndex = 4;
            this.labHeadDw5.Text = "支付延期";
            // 
            // labHeadDw4
            // 
            this.labHeadDw4.AutoSize = true;
            this.labHeadDw4.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHeadDw4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labHeadDw4.Location = new System.Drawing.Point(559, 26);
            this.labHeadDw4.Name = "labHeadDw4";
            this.labHeadDw4.Size = new System.Drawing.Size(96, 28);
            this.labHeadDw4.TabIndex = 3;
            this.labHeadDw4.Text = "信息确认";
            // 
            // labHeadDw3
            // 
            this.labHeadDw3.AutoSize = true;
            this.labHeadDw3.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHeadDw3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labHeadDw3.Location = new System.Drawing.Point(390, 26);
            this.labHeadDw3.Name = "labHeadDw3";
            this.labHeadDw3.Size = new System.Drawing.Size(96, 28);
            this.labHeadDw3.TabIndex = 2;
            this.labHeadDw3.Text = "延期信息";
            // 
            // labHeadDw2
            // 
            this.labHeadDw2.AutoSize = true;
            this.labHeadDw2.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHeadDw2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labHeadDw2.Location = new System.Drawing.Point(218, 26);
            this.labHeadDw2.Name = "labHeadDw2";
            this.labHeadDw2.Size = new System.Drawing.Size(117, 28);
            this.labHeadDw2.TabIndex = 1;
            this.labHeadDw2.Text = "经办人信息";
            // 
            // labHeadDw1
            // 
            this.labHeadDw1.AutoSize = true;
            this.labHeadDw1.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHeadDw1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labHeadDw1.Location = new System.Drawing.Point(50, 26);
            this.labHeadDw1.Name = "labHeadDw1";
            this.labHeadDw1.Size = new System.Drawing.Size(96, 28);
            this.labHeadDw1.TabIndex = 0;
            this.labHeadDw1.Text = "锁内信息";
            // 
            // panKey
            // 
            this.panKey.Controls.Add(this.btnKey);
            this.panKey.Controls.Add(this.panel6);
            this.panKey.Controls.Add(this.gbKeyInfo);
            this.panKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panKey.Location = new System.Drawing.Point(0, 0);
            this.panKey.Name = "panKey";
            this.panKey.Size = new System.Drawing.Size(1024, 768);
            this.panKey.TabIndex = 0;
            // 
            // btnKey
            // 
            this.btnKey.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKey.ForeColor = System.Drawing.Color.White;
            this.btnKey.Location = new System.Drawing.Point(395, 716);
            this.btnKey.Name = "btnKey";
            this.btnKey.Size = new System.Drawing.Size(200, 36);
            this.btnKey.TabIndex = 28;
            this.btnKey.Text = "下一步";
            this.btnKey.UseVisualStyleBackColor = false;
            this.btnKey.Click += new System.EventHandler(this.btnDw_Click);
            // 
            // gbKeyInfo
            // 
            this.gbKeyInfo.BackColor = System.Drawing.Color.White;
            this.gbKeyInfo.Controls.Add(this.labKeyCertDate);
            this.gbKeyInfo.Controls.Add(this.labKeySerialNo);
            this.gbKeyInfo.Controls.Add(this.labKeyItemName);
            this.gbKeyInfo.Controls.Add(this.labKeyNo);
            this.gbKeyInfo.Controls.Add(this.txtKeyCusZjhm);
            this.gbKeyInfo.Controls.Add(this.txtKeyCusName);
            this.gbKeyInfo.Controls.Add(this.label7);
            this.gbKeyInfo.Controls.Add(this.label29);
            this.gbKeyInfo.Controls.Add(this.label36);
            this.gbKeyInfo.Controls.Add(this.label43);
            this.gbKeyInfo.Controls.Add(this.label48);
            this.gbKeyInfo.Controls.Add(this.label49);
            this.gbKeyInfo.Controls.Add(this.label52);
            this.gbKeyInfo.Controls.Add(this.label54);
            this.gbKeyInfo.Controls.Add(this.label61);
            this.gbKeyInfo.Controls.Add(this.label62);
            this.gbKeyInfo.Controls.Add(this.label63);
            this.gbKeyInfo.Controls.Add(this.label64);
            this.gbKeyInfo.Location = new System.Drawing.Point(10, 90);
            this.gbKeyInfo.Name = "gbKeyInfo";
            this.gbKeyInfo.Size = new System.Drawing.Size(1004, 610);
            this.gbKeyInfo.TabIndex = 27;
            // 
            // labKeyCertDate
            // 
            this.labKeyCertDate.AutoSize = true;
            this.labKeyCertDate.Location = new System.Drawing.Point(162, 252);
            this.labKeyCertDate.Name = "labKeyCertDate";
            this.labKeyCertDate.Size = new System.Drawing.Size(74, 21);
            this.labKeyCertDate.TabIndex = 131;
            this.labKeyCertDate.Text = "证书项目";
            // 
            // labKeySerialNo
            // 
            this.labKeySerialNo.AutoSize = true;
            this.labKeySerialNo.Location = new System.Drawing.Point(603, 191);
            this.labKeySerialNo.Name = "labKeySerialNo";
            this.labKeySerialNo.Size = new System.Drawing.Size(74, 21);
            this.labKeySerialNo.TabIndex = 130;
            this.labKeySerialNo.Text = "证书项目";
            // 
            // labKeyItemName
            // 
            this.labKeyItemName.AutoSize = true;
            this.labKeyItemName.Location = new System.Drawing.Point(164, 191);
            this.labKeyItemName.Name = "labKeyItemName";
            this.labKeyItemName.Size = new System.Drawing.Size(74, 21);
            this.labKeyItemName.TabIndex = 129;
            this.labKeyItemName.Text = "证书项目";
            // 
            // labKeyNo
            // 
            this.labKeyNo.AutoSize = true;
            this.labKeyNo.Location = new System.Drawing.Point(603, 130);
            this.labKeyNo.Name = "labKeyNo";
            this.labKeyNo.Size = new System.Drawing.Size(74, 21);
            this.labKeyNo.TabIndex = 128;
            this.labKeyNo.Text = "介质锁号";
            // 
            // txtKeyCusZjhm
            // 
            this.txtKeyCusZjhm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKeyCusZjhm.Location = new System.Drawing.Point(168, 132);
            this.txtKeyCusZjhm.Name = "txtKeyCusZjhm";
            this.txtKeyCusZjhm.Size = new System.Drawing.Size(314, 22);
            this.txtKeyCusZjhm.TabIndex = 127;
            // 
            // txtKeyCusName
            // 
            this.txtKeyCusName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKeyCusName.Location = new System.Drawing.Point(166, 68);
            this.txtKeyCusName.Name = "txtKeyCusName";
            this.txtKeyCusName.Size = new System.Drawing.Size(803, 22);
            this.txtKeyCusName.TabIndex = 126;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.label7.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label7.Location = new System.Drawing.Point(0, 360);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(1004, 1);
            this.label7.TabIndex = 125;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(43, 252);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(106, 21);
            this.label29.TabIndex = 122;
            this.label29.Text = "证书到期时间";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(75, 191);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(74, 21);
            this.label36.TabIndex = 118;
            this.label36.Text = "证书项目";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(484, 191);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(90, 21);
            this.label43.TabIndex = 116;
            this.label43.Text = "证书序列号";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(500, 130);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(74, 21);
            this.label48.TabIndex = 113;
            this.label48.Text = "介质锁号";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(75, 130);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(74, 21);
            this.label49.TabIndex = 112;
            this.label49.Text = "证件号码";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(75, 68);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(74, 21);
            this.label52.TabIndex = 110;
            this.label52.Text = "用户名称";
            // 
            // label54
            // 
            this.label54.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.label54.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label54.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label54.Location = new System.Drawing.Point(1, 290);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(1004, 1);
            this.label54.TabIndex = 108;
            // 
            // label61
            // 
            this.label61.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.label61.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label61.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label61.Location = new System.Drawing.Point(1, 230);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(1004, 1);
            this.label61.TabIndex = 107;
            // 
            // label62
            // 
            this.label62.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.label62.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label62.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label62.Location = new System.Drawing.Point(1, 170);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(1004, 1);
            this.label62.TabIndex = 106;
            // 
            // label63
            // 
            this.label63.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.label63.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label63.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label63.Location = new System.Drawing.Point(1, 110);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(1004, 1);
            this.label63.TabIndex = 105;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label64.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label64.Location = new System.Drawing.Point(30, 24);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(82, 24);
            this.label64.TabIndex = 104;
            this.label64.Text = "锁内信息";
            // 
            // gbJbrInfo
            // 
            this.gbJbrInfo.BackColor = System.Drawing.Color.White;
            this.gbJbrInfo.Controls.Add(this.btnChangeTel);
            this.gbJbrInfo.Controls.Add(this.txtJbrTel);
            this.gbJbrInfo.Controls.Add(this.label8);
            this.gbJbrInfo.Controls.Add(this.txtJbrEmail);
            this.gbJbrInfo.Controls.Add(this.label14);
            this.gbJbrInfo.Controls.Add(this.txtJbrZjhm);
            this.gbJbrInfo.Controls.Add(this.txtJbrName);
            this.gbJbrInfo.Controls.Add(this.label16);
            this.gbJbrInfo.Controls.Add(this.label26);
            this.gbJbrInfo.Controls.Add(this.label13);
            this.gbJbrInfo.Location = new System.Drawing.Point(10, 294);
            this.gbJbrInfo.Name = "gbJbrInfo";
            this.gbJbrInfo.Size = new System.Drawing.Size(1004, 247);
            this.gbJbrInfo.TabIndex = 21;
            // 
            // txtJbrTel
            // 
            this.txtJbrTel.BackColor = System.Drawing.Color.White;
            this.txtJbrTel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtJbrTel.Location = new System.Drawing.Point(304, 42);
            this.txtJbrTel.Name = "txtJbrTel";
            this.txtJbrTel.ReadOnly = true;
            this.txtJbrTel.Size = new System.Drawing.Size(429, 29);
            this.txtJbrTel.TabIndex = 58;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label8.Location = new System.Drawing.Point(213, 45);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, 21);
            this.label8.TabIndex = 57;
            this.label8.Text = "手机号码";
            // 
            // txtJbrEmail
            // 
            this.txtJbrEmail.Location = new System.Drawing.Point(304, 190);
            this.txtJbrEmail.Name = "txtJbrEmail";
            this.txtJbrEmail.Size = new System.Drawing.Size(429, 29);
            this.txtJbrEmail.TabIndex = 56;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(213, 193);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(74, 21);
            this.label14.TabIndex = 55;
            this.label14.Text = "电子邮箱";
            // 
            // txtJbrZjhm
            // 
            this.txtJbrZjhm.Location = new System.Drawing.Point(304, 139);
            this.txtJbrZjhm.Name = "txtJbrZjhm";
            this.txtJbrZjhm.Size = new System.Drawing.Size(429, 29);
            this.txtJbrZjhm.TabIndex = 54;
            // 
            // txtJbrName
            // 
            this.txtJbrName.Location = new System.Drawing.Point(304, 89);
            this.txtJbrName.Name = "txtJbrName";
            this.txtJbrName.Size = new System.Drawing.Size(429, 29);
            this.txtJbrName.TabIndex = 52;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(213, 142);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(74, 21);
            this.label16.TabIndex = 53;
            this.label16.Text = "证件号码";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(197, 92);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(90, 21);
            this.label26.TabIndex = 51;
            this.label26.Text = "经办人姓名";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label13.Location = new System.Drawing.Point(29, 24);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(100, 24);
            this.label13.TabIndex = 50;
            this.label13.Text = "经办人信息";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.panHeadDw);
            this.panel1.Controls.Add(this.panHeadGr);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 80);
            this.panel1.TabIndex = 19;
            // 
            // panHeadDw
            // 
            this.panHeadDw.Controls.Add(this.labHeadJbr1);
            this.panHeadDw.Controls.Add(this.labHeadJbr2);
            this.panHeadDw.Controls.Add(this.labHeadJbr3);
            this.panHeadDw.Controls.Add(this.labHeadJbr4);
            this.panHeadDw.Controls.Add(this.labHeadJbr5);
            this.panHeadDw.Controls.Add(this.labLineJbr);
            this.panHeadDw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panHeadDw.Location = new System.Drawing.Point(0, 0);
            this.panHeadDw.Name = "panHeadDw";
            this.panHeadDw.Size = new System.Drawing.Size(1024, 80);
            this.panHeadDw.TabIndex = 6;
            // 
            // labHeadJbr1
            // 
            this.labHeadJbr1.AutoSize = true;
            this.labHeadJbr1.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHeadJbr1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labHeadJbr1.Location = new System.Drawing.Point(50, 26);
            this.labHeadJbr1.Name = "labHeadJbr1";
            this.labHeadJbr1.Size = new System.Drawing.Size(96, 28);
            this.labHeadJbr1.TabIndex = 0;
            this.labHeadJbr1.Text = "锁内信息";
            // 
            // labHeadJbr2
            // 
            this.labHeadJbr2.AutoSize = true;
            this.labHeadJbr2.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHeadJbr2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labHeadJbr2.Location = new System.Drawing.Point(218, 26);
            this.labHeadJbr2.Name = "labHeadJbr2";
            this.labHeadJbr2.Size = new System.Drawing.Size(117, 28);
            this.labHeadJbr2.TabIndex = 1;
            this.labHeadJbr2.Text = "经办人信息";
            // 
            // labHeadJbr3
            // 
            this.labHeadJbr3.AutoSize = true;
            this.labHeadJbr3.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHeadJbr3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labHeadJbr3.Location = new System.Drawing.Point(390, 26);
            this.labHeadJbr3.Name = "labHeadJbr3";
            this.labHeadJbr3.Size = new System.Drawing.Size(96, 28);
            this.labHeadJbr3.TabIndex = 2;
            this.labHeadJbr3.Text = "延期信息";
            // 
            // labHeadJbr4
            // 
            this.labHeadJbr4.AutoSize = true;
            this.labHeadJbr4.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHeadJbr4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labHeadJbr4.Location = new System.Drawing.Point(559, 26);
            this.labHeadJbr4.Name = "labHeadJbr4";
            this.labHeadJbr4.Size = new System.Drawing.Size(96, 28);
            this.labHeadJbr4.TabIndex = 3;
            this.labHeadJbr4.Text = "信息确认";
            // 
            // labHeadJbr5
            // 
            this.labHeadJbr5.AutoSize = true;
            this.labHeadJbr5.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHeadJbr5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labHeadJbr5.Location = new System.Drawing.Point(719, 26);
            this.labHeadJbr5.Name = "labHeadJbr5";
            this.labHeadJbr5.Size = new System.Drawing.Size(96, 28);
            this.labHeadJbr5.TabIndex = 4;
            this.labHeadJbr5.Text = "支付延期";
            // 
            // labLineJbr
            // 
            this.labLineJbr.BackColor = System.Drawing.Color.DodgerBlue;
            this.labLineJbr.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labLineJbr.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labLineJbr.Location = new System.Drawing.Point(218, 78);
            this.labLineJbr.Name = "labLineJbr";
            this.labLineJbr.Size = new System.Drawing.Size(117, 2);
            this.labLineJbr.TabIndex = 5;
            // 
            // panHeadGr
            // 
            this.panHeadGr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panHeadGr.Location = new System.Drawing.Point(0, 0);
            this.panHeadGr.Name = "panHeadGr";
            this.panHeadGr.Size = new System.Drawing.Size(1024, 80);
            this.panHeadGr.TabIndex = 7;
            // 
            // gbJbrSfz
            // 
            this.gbJbrSfz.BackColor = System.Drawing.Color.White;
            this.gbJbrSfz.Controls.Add(this.btnJbrSfz2);
            this.gbJbrSfz.Controls.Add(this.btnJbrSfz1);
            this.gbJbrSfz.Controls.Add(this.label12);
            this.gbJbrSfz.Controls.Add(this.pictJbrSfz1);
            this.gbJbrSfz.Controls.Add(this.pictJbrSfz2);
            this.gbJbrSfz.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.gbJbrSfz.Location = new System.Drawing.Point(10, 90);
            this.gbJbrSfz.Name = "gbJbrSfz";
            this.gbJbrSfz.Size = new System.Drawing.Size(1004, 194);
            this.gbJbrSfz.TabIndex = 22;
            // 
            // btnJbrSfz2
            // 
            this.btnJbrSfz2.Image = global::DalmeVio.Properties.Resources.微信图片_202205100855382;
            this.btnJbrSfz2.Location = new System.Drawing.Point(587, 16);
            this.btnJbrSfz2.Name = "btnJbrSfz2";
            this.btnJbrSfz2.Size = new System.Drawing.Size(122, 28);
            this.btnJbrSfz2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnJbrSfz2.TabIndex = 49;
            this.btnJbrSfz2.TabStop = false;
            this.btnJbrSfz2.Click += new System.EventHandler(this.btnJbrSfz2_Click);
            // 
            // btnJbrSfz1
            // 
            this.btnJbrSfz1.Image = global::DalmeVio.Properties.Resources.微信图片_202205100855381;
            this.btnJbrSfz1.Location = new System.Drawing.Point(228, 16);
            this.btnJbrSfz1.Name = "btnJbrSfz1";
            this.btnJbrSfz1.Size = new System.Drawing.Size(122, 28);
            this.btnJbrSfz1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnJbrSfz1.TabIndex = 48;
            this.btnJbrSfz1.TabStop = false;
            this.btnJbrSfz1.Click += new System.EventHandler(this.btnJbrSfz1_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label12.Location = new System.Drawing.Point(29, 24);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 24);
            this.label12.TabIndex = 47;
            this.label12.Text = "经办人证件";
            // 
            // pictJbrSfz1
            // 
            this.pictJbrSfz1.Image = global::DalmeVio.Properties.Resources.icon_35;
            this.pictJbrSfz1.Location = new System.Drawing.Point(198, 58);
            this.pictJbrSfz1.Name = "pictJbrSfz1";
            this.pictJbrSfz1.Size = new System.Drawing.Size(191, 120);
            this.pictJbrSfz1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictJbrSfz1.TabIndex = 14;
            this.pictJbrSfz1.TabStop = false;
            this.pictJbrSfz1.Tag = "1";
            // 
            // pictJbrSfz2
            // 
            this.pictJbrSfz2.Image = global::DalmeVio.Properties.Resources.icon_36;
            this.pictJbrSfz2.Location = new System.Drawing.Point(553, 58);
            this.pictJbrSfz2.Name = "pictJbrSfz2";
            this.pictJbrSfz2.Size = new System.Drawing.Size(191, 120);
            this.pictJbrSfz2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictJbrSfz2.TabIndex = 15;
            this.pictJbrSfz2.TabStop = false;
            this.pictJbrSfz2.Tag = "1";
            // 
            // btnJbr
            // 
            this.btnJbr.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnJbr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJbr.ForeColor = System.Drawing.Color.White;
            this.btnJbr.Location = new System.Drawing.Point(412, 710);
            this.btnJbr.Name = "btnJbr";
            this.btnJbr.Size = new System.Drawing.Size(200, 36);
            this.btnJbr.TabIndex = 23;
            this.btnJbr.Text = "下一步";
            this.btnJbr.UseVisualStyleBackColor = false;
            this.btnJbr.Click += new System.EventHandler(this.btnJbr_Click);
            // 
            // panJbr
            // 
            this.panJbr.Controls.Add(this.btnJbr);
            this.panJbr.Controls.Add(this.gbJbrSfz);
            this.panJbr.Controls.Add(this.panel1);
            this.panJbr.Controls.Add(this.gbJbrInfo);
            this.panJbr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panJbr.Location = new System.Drawing.Point(0, 0);
            this.panJbr.Name = "panJbr";
            this.panJbr.Size = new System.Drawing.Size(1024, 768);
            this.panJbr.TabIndex = 4;
            // 
            // labLoading
            // 
            this.labLoading.Font = new System.Drawing.Font("微软雅黑", 21F);
            this.labLoading.Location = new System.Drawing.Point(25, 576);
            this.labLoading.Name = "labLoading";
            this.labLoading.Size = new System.Drawing.Size(974, 36);
            this.labLoading.TabIndex = 3;
            this.labLoading.Text = "处理中，请稍后。。。";
            this.labLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panLoading
            // 
            this.panLoading.BackColor = System.Drawing.Color.White;
            this.panLoading.Controls.Add(this.labLoading);
            this.panLoading.Controls.Add(this.picLoading);
            this.panLoading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panLoading.Location = new System.Drawing.Point(0, 0);
            this.panLoading.Name = "panLoading";
            this.panLoading.Size = new System.Drawing.Size(1024, 768);
            this.panLoading.TabIndex = 0;
            // 
            // picLoading
            // 
            this.picLoading.Image = global::DalmeVio.Properties.Resources.loading;
            this.picLoading.Location = new System.Drawing.Point(337, 156);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(350, 350);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLoading.TabIndex = 2;
            this.picLoading.TabStop = false;
            // 
            // panel18
            // 
            this.panel18.BackColor = System.Drawing.Color.White;
            this.panel18.Controls.Add(this.labLineQr);
            this.panel18.Controls.Add(this.labHeadQr5);
            this.panel18.Controls.Add(this.labHeadQr4);
            this.panel18.Controls.Add(this.labHeadQr3);
            this.panel18.Controls.Add(this.labHeadQr2);
            this.panel18.Controls.Add(this.labHeadQr1);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel18.Location = new System.Drawing.Point(0, 0);
            this.panel18.Margin = new System.Windows.Forms.Padding(5);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(1024, 80);
            this.panel18.TabIndex = 24;
            // 
            // labLineQr
            // 
            this.labLineQr.BackColor = System.Drawing.Color.DodgerBlue;
            this.labLineQr.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labLineQr.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labLineQr.Location = new System.Drawing.Point(546, 77);
            this.labLineQr.Name = "labLineQr";
            this.labLineQr.Size = new System.Drawing.Size(117, 2);
            this.labLineQr.TabIndex = 6;
            // 
            // labHeadQr5
            // 
            this.labHeadQr5.AutoSize = true;
            this.labHeadQr5.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHeadQr5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labHeadQr5.Location = new System.Drawing.Point(719, 26);
            this.labHeadQr5.Name = "labHeadQr5";
            this.labHeadQr5.Size = new System.Drawing.Size(96, 28);
            this.labHeadQr5.TabIndex = 4;
            this.labHeadQr5.Text = "支付延期";
            // 
            // labHeadQr4
            // 
            this.labHeadQr4.AutoSize = true;
            this.labHeadQr4.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHeadQr4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labHeadQr4.Location = new System.Drawing.Point(559, 26);
            this.labHeadQr4.Name = "labHeadQr4";
            this.labHeadQr4.Size = new System.Drawing.Size(96, 28);
            this.labHeadQr4.TabIndex = 3;
            this.labHeadQr4.Text = "信息确认";
            // 
            // labHeadQr3
            // 
            this.labHeadQr3.AutoSize = true;
            this.labHeadQr3.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHeadQr3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labHeadQr3.Location = new System.Drawing.Point(390, 26);
            this.labHeadQr3.Name = "labHeadQr3";
            this.labHeadQr3.Size = new System.Drawing.Size(96, 28);
            this.labHeadQr3.TabIndex = 2;
            this.labHeadQr3.Text = "延期信息";
            // 
            // labHeadQr2
            // 
            this.labHeadQr2.AutoSize = true;
            this.labHeadQr2.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHeadQr2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labHeadQr2.Location = new System.Drawing.Point(218, 26);
            this.labHeadQr2.Name = "labHeadQr2";
            this.labHeadQr2.Size = new System.Drawing.Size(117, 28);
            this.labHeadQr2.TabIndex = 1;
            this.labHeadQr2.Text = "经办人信息";
            // 
            // labHeadQr1
            // 
            this.labHeadQr1.AutoSize = true;
            this.labHeadQr1.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHeadQr1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labHeadQr1.Location = new System.Drawing.Point(50, 26);
            this.labHeadQr1.Name = "labHeadQr1";
            this.labHeadQr1.Size = new System.Drawing.Size(96, 28);
            this.labHeadQr1.TabIndex = 0;
            this.labHeadQr1.Text = "锁内信息";
            // 
            // panel17
            // 
            this.panel17.BackColor = System.Drawing.Color.White;
            this.panel17.Controls.Add(this.labJine);
            this.panel17.Controls.Add(this.label42);
            this.panel17.Controls.Add(this.labYear);
            this.panel17.Controls.Add(this.label20);
            this.panel17.Controls.Add(this.labItemName);
            this.panel17.Controls.Add(this.label34);
            this.panel17.Controls.Add(this.labPackName);
            this.panel17.Controls.Add(this.label35);
            this.panel17.Controls.Add(this.labCusZjhm);
            this.panel17.Controls.Add(this.label17);
            this.panel17.Controls.Add(this.labCusName);
            this.panel17.Controls.Add(this.lab);
            this.panel17.Controls.Add(this.label5);
            this.panel17.Controls.Add(this.label4);
            this.panel17.Controls.Add(this.label3);
            this.panel17.Controls.Add(this.label2);
            this.panel17.Controls.Add(this.label1);
            this.panel17.Controls.Add(this.label55);
            this.panel17.Location = new System.Drawing.Point(10, 90);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(1004, 602);
            this.panel17.TabIndex = 25;
            // 
            // labJine
            // 
            this.labJine.AutoSize = true;
            this.labJine.Location = new System.Drawing.Point(585, 317);
            this.labJine.Name = "labJine";
            this.labJine.Size = new System.Drawing.Size(42, 21);
            this.labJine.TabIndex = 103;
            this.labJine.Text = "金额";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(500, 317);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(74, 21);
            this.label42.TabIndex = 101;
            this.label42.Text = "延期金额";
            // 
            // labYear
            // 
            this.labYear.AutoSize = true;
            this.labYear.Location = new System.Drawing.Point(164, 309);
            this.labYear.Name = "labYear";
            this.labYear.Size = new System.Drawing.Size(74, 21);
            this.labYear.TabIndex = 98;
            this.labYear.Text = "办理年限";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(74, 309);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(74, 21);
            this.label20.TabIndex = 96;
            this.label20.Text = "延期年限";
            // 
            // labItemName
            // 
            this.labItemName.AutoSize = true;
            this.labItemName.Location = new System.Drawing.Point(164, 249);
            this.labItemName.Name = "labItemName";
            this.labItemName.Size = new System.Drawing.Size(74, 21);
            this.labItemName.TabIndex = 94;
            this.labItemName.Text = "证书项目";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(74, 249);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(74, 21);
            this.label34.TabIndex = 92;
            this.label34.Text = "证书项目";
            // 
            // labPackName
            // 
            this.labPackName.AutoSize = true;
            this.labPackName.Location = new System.Drawing.Point(164, 188);
            this.labPackName.Name = "labPackName";
            this.labPackName.Size = new System.Drawing.Size(74, 21);
            this.labPackName.TabIndex = 91;
            this.labPackName.Text = "办理产品";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(74, 188);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(74, 21);
            this.label35.TabIndex = 90;
            this.label35.Text = "办理产品";
            // 
            // labCusZjhm
            // 
            this.labCusZjhm.AutoSize = true;
            this.labCusZjhm.Location = new System.Drawing.Point(164, 130);
            this.labCusZjhm.Name = "labCusZjhm";
            this.labCusZjhm.Size = new System.Drawing.Size(74, 21);
            this.labCusZjhm.TabIndex = 89;
            this.labCusZjhm.Text = "证件号码";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(71, 130);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(74, 21);
            this.label17.TabIndex = 86;
            this.label17.Text = "证件号码";
            // 
            // labCusName
            // 
            this.labCusName.AutoSize = true;
            this.labCusName.Location = new System.Drawing.Point(164, 68);
            this.labCusName.Name = "labCusName";
            this.labCusName.Size = new System.Drawing.Size(74, 21);
            this.labCusName.TabIndex = 82;
            this.labCusName.Text = "用户名称";
            // 
            // lab
            // 
            this.lab.AutoSize = true;
            this.lab.Location = new System.Drawing.Point(74, 68);
            this.lab.Name = "lab";
            this.lab.Size = new System.Drawing.Size(74, 21);
            this.lab.TabIndex = 81;
            this.lab.Text = "用户名称";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.label5.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label5.Location = new System.Drawing.Point(8, 350);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(1004, 1);
            this.label5.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.label4.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label4.Location = new System.Drawing.Point(0, 290);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(1004, 1);
            this.label4.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.label3.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label3.Location = new System.Drawing.Point(0, 230);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(1004, 1);
            this.label3.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.label2.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label2.Location = new System.Drawing.Point(0, 170);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(1004, 1);
            this.label2.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.label1.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label1.Location = new System.Drawing.Point(0, 110);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1004, 1);
            this.label1.TabIndex = 7;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label55.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label55.Location = new System.Drawing.Point(29, 24);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(82, 24);
            this.label55.TabIndex = 7;
            this.label55.Text = "信息确认";
            // 
            // btnOrder
            // 
            this.btnOrder.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOrder.ForeColor = System.Drawing.Color.White;
            this.btnOrder.Location = new System.Drawing.Point(395, 710);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new System.Drawing.Size(200, 36);
            this.btnOrder.TabIndex = 28;
            this.btnOrder.Text = "下一步";
            this.btnOrder.UseVisualStyleBackColor = false;
            this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
            // 
            // panQr
            // 
            this.panQr.Controls.Add(this.btnOrder);
            this.panQr.Controls.Add(this.panel17);
            this.panQr.Controls.Add(this.panel18);
            this.panQr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panQr.Location = new System.Drawing.Point(0, 0);
            this.panQr.Name = "panQr";
            this.panQr.Size = new System.Drawing.Size(1024, 768);
            this.panQr.TabIndex = 0;
            // 
            // timerPay
            // 
            this.timerPay.Interval = 1000;
            this.timerPay.Tick += new System.EventHandler(this.timerPay_Tick);
            // 
            // btnChangeTel
            // 
            this.btnChangeTel.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnChangeTel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeTel.ForeColor = System.Drawing.Color.White;
            this.btnChangeTel.Location = new System.Drawing.Point(739, 37);
            this.btnChangeTel.Name = "btnChangeTel";
            this.btnChangeTel.Size = new System.Drawing.Size(152, 36);
            this.btnChangeTel.TabIndex = 60;
            this.btnChangeTel.Text = "更换手机号";
            this.btnChangeTel.UseVisualStyleBackColor = false;
            this.btnChangeTel.Click += new System.EventHandler(this.btnChangeTel_Click);
            // 
            // DeferForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.panJbr);
            this.Controls.Add(this.panFp);
            this.Controls.Add(this.panQr);
            this.Controls.Add(this.panPay);
            this.Controls.Add(this.panLoading);
            this.Controls.Add(this.panKey);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeferForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CA延期";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeferForm_FormClosing);
            this.Load += new System.EventHandler(this.DeferForm_Load);
            this.Shown += new System.EventHandler(this.DeferForm_Shown);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.DeferForm_Layout);
            this.panPay.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPay)).EndInit();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.gbFpInfo.ResumeLayout(false);
            this.gbFpInfo.PerformLayout();
            this.panFpInfo.ResumeLayout(false);
            this.panFpInfo.PerformLayout();
            this.panFp.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panKey.ResumeLayout(false);
            this.gbKeyInfo.ResumeLayout(false);
            this.gbKeyInfo.PerformLayout();
            this.gbJbrInfo.ResumeLayout(false);
            this.gbJbrInfo.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panHeadDw.ResumeLayout(false);
            this.panHeadDw.PerformLayout();
            this.gbJbrSfz.ResumeLayout(false);
            this.gbJbrSfz.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnJbrSfz2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnJbrSfz1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictJbrSfz1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictJbrSfz2)).EndInit();
            this.panJbr.ResumeLayout(false);
            this.panLoading.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.panQr.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panPay;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label labLineFp;
        private System.Windows.Forms.Label labHeadFp5;
        private System.Windows.Forms.Label labHeadFp4;
        private System.Windows.Forms.Label labHeadFp3;
        private System.Windows.Forms.Label labHeadFp2;
        private System.Windows.Forms.Label labHeadFp1;
        private System.Windows.Forms.Panel gbFpInfo;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Button btnFp;
        private System.Windows.Forms.Panel panFp;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label labLineDw;
        private System.Windows.Forms.Label labHeadDw5;
        private System.Windows.Forms.Label labHeadDw4;
        private System.Windows.Forms.Label labHeadDw3;
        private System.Windows.Forms.Label labHeadDw2;
        private System.Windows.Forms.Label labHeadDw1;
        private System.Windows.Forms.Panel panKey;
        private System.Windows.Forms.Panel gbJbrInfo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labLineJbr;
        private System.Windows.Forms.Label labHeadJbr5;
        private System.Windows.Forms.Label labHeadJbr4;
        private System.Windows.Forms.Label labHeadJbr3;
        private System.Windows.Forms.Label labHeadJbr2;
        private System.Windows.Forms.Label labHeadJbr1;
        private System.Windows.Forms.Panel gbJbrSfz;
        private System.Windows.Forms.Button btnJbr;
        private System.Windows.Forms.Panel panJbr;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Label labLoading;
        private System.Windows.Forms.Panel panLoading;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Label labLineQr;
        private System.Windows.Forms.Label labHeadQr5;
        private System.Windows.Forms.Label labHeadQr4;
        private System.Windows.Forms.Label labHeadQr3;
        private System.Windows.Forms.Label labHeadQr2;
        private System.Windows.Forms.Label labHeadQr1;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Button btnOrder;
        private System.Windows.Forms.Panel panQr;
        private System.Windows.Forms.PictureBox pictJbrSfz1;
        private System.Windows.Forms.PictureBox pictJbrSfz2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.PictureBox btnJbrSfz1;
        private System.Windows.Forms.PictureBox btnJbrSfz2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtJbrEmail;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtJbrZjhm;
        private System.Windows.Forms.TextBox txtJbrName;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Panel panFpInfo;
        private System.Windows.Forms.TextBox txtGmf_mc;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtGmf_nssbh;
        private System.Windows.Forms.CheckedListBox chkNeedFp;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Panel panHeadDw;
        private System.Windows.Forms.Panel panHeadGr;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labCusName;
        private System.Windows.Forms.Label lab;
        private System.Windows.Forms.Label labCusZjhm;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label labPackName;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label labItemName;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label labYear;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label labJine;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Button btnKey;
        private System.Windows.Forms.Panel gbKeyInfo;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label labKeyItemName;
        private System.Windows.Forms.Label labKeyNo;
        private System.Windows.Forms.TextBox txtKeyCusZjhm;
        private System.Windows.Forms.TextBox txtKeyCusName;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label labKeyCertDate;
        private System.Windows.Forms.Label labKeySerialNo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.PictureBox picPay;
        private System.Windows.Forms.Label lblYinLian;
        private System.Windows.Forms.Timer timerPay;
        private System.Windows.Forms.TextBox txtJbrTel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtJine;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox txtGmf_dwdz;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox txtGmf_dwdh;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtGmf_dwzh;
        private System.Windows.Forms.TextBox txtGmf_dwyh;
        private System.Windows.Forms.TextBox txtGmf_dzyx;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cbYear;
        private System.Windows.Forms.Button btnChangeTel;
    }
}
