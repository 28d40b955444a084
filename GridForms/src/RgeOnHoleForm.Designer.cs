using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace GridForms
{
	partial class RgeOnHoleForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btn_cancel;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Label topDepthLabel;
		private System.Windows.Forms.Label bottomDepthLabel;
		private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGrid;
		private System.Windows.Forms.MenuStrip mainMenu;
		private System.Windows.Forms.GroupBox box_dtype;
		private System.Windows.Forms.RadioButton btn_thick;
		private System.Windows.Forms.RadioButton btn_depth;
		private Label RGEinfoLabel;
        private Label label1;
        private ToolStripMenuItem видToolStripMenuItem;
        private ToolStripMenuItem окноToolStripMenuItem;
        private ToolStripMenuItem справкаToolStripMenuItem;
        private ToolStripMenuItem размерШрифтаToolStripMenuItem;
        private ToolStripMenuItem обычныйToolStripMenuItem;
        private ToolStripMenuItem крупныйToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem показатьШтриховкуToolStripMenuItem;
        private ToolStripMenuItem зафиксироватьЭлементыОкнаToolStripMenuItem;

        protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RgeOnHoleForm));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.topDepthLabel = new System.Windows.Forms.Label();
            this.bottomDepthLabel = new System.Windows.Forms.Label();
            this.c1FlexGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.видToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.размерШрифтаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.обычныйToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.крупныйToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.показатьШтриховкуToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.окноToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.зафиксироватьЭлементыОкнаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.справкаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.box_dtype = new System.Windows.Forms.GroupBox();
            this.btn_thick = new System.Windows.Forms.RadioButton();
            this.btn_depth = new System.Windows.Forms.RadioButton();
            this.RGEinfoLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid)).BeginInit();
            this.mainMenu.SuspendLayout();
            this.box_dtype.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(270, 321);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 13;
            this.btn_cancel.Text = "Отмена";
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(187, 321);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 12;
            this.btn_ok.Text = "OK";
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // topDepthLabel
            // 
            this.topDepthLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.topDepthLabel.Location = new System.Drawing.Point(12, 60);
            this.topDepthLabel.Name = "topDepthLabel";
            this.topDepthLabel.Size = new System.Drawing.Size(119, 19);
            this.topDepthLabel.TabIndex = 14;
            // 
            // bottomDepthLabel
            // 
            this.bottomDepthLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.bottomDepthLabel.Location = new System.Drawing.Point(12, 281);
            this.bottomDepthLabel.Name = "bottomDepthLabel";
            this.bottomDepthLabel.Size = new System.Drawing.Size(119, 19);
            this.bottomDepthLabel.TabIndex = 15;
            // 
            // c1FlexGrid
            // 
            this.c1FlexGrid.AllowAddNew = true;
            this.c1FlexGrid.AllowDelete = true;
            this.c1FlexGrid.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
            this.c1FlexGrid.ColumnInfo = resources.GetString("c1FlexGrid.ColumnInfo");
            this.c1FlexGrid.Location = new System.Drawing.Point(12, 82);
            this.c1FlexGrid.Name = "c1FlexGrid";
            this.c1FlexGrid.Rows.Count = 1;
            this.c1FlexGrid.Rows.DefaultSize = 17;
            this.c1FlexGrid.Size = new System.Drawing.Size(560, 196);
            this.c1FlexGrid.StyleInfo = resources.GetString("c1FlexGrid.StyleInfo");
            this.c1FlexGrid.TabIndex = 16;
            this.c1FlexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.c1FlexGrid_AfterEdit);
            this.c1FlexGrid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.c1FlexGrid_OwnerDrawCell);
            this.c1FlexGrid.BeforeDeleteRow += new C1.Win.C1FlexGrid.RowColEventHandler(this.c1FlexGrid_BeforeDeleteRow);
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.видToolStripMenuItem,
            this.окноToolStripMenuItem,
            this.справкаToolStripMenuItem});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(584, 24);
            this.mainMenu.TabIndex = 17;
            this.mainMenu.Text = "MainMenu";
            // 
            // видToolStripMenuItem
            // 
            this.видToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.размерШрифтаToolStripMenuItem,
            this.toolStripSeparator1,
            this.показатьШтриховкуToolStripMenuItem});
            this.видToolStripMenuItem.Name = "видToolStripMenuItem";
            this.видToolStripMenuItem.Size = new System.Drawing.Size(38, 20);
            this.видToolStripMenuItem.Text = "Вид";
            // 
            // размерШрифтаToolStripMenuItem
            // 
            this.размерШрифтаToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.обычныйToolStripMenuItem,
            this.крупныйToolStripMenuItem});
            this.размерШрифтаToolStripMenuItem.Name = "размерШрифтаToolStripMenuItem";
            this.размерШрифтаToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.размерШрифтаToolStripMenuItem.Text = "Размер шрифта";
            // 
            // обычныйToolStripMenuItem
            // 
            this.обычныйToolStripMenuItem.Checked = true;
            this.обычныйToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.обычныйToolStripMenuItem.Name = "обычныйToolStripMenuItem";
            this.обычныйToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.обычныйToolStripMenuItem.Text = "Обычный";
            this.обычныйToolStripMenuItem.Click += new System.EventHandler(this.обычныйToolStripMenuItem_Click);
            // 
            // крупныйToolStripMenuItem
            // 
            this.крупныйToolStripMenuItem.Name = "крупныйToolStripMenuItem";
            this.крупныйToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.крупныйToolStripMenuItem.Text = "Крупный";
            this.крупныйToolStripMenuItem.Click += new System.EventHandler(this.крупныйToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(189, 6);
            // 
            // показатьШтриховкуToolStripMenuItem
            // 
            this.показатьШтриховкуToolStripMenuItem.Checked = true;
            this.показатьШтриховкуToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.показатьШтриховкуToolStripMenuItem.Name = "показатьШтриховкуToolStripMenuItem";
            this.показатьШтриховкуToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.показатьШтриховкуToolStripMenuItem.Text = "Показать штриховку";
            this.показатьШтриховкуToolStripMenuItem.Click += new System.EventHandler(this.показатьШтриховкуToolStripMenuItem_Click);
            // 
            // окноToolStripMenuItem
            // 
            this.окноToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.зафиксироватьЭлементыОкнаToolStripMenuItem});
            this.окноToolStripMenuItem.Name = "окноToolStripMenuItem";
            this.окноToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
            this.окноToolStripMenuItem.Text = "Окно";
            // 
            // зафиксироватьЭлементыОкнаToolStripMenuItem
            // 
            this.зафиксироватьЭлементыОкнаToolStripMenuItem.Name = "зафиксироватьЭлементыОкнаToolStripMenuItem";
            this.зафиксироватьЭлементыОкнаToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.зафиксироватьЭлементыОкнаToolStripMenuItem.Text = "Зафиксировать элементы окна";
            this.зафиксироватьЭлементыОкнаToolStripMenuItem.Click += new System.EventHandler(this.зафиксироватьЭлементыОкнаToolStripMenuItem_Click);
            // 
            // справкаToolStripMenuItem
            // 
            this.справкаToolStripMenuItem.Name = "справкаToolStripMenuItem";
            this.справкаToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this.справкаToolStripMenuItem.Text = "Справка";
            this.справкаToolStripMenuItem.Click += new System.EventHandler(this.справкаToolStripMenuItem_Click);
            // 
            // box_dtype
            // 
            this.box_dtype.Controls.Add(this.btn_thick);
            this.box_dtype.Controls.Add(this.btn_depth);
            this.box_dtype.Location = new System.Drawing.Point(364, 284);
            this.box_dtype.Name = "box_dtype";
            this.box_dtype.Size = new System.Drawing.Size(208, 45);
            this.box_dtype.TabIndex = 33;
            this.box_dtype.TabStop = false;
            this.box_dtype.Text = "Тип ввода глубины";
            // 
            // btn_thick
            // 
            this.btn_thick.Location = new System.Drawing.Point(112, 16);
            this.btn_thick.Name = "btn_thick";
            this.btn_thick.Size = new System.Drawing.Size(92, 27);
            this.btn_thick.TabIndex = 1;
            this.btn_thick.Text = "по мощности";
            this.btn_thick.CheckedChanged += new System.EventHandler(this.btn_thick_CheckedChanged);
            // 
            // btn_depth
            // 
            this.btn_depth.Checked = true;
            this.btn_depth.Location = new System.Drawing.Point(12, 16);
            this.btn_depth.Name = "btn_depth";
            this.btn_depth.Size = new System.Drawing.Size(100, 27);
            this.btn_depth.TabIndex = 0;
            this.btn_depth.TabStop = true;
            this.btn_depth.Text = "по глубине до";
            this.btn_depth.CheckedChanged += new System.EventHandler(this.btn_depth_CheckedChanged);
            // 
            // RGEinfoLabel
            // 
            this.RGEinfoLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.RGEinfoLabel.Location = new System.Drawing.Point(44, 32);
            this.RGEinfoLabel.Name = "RGEinfoLabel";
            this.RGEinfoLabel.Size = new System.Drawing.Size(528, 19);
            this.RGEinfoLabel.TabIndex = 34;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 35;
            this.label1.Text = "ИГЭ:";
            // 
            // RgeOnHoleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 357);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.RGEinfoLabel);
            this.Controls.Add(this.box_dtype);
            this.Controls.Add(this.c1FlexGrid);
            this.Controls.Add(this.bottomDepthLabel);
            this.Controls.Add(this.topDepthLabel);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.mainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mainMenu;
            this.MinimumSize = new System.Drawing.Size(450, 250);
            this.Name = "RgeOnHoleForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Редактирование консистенции (влажности)";
            this.Load += new System.EventHandler(this.RgeOnHoleForm_Load);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.RgeOnHoleForm_Layout);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid)).EndInit();
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.box_dtype.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        private void InitializeComponent(string fieldName, string IGR, string naimen, double depthFrom, double depthTo, int cons)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RgeOnHoleForm));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.topDepthLabel = new System.Windows.Forms.Label();
            this.bottomDepthLabel = new System.Windows.Forms.Label();
            this.c1FlexGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.видToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.размерШрифтаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.обычныйToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.крупныйToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.показатьШтриховкуToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.окноToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.зафиксироватьЭлементыОкнаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.справкаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.box_dtype = new System.Windows.Forms.GroupBox();
            this.btn_thick = new System.Windows.Forms.RadioButton();
            this.btn_depth = new System.Windows.Forms.RadioButton();
            this.RGEinfoLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid)).BeginInit();
            this.mainMenu.SuspendLayout();
            this.box_dtype.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(270, 321);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 13;
            this.btn_cancel.Text = "Отмена";
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(187, 321);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 12;
            this.btn_ok.Text = "OK";
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // topDepthLabel
            // 
            this.topDepthLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.topDepthLabel.Location = new System.Drawing.Point(12, 60);
            this.topDepthLabel.Name = "topDepthLabel";
            this.topDepthLabel.Size = new System.Drawing.Size(119, 19);
            this.topDepthLabel.TabIndex = 14;
            // 
            // bottomDepthLabel
            // 
            this.bottomDepthLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.bottomDepthLabel.Location = new System.Drawing.Point(12, 281);
            this.bottomDepthLabel.Name = "bottomDepthLabel";
            this.bottomDepthLabel.Size = new System.Drawing.Size(119, 19);
            this.bottomDepthLabel.TabIndex = 15;
            // 
            // c1FlexGrid
            // 
            this.c1FlexGrid.AllowAddNew = true;
            this.c1FlexGrid.AllowDelete = true;
            this.c1FlexGrid.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
            this.c1FlexGrid.ColumnInfo = resources.GetString("c1FlexGrid.ColumnInfo");
            this.c1FlexGrid.Location = new System.Drawing.Point(12, 82);
            this.c1FlexGrid.Name = "c1FlexGrid";
            this.c1FlexGrid.Rows.Count = 1;
            this.c1FlexGrid.Rows.DefaultSize = 17;
            this.c1FlexGrid.Size = new System.Drawing.Size(560, 196);
            this.c1FlexGrid.StyleInfo = resources.GetString("c1FlexGrid.StyleInfo");
            this.c1FlexGrid.TabIndex = 16;
            this.c1FlexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.c1FlexGrid_AfterEdit);
            this.c1FlexGrid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.c1FlexGrid_OwnerDrawCell);
            this.c1FlexGrid.BeforeDeleteRow += new C1.Win.C1FlexGrid.RowColEventHandler(this.c1FlexGrid_BeforeDeleteRow);
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.видToolStripMenuItem,
            this.окноToolStripMenuItem,
            this.справкаToolStripMenuItem});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(584, 24);
            this.mainMenu.TabIndex = 17;
            this.mainMenu.Text = "MainMenu";
            // 
            // видToolStripMenuItem
            // 
            this.видToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.размерШрифтаToolStripMenuItem,
            this.toolStripSeparator1,
            this.показатьШтриховкуToolStripMenuItem});
            this.видToolStripMenuItem.Name = "видToolStripMenuItem";
            this.видToolStripMenuItem.Size = new System.Drawing.Size(38, 20);
            this.видToolStripMenuItem.Text = "Вид";
            // 
            // размерШрифтаToolStripMenuItem
            // 
            this.размерШрифтаToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.обычныйToolStripMenuItem,
            this.крупныйToolStripMenuItem});
            this.размерШрифтаToolStripMenuItem.Name = "размерШрифтаToolStripMenuItem";
            this.размерШрифтаToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.размерШрифтаToolStripMenuItem.Text = "Размер шрифта";
            // 
            // обычныйToolStripMenuItem
            // 
            this.обычныйToolStripMenuItem.Checked = true;
            this.обычныйToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.обычныйToolStripMenuItem.Name = "обычныйToolStripMenuItem";
            this.обычныйToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.обычныйToolStripMenuItem.Text = "Обычный";
            this.обычныйToolStripMenuItem.Click += new System.EventHandler(this.обычныйToolStripMenuItem_Click);
            // 
            // крупныйToolStripMenuItem
            // 
            this.крупныйToolStripMenuItem.Name = "крупныйToolStripMenuItem";
            this.крупныйToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.крупныйToolStripMenuItem.Text = "Крупный";
            this.крупныйToolStripMenuItem.Click += new System.EventHandler(this.крупныйToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(189, 6);
            // 
            // показатьШтриховкуToolStripMenuItem
            // 
            this.показатьШтриховкуToolStripMenuItem.Checked = true;
            this.показатьШтриховкуToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.показатьШтриховкуToolStripMenuItem.Name = "показатьШтриховкуToolStripMenuItem";
            this.показатьШтриховкуToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.показатьШтриховкуToolStripMenuItem.Text = "Показать штриховку";
            this.показатьШтриховкуToolStripMenuItem.Click += new System.EventHandler(this.показатьШтриховкуToolStripMenuItem_Click);
            // 
            // окноToolStripMenuItem
            // 
            this.окноToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.зафиксироватьЭлементыОкнаToolStripMenuItem});
            this.окноToolStripMenuItem.Name = "окноToolStripMenuItem";
            this.окноToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
            this.окноToolStripMenuItem.Text = "Окно";
            // 
            // зафиксироватьЭлементыОкнаToolStripMenuItem
            // 
            this.зафиксироватьЭлементыОкнаToolStripMenuItem.Name = "зафиксироватьЭлементыОкнаToolStripMenuItem";
            this.зафиксироватьЭлементыОкнаToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.зафиксироватьЭлементыОкнаToolStripMenuItem.Text = "Зафиксировать элементы окна";
            this.зафиксироватьЭлементыОкнаToolStripMenuItem.Click += new System.EventHandler(this.зафиксироватьЭлементыОкнаToolStripMenuItem_Click);
            // 
            // справкаToolStripMenuItem
            // 
            this.справкаToolStripMenuItem.Name = "справкаToolStripMenuItem";
            this.справкаToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this.справкаToolStripMenuItem.Text = "Справка";
            this.справкаToolStripMenuItem.Click += new System.EventHandler(this.справкаToolStripMenuItem_Click);
            // 
            // box_dtype
            // 
            this.box_dtype.Controls.Add(this.btn_thick);
            this.box_dtype.Controls.Add(this.btn_depth);
            this.box_dtype.Location = new System.Drawing.Point(364, 284);
            this.box_dtype.Name = "box_dtype";
            this.box_dtype.Size = new System.Drawing.Size(208, 45);
            this.box_dtype.TabIndex = 33;
            this.box_dtype.TabStop = false;
            this.box_dtype.Text = "Тип ввода глубины";
            // 
            // btn_thick
            // 
            this.btn_thick.Location = new System.Drawing.Point(112, 16);
            this.btn_thick.Name = "btn_thick";
            this.btn_thick.Size = new System.Drawing.Size(92, 27);
            this.btn_thick.TabIndex = 1;
            this.btn_thick.Text = "по мощности";
            this.btn_thick.CheckedChanged += new System.EventHandler(this.btn_thick_CheckedChanged);
            // 
            // btn_depth
            // 
            this.btn_depth.Checked = true;
            this.btn_depth.Location = new System.Drawing.Point(12, 16);
            this.btn_depth.Name = "btn_depth";
            this.btn_depth.Size = new System.Drawing.Size(100, 27);
            this.btn_depth.TabIndex = 0;
            this.btn_depth.TabStop = true;
            this.btn_depth.Text = "по глубине до";
            this.btn_depth.CheckedChanged += new System.EventHandler(this.btn_depth_CheckedChanged);
            // 
            // RGEinfoLabel
            // 
            this.RGEinfoLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.RGEinfoLabel.Location = new System.Drawing.Point(44, 32);
            this.RGEinfoLabel.Name = "RGEinfoLabel";
            this.RGEinfoLabel.Size = new System.Drawing.Size(528, 19);
            this.RGEinfoLabel.TabIndex = 34;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 35;
            this.label1.Text = "ИГЭ:";
            // 
            // RgeOnHoleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 357);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.RGEinfoLabel);
            this.Controls.Add(this.box_dtype);
            this.Controls.Add(this.c1FlexGrid);
            this.Controls.Add(this.bottomDepthLabel);
            this.Controls.Add(this.topDepthLabel);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.mainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mainMenu;
            this.MinimumSize = new System.Drawing.Size(450, 250);
            this.Name = "RgeOnHoleForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Редактирование консистенции (влажности)";
            this.Load += new System.EventHandler(this.RgeOnHoleForm_Load);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.RgeOnHoleForm_Layout);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid)).EndInit();
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.box_dtype.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
