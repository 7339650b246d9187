namespace GALROLOR
{
    partial class ComOpen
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
            this.OpenDevice = new DevComponents.DotNetBar.ButtonX();
            this.ShutWnd = new DevComponents.DotNetBar.ButtonX();
            this.StatusLable = new DevComponents.DotNetBar.LabelX();
            this.ComItemList = new System.Windows.Forms.ComboBox();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // OpenDevice
            // 
            this.OpenDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.OpenDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.OpenDevice.Location = new System.Drawing.Point(52, 62);
            this.OpenDevice.Name = "OpenDevice";
            this.OpenDevice.Size = new System.Drawing.Size(87, 38);
            this.OpenDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.OpenDevice.TabIndex = 10;
            this.OpenDevice.Text = "Open";
            this.OpenDevice.Click += new System.EventHandler(this.OpenDevice_Click);
            // 
            // ShutWnd
            // 
            this.ShutWnd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ShutWnd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.ShutWnd.Location = new System.Drawing.Point(180, 62);
            this.ShutWnd.Name = "ShutWnd";
            this.ShutWnd.Size = new System.Drawing.Size(87, 38);
            this.ShutWnd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ShutWnd.TabIndex = 11;
            this.ShutWnd.Text = "Close";
            this.ShutWnd.Click += new System.EventHandler(this.ShutWnd_Click);
            // 
            // StatusLable
            // 
            this.StatusLable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.StatusLable.Location = new System.Drawing.Point(0, 110);
            this.StatusLable.Name = "StatusLable";
            this.StatusLable.Size = new System.Drawing.Size(313, 20);
            this.StatusLable.TabIndex = 12;
            // 
            // ComItemList
            // 
            this.ComItemList.FormattingEnabled = true;
            this.ComItemList.Location = new System.Drawing.Point(159, 18);
            this.ComItemList.Name = "ComItemList";
            this.ComItemList.Size = new System.Drawing.Size(108, 24);
            this.ComItemList.TabIndex = 14;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(49, 20);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(105, 20);
            this.labelX2.TabIndex = 15;
            this.labelX2.Text = "Serial port:";
            // 
            // ComOpen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(311, 131);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.ComItemList);
            this.Controls.Add(this.StatusLable);
            this.Controls.Add(this.ShutWnd);
            this.Controls.Add(this.OpenDevice);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ComOpen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Manual Connect";
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.ButtonX OpenDevice;
        private DevComponents.DotNetBar.ButtonX ShutWnd;
        private DevComponents.DotNetBar.LabelX StatusLable;
        private System.Windows.Forms.ComboBox ComItemList;
        private DevComponents.DotNetBar.LabelX labelX2;
    }
}
