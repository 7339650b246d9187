namespace GALROLOR
{
    partial class SysMeterConfig
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SysMeterConfig));
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.CounterConfig = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.m_EndNum = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.m_OffsetV = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.m_FailNum = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.m_PassNum = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.m_MouseTriger = new System.Windows.Forms.RadioButton();
            this.m_DeviceTriger = new System.Windows.Forms.RadioButton();
            this.m_AutoTriger = new System.Windows.Forms.RadioButton();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.SaveConfig = new DevComponents.DotNetBar.ButtonX();
            this.WaveConfig = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.m_940Down = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.m_940Up = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.m_850Down = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.m_850Up = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.m_550Down = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.m_550Up = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.m_940Check = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_850Check = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_550Check = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.CounterConfig.SuspendLayout();
            this.WaveConfig.SuspendLayout();
            this.SuspendLayout();
            // labelX1
            this.labelX1.BackgroundStyle.BorderBottomWidth = 1;
            this.labelX1.BackgroundStyle.BorderLeftWidth = 1;
            this.labelX1.BackgroundStyle.BorderRightWidth = 1;
            this.labelX1.BackgroundStyle.BorderTopWidth = 1;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX1.Location = new System.Drawing.Point(281, 2);
            this.labelX1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(214, 38);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "Parameter setup";
            // CounterConfig
            this.CounterConfig.CanvasColor = System.Drawing.SystemColors.Control;
            this.CounterConfig.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.CounterConfig.Controls.Add(this.buttonX1);
            this.CounterConfig.Controls.Add(this.labelX16);
            this.CounterConfig.Controls.Add(this.labelX15);
            this.CounterConfig.Controls.Add(this.labelX14);
            this.CounterConfig.Controls.Add(this.labelX13);
            this.CounterConfig.Controls.Add(this.m_EndNum);
            this.CounterConfig.Controls.Add(this.m_OffsetV);
            this.CounterConfig.Controls.Add(this.m_FailNum);
            this.CounterConfig.Controls.Add(this.m_PassNum);
            this.CounterConfig.Controls.Add(this.labelX12);
            this.CounterConfig.Controls.Add(this.m_MouseTriger);
            this.CounterConfig.Controls.Add(this.m_DeviceTriger);
            this.CounterConfig.Controls.Add(this.m_AutoTriger);
            this.CounterConfig.Controls.Add(this.labelX11);
            this.CounterConfig.DrawTitleBox = false;
            this.CounterConfig.Location = new System.Drawing.Point(375, 37);
            this.CounterConfig.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.CounterConfig.Name = "CounterConfig";
            this.CounterConfig.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CounterConfig.ShowFocusRectangle = true;
            this.CounterConfig.Size = new System.Drawing.Size(434, 334);
            this.CounterConfig.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.CounterConfig.Style.BackColorGradientAngle = 90;
            this.CounterConfig.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.CounterConfig.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.CounterConfig.Style.BorderBottomWidth = 1;
            this.CounterConfig.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.CounterConfig.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.CounterConfig.Style.BorderLeftWidth = 1;
            this.CounterConfig.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.CounterConfig.Style.BorderRightWidth = 1;
            this.CounterConfig.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.CounterConfig.Style.BorderTopWidth = 1;
            this.CounterConfig.Style.Class = "RibbonGalleryContainer";
            this.CounterConfig.Style.CornerDiameter = 4;
            this.CounterConfig.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.CounterConfig.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.CounterConfig.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.CounterConfig.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CounterConfig.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CounterConfig.TabIndex = 2;
            this.CounterConfig.Text = "Count setup";
            // buttonX1
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX1.Location = new System.Drawing.Point(101, 267);
            this.buttonX1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(238, 34);
            this.buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX1.TabIndex = 28;
            this.buttonX1.Text = "Restore default settings";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // labelX16
            this.labelX16.BackColor = System.Drawing.Color.Transparent;
            this.labelX16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX16.Font = new System.Drawing.Font("宋体", 12F);
            this.labelX16.Location = new System.Drawing.Point(363, 195);
            this.labelX16.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(28, 26);
            this.labelX16.TabIndex = 18;
            this.labelX16.Text = "%";
            this.labelX16.TextAlignment = System.Drawing.StringAlignment.Center;
            // labelX15
            this.labelX15.BackColor = System.Drawing.Color.Transparent;
            this.labelX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX15.Font = new System.Drawing.Font("宋体", 9F);
            this.labelX15.Location = new System.Drawing.Point(43, 226);
            this.labelX15.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(200, 26);
            this.labelX15.TabIndex = 27;
            this.labelX15.Text = "Maximum judgment times";
            this.labelX15.TextAlignment = System.Drawing.StringAlignment.Center;
            // labelX14
            this.labelX14.BackColor = System.Drawing.Color.Transparent;
            this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX14.Font = new System.Drawing.Font("宋体", 9F);
            this.labelX14.Location = new System.Drawing.Point(40, 192);
            this.labelX14.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(165, 26);
            this.labelX14.TabIndex = 26;
            this.labelX14.Text = "Deviation setting";
            this.labelX14.TextAlignment = System.Drawing.StringAlignment.Center;
            // labelX13
            this.labelX13.BackColor = System.Drawing.Color.Transparent;
            this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX13.Font = new System.Drawing.Font("宋体", 9F);
            this.labelX13.Location = new System.Drawing.Point(43, 159);
            this.labelX13.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(163, 26);
            this.labelX13.TabIndex = 25;
            this.labelX13.Text = "NG judgment times";
            this.labelX13.TextAlignment = System.Drawing.StringAlignment.Center;
            // m_EndNum
            this.m_EndNum.Border.Class = "TextBoxBorder";
            this.m_EndNum.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_EndNum.Font = new System.Drawing.Font("宋体", 12F);
            this.m_EndNum.Location = new System.Drawing.Point(248, 222);
            this.m_EndNum.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_EndNum.Name = "m_EndNum";
            this.m_EndNum.Size = new System.Drawing.Size(110, 30);
            this.m_EndNum.TabIndex = 24;
            // m_OffsetV
            this.m_OffsetV.Border.Class = "TextBoxBorder";
            this.m_OffsetV.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_OffsetV.Font = new System.Drawing.Font("宋体", 12F);
            this.m_OffsetV.Location = new System.Drawing.Point(248, 190);
            this.m_OffsetV.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_OffsetV.Name = "m_OffsetV";
            this.m_OffsetV.Size = new System.Drawing.Size(110, 30);
            this.m_OffsetV.TabIndex = 23;
            // m_FailNum
            this.m_FailNum.Border.Class = "TextBoxBorder";
            this.m_FailNum.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_FailNum.Font = new System.Drawing.Font("宋体", 12F);
            this.m_FailNum.Location = new System.Drawing.Point(248, 157);
            this.m_FailNum.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_FailNum.Name = "m_FailNum";
            this.m_FailNum.Size = new System.Drawing.Size(110, 30);
            this.m_FailNum.TabIndex = 22;
            // m_PassNum
            this.m_PassNum.Border.Class = "TextBoxBorder";
            this.m_PassNum.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_PassNum.Font = new System.Drawing.Font("宋体", 12F);
            this.m_PassNum.Location = new System.Drawing.Point(248, 125);
            this.m_PassNum.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_PassNum.Name = "m_PassNum";
            this.m_PassNum.Size = new System.Drawing.Size(110, 30);
            this.m_PassNum.TabIndex = 18;
            // labelX12
            this.labelX12.BackColor = System.Drawing.Color.Transparent;
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.Font = new System.Drawing.Font("宋体", 9F);
            this.labelX12.Location = new System.Drawing.Point(39, 126);
            this.labelX12.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(186, 26);
            this.labelX12.TabIndex = 18;
            this.labelX12.Text = "Pass judgment times";
            this.labelX12.TextAlignment = System.Drawing.StringAlignment.Center;
            // m_MouseTriger
            this.m_MouseTriger.AutoSize = true;
            this.m_MouseTriger.BackColor = System.Drawing.Color.Transparent;
            this.m_MouseTriger.Font = new System.Drawing.Font("宋体", 9F);
            this.m_MouseTriger.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.m_MouseTriger.Location = new System.Drawing.Point(56, 63);
            this.m_MouseTriger.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_MouseTriger.Name = "m_MouseTriger";
            this.m_MouseTriger.Size = new System.Drawing.Size(180, 19);
            this.m_MouseTriger.TabIndex = 21;
            this.m_MouseTriger.TabStop = true;
            this.m_MouseTriger.Text = "Trigger by PC mouse";
            this.m_MouseTriger.UseVisualStyleBackColor = false;
            this.m_MouseTriger.CheckedChanged += new System.EventHandler(this.m_MouseTriger_CheckedChanged);
            // m_DeviceTriger
            this.m_DeviceTriger.AutoSize = true;
            this.m_DeviceTriger.BackColor = System.Drawing.Color.Transparent;
            this.m_DeviceTriger.Font = new System.Drawing.Font("宋体", 9F);
            this.m_DeviceTriger.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.m_DeviceTriger.Location = new System.Drawing.Point(56, 33);
            this.m_DeviceTriger.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_DeviceTriger.Name = "m_DeviceTriger";
            this.m_DeviceTriger.Size = new System.Drawing.Size(212, 19);
            this.m_DeviceTriger.TabIndex = 20;
            this.m_DeviceTriger.TabStop = true;
            this.m_DeviceTriger.Text = "Trigger by device\'s key";
            this.m_DeviceTriger.UseVisualStyleBackColor = false;
            this.m_DeviceTriger.CheckedChanged += new System.EventHandler(this.m_DeviceTriger_CheckedChanged);
            // m_AutoTriger
            this.m_AutoTriger.AutoSize = true;
            this.m_AutoTriger.BackColor = System.Drawing.Color.Transparent;
            this.m_AutoTriger.Font = new System.Drawing.Font("宋体", 9F);
            this.m_AutoTriger.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.m_AutoTriger.Location = new System.Drawing.Point(56, 93);
            this.m_AutoTriger.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_AutoTriger.Name = "m_AutoTriger";
            this.m_AutoTriger.Size = new System.Drawing.Size(172, 19);
            this.m_AutoTriger.TabIndex = 19;
            this.m_AutoTriger.TabStop = true;
            this.m_AutoTriger.Text = "Automatic counting";
            this.m_AutoTriger.UseVisualStyleBackColor = false;
            this.m_AutoTriger.CheckedChanged += new System.EventHandler(this.m_AutoTriger_CheckedChanged);
            // labelX11
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.Font = new System.Drawing.Font("宋体", 12F);
            this.labelX11.Location = new System.Drawing.Point(96, 2);
            this.labelX11.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(262, 26);
            this.labelX11.TabIndex = 18;
            this.labelX11.Text = "Count trigger methods";
            this.labelX11.TextAlignment = System.Drawing.StringAlignment.Center;
            // SaveConfig
            this.SaveConfig.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.SaveConfig.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.SaveConfig.Location = new System.Drawing.Point(344, 379);
            this.SaveConfig.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.SaveConfig.Name = "SaveConfig";
            this.SaveConfig.Size = new System.Drawing.Size(165, 38);
            this.SaveConfig.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.SaveConfig.TabIndex = 3;
            this.SaveConfig.Text = "Save ";
            this.SaveConfig.Click += new System.EventHandler(this.SaveConfig_Click);
            // WaveConfig
            this.WaveConfig.CanvasColor = System.Drawing.SystemColors.Control;
            this.WaveConfig.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.WaveConfig.Controls.Add(this.labelX10);
            this.WaveConfig.Controls.Add(this.labelX9);
            this.WaveConfig.Controls.Add(this.labelX8);
            this.WaveConfig.Controls.Add(this.labelX7);
            this.WaveConfig.Controls.Add(this.labelX6);
            this.WaveConfig.Controls.Add(this.labelX5);
            this.WaveConfig.Controls.Add(this.labelX4);
            this.WaveConfig.Controls.Add(this.labelX3);
            this.WaveConfig.Controls.Add(this.m_940Down);
            this.WaveConfig.Controls.Add(this.m_940Up);
            this.WaveConfig.Controls.Add(this.m_850Down);
            this.WaveConfig.Controls.Add(this.m_850Up);
            this.WaveConfig.Controls.Add(this.m_550Down);
            this.WaveConfig.Controls.Add(this.m_550Up);
            this.WaveConfig.Controls.Add(this.labelX2);
            this.WaveConfig.Controls.Add(this.m_940Check);
            this.WaveConfig.Controls.Add(this.m_850Check);
            this.WaveConfig.Controls.Add(this.m_550Check);
            this.WaveConfig.DrawTitleBox = false;
            this.WaveConfig.Location = new System.Drawing.Point(3, 37);
            this.WaveConfig.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.WaveConfig.Name = "WaveConfig";
            this.WaveConfig.Size = new System.Drawing.Size(367, 334);
            this.WaveConfig.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.WaveConfig.Style.BackColorGradientAngle = 90;
            this.WaveConfig.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.WaveConfig.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.WaveConfig.Style.BorderBottomWidth = 1;
            this.WaveConfig.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.WaveConfig.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.WaveConfig.Style.BorderLeftWidth = 1;
            this.WaveConfig.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.WaveConfig.Style.BorderRightWidth = 1;
            this.WaveConfig.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.WaveConfig.Style.BorderTopWidth = 1;
            this.WaveConfig.Style.CornerDiameter = 4;
            this.WaveConfig.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.WaveConfig.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.WaveConfig.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.WaveConfig.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.WaveConfig.TabIndex = 4;
            this.WaveConfig.Text = "Wavelength setup";
            // labelX10
            this.labelX10.BackColor = System.Drawing.Color.Transparent;
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.Font = new System.Drawing.Font("宋体", 12F);
            this.labelX10.Location = new System.Drawing.Point(328, 199);
            this.labelX10.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(28, 26);
            this.labelX10.TabIndex = 17;
            this.labelX10.Text = "%";
            this.labelX10.TextAlignment = System.Drawing.StringAlignment.Center;
            // labelX9
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.Font = new System.Drawing.Font("宋体", 12F);
            this.labelX9.Location = new System.Drawing.Point(328, 155);
            this.labelX9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(28, 26);
            this.labelX9.TabIndex = 16;
            this.labelX9.Text = "%";
            this.labelX9.TextAlignment = System.Drawing.StringAlignment.Center;
            // labelX8
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.Font = new System.Drawing.Font("宋体", 12F);
            this.labelX8.Location = new System.Drawing.Point(328, 112);
            this.labelX8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(28, 26);
            this.labelX8.TabIndex = 15;
            this.labelX8.Text = "%";
            this.labelX8.TextAlignment = System.Drawing.StringAlignment.Center;
            // labelX7
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Font = new System.Drawing.Font("宋体", 12F);
            this.labelX7.Location = new System.Drawing.Point(198, 199);
            this.labelX7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(28, 26);
            this.labelX7.TabIndex = 14;
            this.labelX7.Text = "%";
            this.labelX7.TextAlignment = System.Drawing.StringAlignment.Center;
            // labelX6
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Font = new System.Drawing.Font("宋体", 12F);
            this.labelX6.Location = new System.Drawing.Point(198, 155);
            this.labelX6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(28, 26);
            this.labelX6.TabIndex = 13;
            this.labelX6.Text = "%";
            this.labelX6.TextAlignment = System.Drawing.StringAlignment.Center;
            // labelX5
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Font = new System.Drawing.Font("宋体", 12F);
            this.labelX5.Location = new System.Drawing.Point(198, 112);
            this.labelX5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(28, 26);
            this.labelX5.TabIndex = 12;
            this.labelX5.Text = "%";
            this.labelX5.TextAlignment = System.Drawing.StringAlignment.Center;
            // labelX4
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Font = new System.Drawing.Font("宋体", 9F);
            this.labelX4.Location = new System.Drawing.Point(225, 79);
            this.labelX4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(112, 26);
            this.labelX4.TabIndex = 11;
            this.labelX4.Text = "Lower Limits";
            this.labelX4.TextAlignment = System.Drawing.StringAlignment.Center;
            // labelX3
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Font = new System.Drawing.Font("宋体", 9F);
            this.labelX3.Location = new System.Drawing.Point(91, 79);
            this.labelX3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(119, 26);
            this.labelX3.TabIndex = 10;
            this.labelX3.Text = "Upper Limits";
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Center;
            // m_940Down
            this.m_940Down.Border.Class = "TextBoxBorder";
            this.m_940Down.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_940Down.Font = new System.Drawing.Font("宋体", 12F);
            this.m_940Down.Location = new System.Drawing.Point(229, 195);
            this.m_940Down.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_940Down.Name = "m_940Down";
            this.m_940Down.Size = new System.Drawing.Size(98, 30);
            this.m_940Down.TabIndex = 9;
            // m_940Up
            this.m_940Up.Border.Class = "TextBoxBorder";
            this.m_940Up.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_940Up.Font = new System.Drawing.Font("宋体", 12F);
            this.m_940Up.Location = new System.Drawing.Point(100, 198);
            this.m_940Up.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_940Up.Name = "m_940Up";
            this.m_940Up.Size = new System.Drawing.Size(98, 30);
            this.m_940Up.TabIndex = 8;
            // m_850Down
            this.m_850Down.Border.Class = "TextBoxBorder";
            this.m_850Down.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_850Down.Font = new System.Drawing.Font("宋体", 12F);
            this.m_850Down.Location = new System.Drawing.Point(230, 108);
            this.m_850Down.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_850Down.Name = "m_850Down";
            this.m_850Down.Size = new System.Drawing.Size(98, 30);
            this.m_850Down.TabIndex = 7;
            // m_850Up
            this.m_850Up.Border.Class = "TextBoxBorder";
            this.m_850Up.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_850Up.Font = new System.Drawing.Font("宋体", 12F);
            this.m_850Up.Location = new System.Drawing.Point(100, 108);
            this.m_850Up.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_850Up.Name = "m_850Up";
            this.m_850Up.Size = new System.Drawing.Size(98, 30);
            this.m_850Up.TabIndex = 6;
            // m_550Down
            this.m_550Down.Border.Class = "TextBoxBorder";
            this.m_550Down.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_550Down.Font = new System.Drawing.Font("宋体", 12F);
            this.m_550Down.Location = new System.Drawing.Point(230, 152);
            this.m_550Down.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_550Down.Name = "m_550Down";
            this.m_550Down.Size = new System.Drawing.Size(98, 30);
            this.m_550Down.TabIndex = 5;
            // m_550Up
            this.m_550Up.Border.Class = "TextBoxBorder";
            this.m_550Up.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_550Up.Font = new System.Drawing.Font("宋体", 12F);
            this.m_550Up.Location = new System.Drawing.Point(100, 153);
            this.m_550Up.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_550Up.Name = "m_550Up";
            this.m_550Up.Size = new System.Drawing.Size(98, 30);
            this.m_550Up.TabIndex = 4;
            // labelX2
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Font = new System.Drawing.Font("宋体", 9F);
            this.labelX2.Location = new System.Drawing.Point(-4, 79);
            this.labelX2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(99, 26);
            this.labelX2.TabIndex = 3;
            this.labelX2.Text = "Wavelength";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Center;
            // m_940Check
            this.m_940Check.BackColor = System.Drawing.Color.Transparent;
            this.m_940Check.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_940Check.CheckSignSize = new System.Drawing.Size(20, 20);
            this.m_940Check.Font = new System.Drawing.Font("宋体", 10F);
            this.m_940Check.Location = new System.Drawing.Point(5, 200);
            this.m_940Check.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_940Check.Name = "m_940Check";
            this.m_940Check.Size = new System.Drawing.Size(89, 29);
            this.m_940Check.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.m_940Check.TabIndex = 2;
            this.m_940Check.Text = "940nm";
            this.m_940Check.CheckedChanged += new System.EventHandler(this.m_940Check_CheckedChanged);
            // m_850Check
            this.m_850Check.BackColor = System.Drawing.Color.Transparent;
            this.m_850Check.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_850Check.CheckSignSize = new System.Drawing.Size(20, 20);
            this.m_850Check.Font = new System.Drawing.Font("宋体", 10F);
            this.m_850Check.Location = new System.Drawing.Point(5, 112);
            this.m_850Check.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_850Check.Name = "m_850Check";
            this.m_850Check.Size = new System.Drawing.Size(89, 29);
            this.m_850Check.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.m_850Check.TabIndex = 1;
            this.m_850Check.Text = "850nm";
            this.m_850Check.CheckedChanged += new System.EventHandler(this.m_850Check_CheckedChanged);
            // m_550Check
            this.m_550Check.BackColor = System.Drawing.Color.Transparent;
            this.m_550Check.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_550Check.CheckSignSize = new System.Drawing.Size(20, 20);
            this.m_550Check.Font = new System.Drawing.Font("宋体", 10F);
            this.m_550Check.Location = new System.Drawing.Point(5, 155);
            this.m_550Check.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_550Check.Name = "m_550Check";
            this.m_550Check.Size = new System.Drawing.Size(89, 29);
            this.m_550Check.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.m_550Check.TabIndex = 0;
            this.m_550Check.Text = "550nm";
            this.m_550Check.CheckedChanged += new System.EventHandler(this.m_550Check_CheckedChanged);
            // SysMeterConfig
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(812, 426);
            this.Controls.Add(this.WaveConfig);
            this.Controls.Add(this.SaveConfig);
            this.Controls.Add(this.CounterConfig);
            this.Controls.Add(this.labelX1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SysMeterConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Parameter setup";
            this.Load += new System.EventHandler(this.SysMeterConfig_Load);
            this.CounterConfig.ResumeLayout(false);
            this.CounterConfig.PerformLayout();
            this.WaveConfig.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.GroupPanel CounterConfig;
        private DevComponents.DotNetBar.ButtonX SaveConfig;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.Controls.TextBoxX m_EndNum;
        private DevComponents.DotNetBar.Controls.TextBoxX m_OffsetV;
        private DevComponents.DotNetBar.Controls.TextBoxX m_FailNum;
        private DevComponents.DotNetBar.Controls.TextBoxX m_PassNum;
        private DevComponents.DotNetBar.LabelX labelX12;
        private System.Windows.Forms.RadioButton m_MouseTriger;
        private System.Windows.Forms.RadioButton m_DeviceTriger;
        private System.Windows.Forms.RadioButton m_AutoTriger;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.Controls.GroupPanel WaveConfig;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.TextBoxX m_940Down;
        private DevComponents.DotNetBar.Controls.TextBoxX m_940Up;
        private DevComponents.DotNetBar.Controls.TextBoxX m_850Down;
        private DevComponents.DotNetBar.Controls.TextBoxX m_850Up;
        private DevComponents.DotNetBar.Controls.TextBoxX m_550Down;
        private DevComponents.DotNetBar.Controls.TextBoxX m_550Up;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_940Check;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_850Check;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_550Check;
    }
}
