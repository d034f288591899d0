namespace DalmeVio.Ywbl
{
    partial class JxblForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JxblForm));
            this.panLoading = new System.Windows.Forms.Panel();
            this.labLoading = new System.Windows.Forms.Label();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.panPass = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panKeySeal = new System.Windows.Forms.Panel();
            this.labSealName3 = new System.Windows.Forms.Label();
            this.labSeal103 = new System.Windows.Forms.Label();
            this.labSealName2 = new System.Windows.Forms.Label();
            this.labSealName1 = new System.Windows.Forms.Label();
            this.labSeal102 = new System.Windows.Forms.Label();
            this.picSeal103 = new System.Windows.Forms.PictureBox();
            this.picSeal102 = new System.Windows.Forms.PictureBox();
            this.labSeal101 = new System.Windows.Forms.Label();
            this.picSeal101 = new System.Windows.Forms.PictureBox();
            this.btnPass = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPass = new System.Windows.Forms.TextBox();
            this.panLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.panPass.SuspendLayout();
            this.panKeySeal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSeal103)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSeal102)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSeal101)).BeginInit();
            this.SuspendLayout();
            // 
            // panLoading
            // 
            this.panLoading.BackColor = System.Drawing.Color.White;
            this.panLoading.Controls.Add(this.labLoading);
            this.panLoading.Controls.Add(this.picLoading);
            this.panLoading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panLoading.Location = new System.Drawing.Point(0, 0);
            this.panLoading.Name = "panLoading";
            this.panLoading.Size = new System.Drawing.Size(679, 419);
            this.panLoading.TabIndex = 1;
            // 
            // labLoading
            // 
            this.labLoading.Font = new System.Drawing.Font("微软雅黑", 21F);
            this.labLoading.Location = new System.Drawing.Point(96, 312);
            this.labLoading.Name = "labLoading";
            this.labLoading.Size = new System.Drawing.Size(486, 36);
            this.labLoading.TabIndex = 3;
            this.labLoading.Text = "处理中，请稍后。。。";
            this.labLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picLoading
            // 
            this.picLoading.Image = global::DalmeVio.Properties.Resources.loading;
            this.picLoading.Location = new System.Drawing.Point(214, 34);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(250, 250);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLoading.TabIndex = 2;
            this.picLoading.TabStop = false;
            // 
            // panPass
            // 
            this.panPass.BackColor = System.Drawing.Color.White;
            this.panPass.Controls.Add(this.label2);
            this.panPass.Controls.Add(this.panKeySeal);
            this.panPass.Controls.Add(this.btnPass);
            this.panPass.Controls.Add(this.label1);
            this.panPass.Controls.Add(this.txtPass);
            this.panPass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panPass.Location = new System.Drawing.Point(0, 0);
            this.panPass.Name = "panPass";
            this.panPass.Size = new System.Drawing.Size(679, 419);
            this.panPass.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(186, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(302, 21);
            this.label2.TabIndex = 127;
            this.label2.Text = "请联系客服操作，客服QQ：4001234567";
            // 
            // panKeySeal
            // 
            this.panKeySeal.Controls.Add(this.labSealName3);
            this.panKeySeal.Controls.Add(this.labSeal103);
            this.panKeySeal.Controls.Add(this.labSealName2);
            this.panKeySeal.Controls.Add(this.labSealName1);
            this.panKeySeal.Controls.Add(this.labSeal102);
            this.panKeySeal.Controls.Add(this.picSeal103);
            this.panKeySeal.Controls.Add(this.picSeal102);
            this.panKeySeal.Controls.Add(this.labSeal101);
            this.panKeySeal.Controls.Add(this.picSeal101);
            this.panKeySeal.Location = new System.Drawing.Point(10, 117);
            this.panKeySeal.Name = "panKeySeal";
            this.panKeySeal.Size = new System.Drawing.Size(651, 268);
            this.panKeySeal.TabIndex = 126;
            this.panKeySeal.Visible = false;
            // 
            // labSealName3
            // 
            this.labSealName3.AutoSize = true;
            this.labSealName3.Location = new System.Drawing.Point(461, 27);
            this.labSealName3.Name = "labSealName3";
            this.labSealName3.Size = new System.Drawing.Size(122, 21);
            this.labSealName3.TabIndex = 154;
            this.labSealName3.Text = "法定代表人签名";
            // 
            // labSeal103
            // 
            this.labSeal103.AutoSize = true;
            this.labSeal103.Location = new System.Drawing.Point(593, 27);
            this.labSeal103.Name = "labSeal103";
            this.labSeal103.Size = new System.Drawing.Size(19, 21);
            this.labSeal103.TabIndex = 157;
            this.labSeal103.Text = "3";
            this.labSeal103.Visible = false;
            // 
            // labSealName2
            // 
            this.labSealName2.AutoSize = true;
            this.labSealName2.Location = new System.Drawing.Point(253, 27);
            this.labSealName2.Name = "labSealName2";
            this.labSealName2.Size = new System.Drawing.Size(122, 21);
            this.labSealName2.TabIndex = 153;
            this.labSealName2.Text = "法定代表人印鉴";
            // 
            // labSealName1
            // 
            this.labSealName1.AutoSize = true;
            this.labSealName1.Location = new System.Drawing.Point(45, 27);
            this.labSealName1.Name = "labSealName1";
            this.labSealName1.Size = new System.Drawing.Size(122, 21);
            this.labSealName1.TabIndex = 152;
            this.labSealName1.Text = "法定代表人公章";
            // 
            // labSeal102
            // 
            this.labSeal102.AutoSize = true;
            this.labSeal102.Location = new System.Drawing.Point(385, 27);
            this.labSeal102.Name = "labSeal102";
            this.labSeal102.Size = new System.Drawing.Size(19, 21);
            this.labSeal102.TabIndex = 156;
            this.labSeal102.Text = "2";
            this.labSeal102.Visible = false;
            // 
            // picSeal103
            // 
            this.picSeal103.Location = new System.Drawing.Point(432, 71);
            this.picSeal103.Name = "picSeal103";
            this.picSeal103.Size = new System.Drawing.Size(180, 180);
            this.picSeal103.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picSeal103.TabIndex = 151;
            this.picSeal103.TabStop = false;
            // 
            // picSeal102
            // 
            this.picSeal102.Location = new System.Drawing.Point(224, 73);
            this.picSeal102.Name = "picSeal102";
            this.picSeal102.Size = new System.Drawing.Size(180, 180);
            this.picSeal102.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picSeal102.TabIndex = 150;
            this.picSeal102.TabStop = false;
            // 
            // labSeal101
            // 
            this.labSeal101.AutoSize = true;
            this.labSeal101.Location = new System.Drawing.Point(195, 27);
            this.labSeal101.Name = "labSeal101";
            this.labSeal101.Size = new System.Drawing.Size(19, 21);
            this.labSeal101.TabIndex = 155;
            this.labSeal101.Text = "1";
            this.labSeal101.Visible = false;
            // 
            // picSeal101
            // 
            this.picSeal101.Location = new System.Drawing.Point(16, 71);
            this.picSeal101.Name = "picSeal101";
            this.picSeal101.Size = new System.Drawing.Size(180, 180);
            this.picSeal101.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picSeal101.TabIndex = 149;
            this.picSeal101.TabStop = false;
            // 
            // btnPass
            // 
            this.btnPass.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnPass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPass.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnPass.ForeColor = System.Drawing.Color.White;
            this.btnPass.Location = new System.Drawing.Point(486, 65);
            this.btnPass.Name = "btnPass";
            this.btnPass.Size = new System.Drawing.Size(94, 31);
            this.btnPass.TabIndex = 2;
            this.btnPass.Text = "确认";
            this.btnPass.UseVisualStyleBackColor = false;
            this.btnPass.Click += new System.EventHandler(this.btnPass_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(98, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 21);
            this.label1.TabIndex = 1;
            this.label1.Text = "客服操作密码：";
            // 
            // txtPass
            // 
            this.txtPass.Location = new System.Drawing.Point(226, 66);
            this.txtPass.Name = "txtPass";
            this.txtPass.PasswordChar = '*';
            this.txtPass.Size = new System.Drawing.Size(250, 29);
            this.txtPass.TabIndex = 0;
            // 
            // JxblForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(679, 419);
            this.Controls.Add(this.panPass);
            this.Controls.Add(this.panLoading);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.Name = "JxblForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "继续办理";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.JxblForm_FormClosing);
            this.Shown += new System.EventHandler(this.JxblForm_Shown);
            this.panLoading.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.panPass.ResumeLayout(false);
            this.panPass.PerformLayout();
            this.panKeySeal.ResumeLayout(false);
            this.panKeySeal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSeal103)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSeal102)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSeal101)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panLoading;
        private System.Windows.Forms.Label labLoading;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Panel panPass;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPass;
        private System.Windows.Forms.Button btnPass;
        private System.Windows.Forms.Panel panKeySeal;
        private System.Windows.Forms.Label labSeal103;
        private System.Windows.Forms.Label labSeal102;
        private System.Windows.Forms.Label labSeal101;
        private System.Windows.Forms.Label labSealName3;
        private System.Windows.Forms.Label labSealName2;
        private System.Windows.Forms.Label labSealName1;
        private System.Windows.Forms.PictureBox picSeal103;
        private System.Windows.Forms.PictureBox picSeal102;
        private System.Windows.Forms.PictureBox picSeal101;
        private System.Windows.Forms.Label label2;
    }
}
