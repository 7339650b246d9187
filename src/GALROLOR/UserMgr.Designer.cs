namespace GALROLOR
{
    partial class UserMgr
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserMgr));
            this.UserMgrGrid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Privl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AddItem = new DevComponents.DotNetBar.ButtonX();
            this.ModifyItem = new DevComponents.DotNetBar.ButtonX();
            this.DeleIteItem = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.UserMgrGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // UserMgrGrid
            // 
            this.UserMgrGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.UserMgrGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.UserName,
            this.Privl});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.UserMgrGrid.DefaultCellStyle = dataGridViewCellStyle1;
            this.UserMgrGrid.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.UserMgrGrid.HighlightSelectedColumnHeaders = false;
            this.UserMgrGrid.Location = new System.Drawing.Point(4, 2);
            this.UserMgrGrid.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.UserMgrGrid.MultiSelect = false;
            this.UserMgrGrid.Name = "UserMgrGrid";
            this.UserMgrGrid.ReadOnly = true;
            this.UserMgrGrid.RowTemplate.Height = 30;
            this.UserMgrGrid.SelectAllSignVisible = false;
            this.UserMgrGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.UserMgrGrid.Size = new System.Drawing.Size(594, 176);
            this.UserMgrGrid.TabIndex = 2;
            // 
            // UserName
            // 
            this.UserName.Frozen = true;
            this.UserName.HeaderText = "User Name";
            this.UserName.Name = "UserName";
            this.UserName.ReadOnly = true;
            this.UserName.Width = 150;
            // 
            // Privl
            // 
            this.Privl.Frozen = true;
            this.Privl.HeaderText = "Permission";
            this.Privl.Name = "Privl";
            this.Privl.ReadOnly = true;
            this.Privl.Width = 280;
            // 
            // AddItem
            // 
            this.AddItem.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.AddItem.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.AddItem.Location = new System.Drawing.Point(84, 183);
            this.AddItem.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.AddItem.Name = "AddItem";
            this.AddItem.Size = new System.Drawing.Size(126, 29);
            this.AddItem.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.AddItem.TabIndex = 1;
            this.AddItem.Text = "Add";
            this.AddItem.Click += new System.EventHandler(this.AddItem_Click);
            // 
            // ModifyItem
            // 
            this.ModifyItem.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ModifyItem.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.ModifyItem.Location = new System.Drawing.Point(236, 183);
            this.ModifyItem.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ModifyItem.Name = "ModifyItem";
            this.ModifyItem.Size = new System.Drawing.Size(126, 29);
            this.ModifyItem.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ModifyItem.TabIndex = 2;
            this.ModifyItem.Text = "Modify";
            this.ModifyItem.Click += new System.EventHandler(this.ModifyItem_Click);
            // 
            // DeleIteItem
            // 
            this.DeleIteItem.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.DeleIteItem.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.DeleIteItem.Location = new System.Drawing.Point(389, 183);
            this.DeleIteItem.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.DeleIteItem.Name = "DeleIteItem";
            this.DeleIteItem.Size = new System.Drawing.Size(126, 29);
            this.DeleIteItem.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.DeleIteItem.TabIndex = 3;
            this.DeleIteItem.Text = "Delete";
            this.DeleIteItem.Click += new System.EventHandler(this.DeleIteItem_Click);
            // 
            // UserMgr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(601, 217);
            this.Controls.Add(this.DeleIteItem);
            this.Controls.Add(this.ModifyItem);
            this.Controls.Add(this.AddItem);
            this.Controls.Add(this.UserMgrGrid);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserMgr";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "User management";
            this.Load += new System.EventHandler(this.UserMgr_Load);
            ((System.ComponentModel.ISupportInitialize)(this.UserMgrGrid)).EndInit();
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Controls.DataGridViewX UserMgrGrid;
        private DevComponents.DotNetBar.ButtonX AddItem;
        private DevComponents.DotNetBar.ButtonX ModifyItem;
        private DevComponents.DotNetBar.ButtonX DeleIteItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Privl;
    }
}
