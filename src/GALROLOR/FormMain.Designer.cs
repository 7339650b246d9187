namespace GALROLOR
{
    partial class FormMain
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// The panels and the controls inside them get their rectangles from LayoutPanel and
        /// ResizeControl, which run when the window is shown and whenever it is resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dotNetBarManager1 = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.labelUP = new DevComponents.DotNetBar.LabelX();
            this.labelRT = new DevComponents.DotNetBar.LabelX();
            this.labelDOWN = new DevComponents.DotNetBar.LabelX();
            this.m_850Block = new DevComponents.DotNetBar.LabelX();
            this.m_850Lable = new DevComponents.DotNetBar.LabelX();
            this.m_850Up = new DevComponents.DotNetBar.LabelX();
            this.m_850RT = new DevComponents.DotNetBar.LabelX();
            this.m_850Down = new DevComponents.DotNetBar.LabelX();
            this.m_550Block = new DevComponents.DotNetBar.LabelX();
            this.m_550Lable = new DevComponents.DotNetBar.LabelX();
            this.m_550Up = new DevComponents.DotNetBar.LabelX();
            this.m_550RT = new DevComponents.DotNetBar.LabelX();
            this.m_550Down = new DevComponents.DotNetBar.LabelX();
            this.m_940Block = new DevComponents.DotNetBar.LabelX();
            this.m_940Lable = new DevComponents.DotNetBar.LabelX();
            this.m_940Up = new DevComponents.DotNetBar.LabelX();
            this.m_940RT = new DevComponents.DotNetBar.LabelX();
            this.m_940Down = new DevComponents.DotNetBar.LabelX();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.m_PlayMaterial = new DevComponents.DotNetBar.LabelX();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.labelNGR = new DevComponents.DotNetBar.LabelX();
            this.m_FailNumber = new DevComponents.DotNetBar.LabelX();
            this.labelPSL = new DevComponents.DotNetBar.LabelX();
            this.m_SuccessNumber = new DevComponents.DotNetBar.LabelX();
            this.labelTal = new DevComponents.DotNetBar.LabelX();
            this.m_TotalNumber = new DevComponents.DotNetBar.LabelX();
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.Counter = new DevComponents.DotNetBar.ButtonX();
            this.ResetConter = new DevComponents.DotNetBar.ButtonX();
            this.ExportExcel = new DevComponents.DotNetBar.ButtonX();
            this.panelEx5 = new DevComponents.DotNetBar.PanelEx();
            this.LessonGridCtrl = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Trans550 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Trans850 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tans940 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PassItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Contact = new DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LessonGridCtrl)).BeginInit();
            this.SuspendLayout();
            // 
            // dotNetBarManager1
            // 
            this.dotNetBarManager1.ParentForm = this;
            this.dotNetBarManager1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // panelEx1 : the 850, 550 and 940 nm rows with their limits and live readings
            // 
            this.panelEx1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(240)))), ((int)(((byte)(246)))));
            this.panelEx1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEx1.Controls.Add(this.labelUP);
            this.panelEx1.Controls.Add(this.labelRT);
            this.panelEx1.Controls.Add(this.labelDOWN);
            this.panelEx1.Controls.Add(this.m_850Block);
            this.panelEx1.Controls.Add(this.m_850Lable);
            this.panelEx1.Controls.Add(this.m_850Up);
            this.panelEx1.Controls.Add(this.m_850RT);
            this.panelEx1.Controls.Add(this.m_850Down);
            this.panelEx1.Controls.Add(this.m_550Block);
            this.panelEx1.Controls.Add(this.m_550Lable);
            this.panelEx1.Controls.Add(this.m_550Up);
            this.panelEx1.Controls.Add(this.m_550RT);
            this.panelEx1.Controls.Add(this.m_550Down);
            this.panelEx1.Controls.Add(this.m_940Block);
            this.panelEx1.Controls.Add(this.m_940Lable);
            this.panelEx1.Controls.Add(this.m_940Up);
            this.panelEx1.Controls.Add(this.m_940RT);
            this.panelEx1.Controls.Add(this.m_940Down);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.TabIndex = 0;
            // 
            // labelUP
            // 
            this.labelUP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelUP.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.labelUP.Name = "labelUP";
            this.labelUP.TabIndex = 0;
            this.labelUP.Text = "Upper limit";
            this.labelUP.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelRT
            // 
            this.labelRT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelRT.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.labelRT.Name = "labelRT";
            this.labelRT.TabIndex = 1;
            this.labelRT.Text = "Real time";
            this.labelRT.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelDOWN
            // 
            this.labelDOWN.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDOWN.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.labelDOWN.Name = "labelDOWN";
            this.labelDOWN.TabIndex = 2;
            this.labelDOWN.Text = "Lower limit";
            this.labelDOWN.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // m_850Block
            // 
            this.m_850Block.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
            this.m_850Block.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_850Block.Name = "m_850Block";
            this.m_850Block.TabIndex = 3;
            // 
            // m_850Lable
            // 
            this.m_850Lable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_850Lable.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.m_850Lable.ForeColor = System.Drawing.Color.Gray;
            this.m_850Lable.Name = "m_850Lable";
            this.m_850Lable.TabIndex = 4;
            this.m_850Lable.Text = "850nm";
            // 
            // m_850Up
            // 
            this.m_850Up.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
            this.m_850Up.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_850Up.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.m_850Up.ForeColor = System.Drawing.Color.White;
            this.m_850Up.Name = "m_850Up";
            this.m_850Up.TabIndex = 5;
            this.m_850Up.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // m_850RT
            // 
            this.m_850RT.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
            this.m_850RT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_850RT.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.m_850RT.ForeColor = System.Drawing.Color.White;
            this.m_850RT.Name = "m_850RT";
            this.m_850RT.TabIndex = 6;
            this.m_850RT.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // m_850Down
            // 
            this.m_850Down.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
            this.m_850Down.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_850Down.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.m_850Down.ForeColor = System.Drawing.Color.White;
            this.m_850Down.Name = "m_850Down";
            this.m_850Down.TabIndex = 7;
            this.m_850Down.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // m_550Block
            // 
            this.m_550Block.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
            this.m_550Block.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_550Block.Name = "m_550Block";
            this.m_550Block.TabIndex = 8;
            // 
            // m_550Lable
            // 
            this.m_550Lable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_550Lable.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.m_550Lable.ForeColor = System.Drawing.Color.Gray;
            this.m_550Lable.Name = "m_550Lable";
            this.m_550Lable.TabIndex = 9;
            this.m_550Lable.Text = "550nm";
            // 
            // m_550Up
            // 
            this.m_550Up.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
            this.m_550Up.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_550Up.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.m_550Up.ForeColor = System.Drawing.Color.White;
            this.m_550Up.Name = "m_550Up";
            this.m_550Up.TabIndex = 10;
            this.m_550Up.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // m_550RT
            // 
            this.m_550RT.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
            this.m_550RT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_550RT.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.m_550RT.ForeColor = System.Drawing.Color.White;
            this.m_550RT.Name = "m_550RT";
            this.m_550RT.TabIndex = 11;
            this.m_550RT.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // m_550Down
            // 
            this.m_550Down.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
            this.m_550Down.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_550Down.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.m_550Down.ForeColor = System.Drawing.Color.White;
            this.m_550Down.Name = "m_550Down";
            this.m_550Down.TabIndex = 12;
            this.m_550Down.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // m_940Block
            // 
            this.m_940Block.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
            this.m_940Block.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_940Block.Name = "m_940Block";
            this.m_940Block.TabIndex = 13;
            // 
            // m_940Lable
            // 
            this.m_940Lable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_940Lable.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.m_940Lable.ForeColor = System.Drawing.Color.Gray;
            this.m_940Lable.Name = "m_940Lable";
            this.m_940Lable.TabIndex = 14;
            this.m_940Lable.Text = "940nm";
            // 
            // m_940Up
            // 
            this.m_940Up.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
            this.m_940Up.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_940Up.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.m_940Up.ForeColor = System.Drawing.Color.White;
            this.m_940Up.Name = "m_940Up";
            this.m_940Up.TabIndex = 15;
            this.m_940Up.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // m_940RT
            // 
            this.m_940RT.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
            this.m_940RT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_940RT.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.m_940RT.ForeColor = System.Drawing.Color.White;
            this.m_940RT.Name = "m_940RT";
            this.m_940RT.TabIndex = 16;
            this.m_940RT.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // m_940Down
            // 
            this.m_940Down.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
            this.m_940Down.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_940Down.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.m_940Down.ForeColor = System.Drawing.Color.White;
            this.m_940Down.Name = "m_940Down";
            this.m_940Down.TabIndex = 17;
            this.m_940Down.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // panelEx2 : the test state (Place sample, Testing, PASS, NG)
            // 
            this.panelEx2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(240)))), ((int)(((byte)(246)))));
            this.panelEx2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEx2.Controls.Add(this.m_PlayMaterial);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.TabIndex = 1;
            // 
            // m_PlayMaterial
            // 
            this.m_PlayMaterial.BackColor = System.Drawing.Color.Gray;
            this.m_PlayMaterial.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_PlayMaterial.Font = new System.Drawing.Font("Arial", 36F, System.Drawing.FontStyle.Bold);
            this.m_PlayMaterial.ForeColor = System.Drawing.Color.Black;
            this.m_PlayMaterial.Name = "m_PlayMaterial";
            this.m_PlayMaterial.TabIndex = 0;
            this.m_PlayMaterial.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // panelEx3 : the NG, PASS and Total counts
            // 
            this.panelEx3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(240)))), ((int)(((byte)(246)))));
            this.panelEx3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEx3.Controls.Add(this.labelNGR);
            this.panelEx3.Controls.Add(this.m_FailNumber);
            this.panelEx3.Controls.Add(this.labelPSL);
            this.panelEx3.Controls.Add(this.m_SuccessNumber);
            this.panelEx3.Controls.Add(this.labelTal);
            this.panelEx3.Controls.Add(this.m_TotalNumber);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.TabIndex = 2;
            // 
            // labelNGR
            // 
            this.labelNGR.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelNGR.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.labelNGR.ForeColor = System.Drawing.Color.Red;
            this.labelNGR.Name = "labelNGR";
            this.labelNGR.TabIndex = 0;
            this.labelNGR.Text = "NG";
            this.labelNGR.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // m_FailNumber
            // 
            this.m_FailNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_FailNumber.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.m_FailNumber.ForeColor = System.Drawing.Color.Red;
            this.m_FailNumber.Name = "m_FailNumber";
            this.m_FailNumber.TabIndex = 1;
            this.m_FailNumber.Text = "0";
            this.m_FailNumber.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelPSL
            // 
            this.labelPSL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelPSL.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.labelPSL.ForeColor = System.Drawing.Color.Green;
            this.labelPSL.Name = "labelPSL";
            this.labelPSL.TabIndex = 2;
            this.labelPSL.Text = "PASS";
            this.labelPSL.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // m_SuccessNumber
            // 
            this.m_SuccessNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_SuccessNumber.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.m_SuccessNumber.ForeColor = System.Drawing.Color.Green;
            this.m_SuccessNumber.Name = "m_SuccessNumber";
            this.m_SuccessNumber.TabIndex = 3;
            this.m_SuccessNumber.Text = "0";
            this.m_SuccessNumber.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelTal
            // 
            this.labelTal.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelTal.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.labelTal.ForeColor = System.Drawing.Color.Black;
            this.labelTal.Name = "labelTal";
            this.labelTal.TabIndex = 4;
            this.labelTal.Text = "Total";
            this.labelTal.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // m_TotalNumber
            // 
            this.m_TotalNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_TotalNumber.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.m_TotalNumber.ForeColor = System.Drawing.Color.Black;
            this.m_TotalNumber.Name = "m_TotalNumber";
            this.m_TotalNumber.TabIndex = 5;
            this.m_TotalNumber.Text = "0";
            this.m_TotalNumber.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // panelEx4 : the Count, Clear and export and Export buttons
            // 
            this.panelEx4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(240)))), ((int)(((byte)(246)))));
            this.panelEx4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEx4.Controls.Add(this.Counter);
            this.panelEx4.Controls.Add(this.ResetConter);
            this.panelEx4.Controls.Add(this.ExportExcel);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.TabIndex = 3;
            // 
            // Counter
            // 
            this.Counter.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.Counter.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.Counter.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.Counter.Name = "Counter";
            this.Counter.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.Counter.TabIndex = 0;
            this.Counter.Text = "Count";
            this.Counter.Click += new System.EventHandler(this.Counter_Click);
            // 
            // ResetConter
            // 
            this.ResetConter.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ResetConter.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.ResetConter.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ResetConter.Name = "ResetConter";
            this.ResetConter.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ResetConter.TabIndex = 1;
            this.ResetConter.Text = "Clear and export";
            this.ResetConter.Click += new System.EventHandler(this.ResetConter_Click);
            // 
            // ExportExcel
            // 
            this.ExportExcel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ExportExcel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.ExportExcel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ExportExcel.Name = "ExportExcel";
            this.ExportExcel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ExportExcel.TabIndex = 2;
            this.ExportExcel.Text = "Export";
            this.ExportExcel.Click += new System.EventHandler(this.ExportExcel_Click);
            // 
            // panelEx5 : the test records
            // 
            this.panelEx5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(240)))), ((int)(((byte)(246)))));
            this.panelEx5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEx5.Controls.Add(this.LessonGridCtrl);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.TabIndex = 4;
            // 
            // LessonGridCtrl
            // 
            this.LessonGridCtrl.AllowUserToAddRows = false;
            this.LessonGridCtrl.AllowUserToDeleteRows = false;
            this.LessonGridCtrl.AllowUserToResizeRows = false;
            this.LessonGridCtrl.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.LessonGridCtrl.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LessonGridCtrl.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.LessonGridCtrl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.LessonGridCtrl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.No,
            this.Trans550,
            this.Trans850,
            this.Tans940,
            this.PassItem,
            this.TimeItem,
            this.Contact});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 11F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.LessonGridCtrl.DefaultCellStyle = dataGridViewCellStyle2;
            this.LessonGridCtrl.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.LessonGridCtrl.HighlightSelectedColumnHeaders = false;
            this.LessonGridCtrl.MultiSelect = false;
            this.LessonGridCtrl.Name = "LessonGridCtrl";
            this.LessonGridCtrl.ReadOnly = true;
            this.LessonGridCtrl.RowHeadersVisible = false;
            this.LessonGridCtrl.RowTemplate.Height = 30;
            this.LessonGridCtrl.SelectAllSignVisible = false;
            this.LessonGridCtrl.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.LessonGridCtrl.TabIndex = 0;
            this.LessonGridCtrl.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.LessonGridCtrl_CellContentClick);
            // 
            // No
            // 
            this.No.FillWeight = 50F;
            this.No.HeaderText = "No.";
            this.No.Name = "No";
            this.No.ReadOnly = true;
            // 
            // Trans550
            // 
            this.Trans550.FillWeight = 200F;
            this.Trans550.HeaderText = "Transmission(550nm)";
            this.Trans550.Name = "Trans550";
            this.Trans550.ReadOnly = true;
            // 
            // Trans850
            // 
            this.Trans850.FillWeight = 200F;
            this.Trans850.HeaderText = "Transmission(850nm)";
            this.Trans850.Name = "Trans850";
            this.Trans850.ReadOnly = true;
            // 
            // Tans940
            // 
            this.Tans940.FillWeight = 200F;
            this.Tans940.HeaderText = "Transmission(940nm)";
            this.Tans940.Name = "Tans940";
            this.Tans940.ReadOnly = true;
            // 
            // PassItem
            // 
            this.PassItem.FillWeight = 90F;
            this.PassItem.HeaderText = "Pass/NG";
            this.PassItem.Name = "PassItem";
            this.PassItem.ReadOnly = true;
            // 
            // TimeItem
            // 
            this.TimeItem.FillWeight = 180F;
            this.TimeItem.HeaderText = "Time";
            this.TimeItem.Name = "TimeItem";
            this.TimeItem.ReadOnly = true;
            // 
            // Contact
            // 
            this.Contact.FillWeight = 90F;
            this.Contact.HeaderText = "Operation";
            this.Contact.Name = "Contact";
            this.Contact.ReadOnly = true;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "Transmission Meter";
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.ClientSize = new System.Drawing.Size(1236, 694);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelEx3);
            this.Controls.Add(this.panelEx4);
            this.Controls.Add(this.panelEx5);
            this.DoubleBuffered = true;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Transmission Meter V2.1";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Resize);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            this.Deactivate += new System.EventHandler(this.FormMain_Deactivate);
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.panelEx5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LessonGridCtrl)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
