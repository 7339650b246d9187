namespace GALROLOR
{
    partial class UserUpdate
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

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.UserName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.UserPwd = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.DelData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.ModifyCfg = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.SaveBtn = new DevComponents.DotNetBar.ButtonX();
            this.CancelBtn = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            //
            //labelX1
            //
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX1.ForeColor = System.Drawing.Color.Black;
            this.labelX1.Location = new System.Drawing.Point(25, 22);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(130, 30);
            this.labelX1.TabIndex = 10;
            this.labelX1.Text = "Username:";
            //
            //labelX2
            //
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX2.ForeColor = System.Drawing.Color.Black;
            this.labelX2.Location = new System.Drawing.Point(25, 62);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(130, 30);
            this.labelX2.TabIndex = 11;
            this.labelX2.Text = "New password:";
            //
            //UserName
            //
            this.UserName.Border.Class = "TextBoxBorder";
            this.UserName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.UserName.Location = new System.Drawing.Point(160, 24);
            this.UserName.Name = "UserName";
            this.UserName.ReadOnly = true;
            this.UserName.Size = new System.Drawing.Size(160, 26);
            this.UserName.TabIndex = 0;
            //
            //UserPwd
            //
            this.UserPwd.Border.Class = "TextBoxBorder";
            this.UserPwd.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.UserPwd.Location = new System.Drawing.Point(160, 64);
            this.UserPwd.Name = "UserPwd";
            this.UserPwd.PasswordChar = '*';
            this.UserPwd.Size = new System.Drawing.Size(160, 26);
            this.UserPwd.TabIndex = 1;
            //
            //DelData
            //
            this.DelData.BackColor = System.Drawing.Color.Transparent;
            this.DelData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DelData.Font = new System.Drawing.Font("宋体", 10F);
            this.DelData.Location = new System.Drawing.Point(40, 104);
            this.DelData.Name = "DelData";
            this.DelData.Size = new System.Drawing.Size(130, 29);
            this.DelData.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.DelData.TabIndex = 2;
            this.DelData.Text = "Delete data";
            //
            //ModifyCfg
            //
            this.ModifyCfg.BackColor = System.Drawing.Color.Transparent;
            this.ModifyCfg.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ModifyCfg.Font = new System.Drawing.Font("宋体", 10F);
            this.ModifyCfg.Location = new System.Drawing.Point(180, 104);
            this.ModifyCfg.Name = "ModifyCfg";
            this.ModifyCfg.Size = new System.Drawing.Size(170, 29);
            this.ModifyCfg.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ModifyCfg.TabIndex = 3;
            this.ModifyCfg.Text = "Edit configuration";
            //
            //SaveBtn
            //
            this.SaveBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.SaveBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.SaveBtn.Location = new System.Drawing.Point(70, 150);
            this.SaveBtn.Name = "SaveBtn";
            this.SaveBtn.Size = new System.Drawing.Size(100, 29);
            this.SaveBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.SaveBtn.TabIndex = 4;
            this.SaveBtn.Text = "Save";
            this.SaveBtn.Click += new System.EventHandler(this.SaveBtn_Click);
            //
            //CancelBtn
            //
            this.CancelBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.CancelBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.CancelBtn.Location = new System.Drawing.Point(210, 150);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(100, 29);
            this.CancelBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CancelBtn.TabIndex = 5;
            this.CancelBtn.Text = "Cancel";
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            //
            // UserUpdate
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(380, 195);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.SaveBtn);
            this.Controls.Add(this.ModifyCfg);
            this.Controls.Add(this.DelData);
            this.Controls.Add(this.UserPwd);
            this.Controls.Add(this.UserName);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Modify user";
            this.ResumeLayout(false);
        }

        #endregion

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        public DevComponents.DotNetBar.Controls.TextBoxX UserName;
        private DevComponents.DotNetBar.Controls.TextBoxX UserPwd;
        public DevComponents.DotNetBar.Controls.CheckBoxX DelData;
        public DevComponents.DotNetBar.Controls.CheckBoxX ModifyCfg;
        private DevComponents.DotNetBar.ButtonX SaveBtn;
        private DevComponents.DotNetBar.ButtonX CancelBtn;
    }
}
