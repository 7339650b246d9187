using System;
using System.Windows.Forms;

namespace GALROLOR
{
    public partial class LoginPanel : DevComponents.DotNetBar.Office2007Form
    {
        private DevComponents.DotNetBar.Controls.TextBoxX UsrName;
        private DevComponents.DotNetBar.Controls.TextBoxX UsrPassword;
        private DevComponents.DotNetBar.ButtonX LoginBtn;
        private DevComponents.DotNetBar.ButtonX LoginCancel;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginPanel));
            this.UsrName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.UsrPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.LoginBtn = new DevComponents.DotNetBar.ButtonX();
            this.LoginCancel = new DevComponents.DotNetBar.ButtonX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            //
            //UsrName
            //
            this.UsrName.Border.Class = "TextBoxBorder";
            this.UsrName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.UsrName.Location = new System.Drawing.Point(221, 35);
            this.UsrName.Margin = new System.Windows.Forms.Padding(4);
            this.UsrName.Name = "UsrName";
            this.UsrName.Size = new System.Drawing.Size(139, 26);
            this.UsrName.TabIndex = 8;
            //
            //UsrPassword
            //
            this.UsrPassword.Border.Class = "TextBoxBorder";
            this.UsrPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.UsrPassword.Location = new System.Drawing.Point(221, 74);
            this.UsrPassword.Margin = new System.Windows.Forms.Padding(4);
            this.UsrPassword.Name = "UsrPassword";
            this.UsrPassword.PasswordChar = '*';
            this.UsrPassword.Size = new System.Drawing.Size(139, 26);
            this.UsrPassword.TabIndex = 1;
            //
            //LoginBtn
            //
            this.LoginBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.LoginBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.LoginBtn.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LoginBtn.Location = new System.Drawing.Point(131, 123);
            this.LoginBtn.Margin = new System.Windows.Forms.Padding(4); 
            this.LoginBtn.Name = "LoginBtn";
            this.LoginBtn.Size = new System.Drawing.Size(89, 32);
            this.LoginBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.LoginBtn.TabIndex = 2;
            this.LoginBtn.Text = "Login";
            this.LoginBtn.Click += new System.EventHandler(this.LoginBtn_Click);
            //
            //LoginCancel
            //
            this.LoginCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.LoginCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.LoginCancel.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LoginCancel.Location = new System.Drawing.Point(258, 123);
            this.LoginCancel.Margin = new System.Windows.Forms.Padding(4);
            this.LoginCancel.Name = "LoginCancel";
            this.LoginCancel.Size = new System.Drawing.Size(89, 32);
            this.LoginCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.LoginCancel.TabIndex = 12;
            this.LoginCancel.Text = "Logout";
            this.LoginCancel.Click += new System.EventHandler(this.LoginCancel_Click);
            //
            //labelX2
            //
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX2.ForeColor = System.Drawing.Color.Black;
            this.labelX2.Location = new System.Drawing.Point(117, 31);
            this.labelX2.Margin = new System.Windows.Forms.Padding(4);
            this.labelX2.Name = "labelX2";
            this.labelX2.SingleLineColor = System.Drawing.SystemColors.ControlText;
            this.labelX2.Size = new System.Drawing.Size(100, 35);
            this.labelX2.TabIndex = 13;
            this.labelX2.Text = "Username:";
            //
            //labelX1
            //
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX1.ForeColor = System.Drawing.Color.Black;
            this.labelX1.Location = new System.Drawing.Point(117, 68);
            this.labelX1.Margin = new System.Windows.Forms.Padding(4);
            this.labelX1.Name = "labelX1";
            this.labelX1.SingleLineColor = System.Drawing.SystemColors.ControlText;
            this.labelX1.Size = new System.Drawing.Size(94, 36);
            this.labelX1.TabIndex = 14;
            this.labelX1.Text = "Password:";

            // 
            // LoginPanel
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(483, 183);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.LoginCancel);
            this.Controls.Add(this.LoginBtn);
            this.Controls.Add(this.UsrPassword);
            this.Controls.Add(this.UsrName);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "LoginPanel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.Load += new System.EventHandler(this.LoginPanel_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
