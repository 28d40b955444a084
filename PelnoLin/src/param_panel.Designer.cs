namespace PelnoLin
{
    partial class Param_panel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Param_panel));
            this.type_cb = new System.Windows.Forms.ComboBox();
            this.prop_table = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.tableContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.удалитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label3 = new System.Windows.Forms.Label();
            this.code_box = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.name_label = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.descr_box = new System.Windows.Forms.TextBox();
            this.count_table = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.count_check = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.prop_table)).BeginInit();
            this.tableContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.count_table)).BeginInit();
            this.SuspendLayout();
            // 
            // type_cb
            // 
            this.type_cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.type_cb.FormattingEnabled = true;
            this.type_cb.Items.AddRange(new object[] {
            "Список",
            "Флажок"});
            this.type_cb.Location = new System.Drawing.Point(47, 147);
            this.type_cb.Name = "type_cb";
            this.type_cb.Size = new System.Drawing.Size(106, 21);
            this.type_cb.TabIndex = 24;
            this.type_cb.SelectionChangeCommitted += new System.EventHandler(this.type_cb_SelectionChangeCommitted);
            this.type_cb.SelectedIndexChanged += new System.EventHandler(this.type_cb_SelectedIndexChanged);
            // 
            // prop_table
            // 
            this.prop_table.AllowAddNew = true;
            this.prop_table.AllowDelete = true;
            this.prop_table.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.Rows;
            this.prop_table.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.prop_table.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.prop_table.ColumnInfo = resources.GetString("prop_table.ColumnInfo");
            this.prop_table.ContextMenuStrip = this.tableContextMenu;
            this.prop_table.ExtendLastCol = true;
            this.prop_table.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.Solid;
            this.prop_table.Location = new System.Drawing.Point(15, 175);
            this.prop_table.Name = "prop_table";
            this.prop_table.Rows.Count = 7;
            this.prop_table.Rows.DefaultSize = 17;
            this.prop_table.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.prop_table.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
            this.prop_table.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.prop_table.Size = new System.Drawing.Size(285, 104);
            this.prop_table.StyleInfo = resources.GetString("prop_table.StyleInfo");
            this.prop_table.TabIndex = 23;
            this.prop_table.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.prop_table_BeforeSelChange);
            this.prop_table.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.prop_table_AfterSelChange);
            this.prop_table.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.prop_table_AfterEdit);
            this.prop_table.AfterAddRow += new C1.Win.C1FlexGrid.RowColEventHandler(this.prop_table_AfterAddRow);
            this.prop_table.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.prop_table_ValidateEdit);
            // 
            // tableContextMenu
            // 
            this.tableContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.удалитьToolStripMenuItem});
            this.tableContextMenu.Name = "tableContextMenu";
            this.tableContextMenu.Size = new System.Drawing.Size(130, 26);
            // 
            // удалитьToolStripMenuItem
            // 
            this.удалитьToolStripMenuItem.Name = "удалитьToolStripMenuItem";
            this.удалитьToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.удалитьToolStripMenuItem.Text = "Удалить";
            this.удалитьToolStripMenuItem.Click += new System.EventHandler(this.удалитьToolStripMenuItem_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 150);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 22;
            this.label3.Text = "Тип:";
            // 
            // code_box
            // 
            this.code_box.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.code_box.Location = new System.Drawing.Point(199, 147);
            this.code_box.Name = "code_box";
            this.code_box.Size = new System.Drawing.Size(101, 20);
            this.code_box.TabIndex = 21;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(164, 150);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "Код:";
            // 
            // name_label
            // 
            this.name_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.name_label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.name_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.name_label.Location = new System.Drawing.Point(15, 13);
            this.name_label.Name = "name_label";
            this.name_label.Size = new System.Drawing.Size(285, 18);
            this.name_label.TabIndex = 19;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 26;
            this.label1.Text = "Описание:";
            // 
            // descr_box
            // 
            this.descr_box.AcceptsReturn = true;
            this.descr_box.AcceptsTab = true;
            this.descr_box.Location = new System.Drawing.Point(15, 56);
            this.descr_box.Multiline = true;
            this.descr_box.Name = "descr_box";
            this.descr_box.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.descr_box.Size = new System.Drawing.Size(95, 80);
            this.descr_box.TabIndex = 25;
            // 
            // count_table
            // 
            this.count_table.AllowAddNew = true;
            this.count_table.AllowDelete = true;
            this.count_table.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.Rows;
            this.count_table.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.count_table.ColumnInfo = resources.GetString("count_table.ColumnInfo");
            this.count_table.ExtendLastCol = true;
            this.count_table.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.Solid;
            this.count_table.Location = new System.Drawing.Point(116, 56);
            this.count_table.Name = "count_table";
            this.count_table.Rows.Count = 1;
            this.count_table.Rows.DefaultSize = 17;
            this.count_table.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.count_table.Size = new System.Drawing.Size(184, 80);
            this.count_table.StyleInfo = resources.GetString("count_table.StyleInfo");
            this.count_table.TabIndex = 27;
            this.count_table.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.count_table_AfterSelChange);
            this.count_table.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.count_table_AfterEdit);
            this.count_table.AfterAddRow += new C1.Win.C1FlexGrid.RowColEventHandler(this.count_table_AfterAddRow);
            this.count_table.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.count_table_ValidateEdit);
            // 
            // count_check
            // 
            this.count_check.AutoSize = true;
            this.count_check.Location = new System.Drawing.Point(116, 36);
            this.count_check.Name = "count_check";
            this.count_check.Size = new System.Drawing.Size(85, 17);
            this.count_check.TabIndex = 28;
            this.count_check.Text = "Количество";
            this.count_check.UseVisualStyleBackColor = true;
            this.count_check.CheckedChanged += new System.EventHandler(this.count_check_CheckedChanged);
            // 
            // Param_panel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.count_check);
            this.Controls.Add(this.count_table);
            this.Controls.Add(this.descr_box);
            this.Controls.Add(this.type_cb);
            this.Controls.Add(this.prop_table);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.code_box);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.name_label);
            this.Name = "Param_panel";
            this.Size = new System.Drawing.Size(315, 291);
            this.Load += new System.EventHandler(this.Param_panel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.prop_table)).EndInit();
            this.tableContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.count_table)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public C1.Win.C1FlexGrid.C1FlexGrid prop_table;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox code_box;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label name_label;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox descr_box;
        public System.Windows.Forms.ComboBox type_cb;
        private System.Windows.Forms.ContextMenuStrip tableContextMenu;
        private System.Windows.Forms.ToolStripMenuItem удалитьToolStripMenuItem;
        public C1.Win.C1FlexGrid.C1FlexGrid count_table;
        public System.Windows.Forms.CheckBox count_check;
    }
}
