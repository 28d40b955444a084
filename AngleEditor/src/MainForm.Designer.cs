using System;
using System.Windows.Forms;

namespace AngleEditor
{
    partial class MainForm
    {
        #region Windows Form Designer generated code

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.вид_mainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.шрифт_вид_mainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.колонкиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.настройки_mainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mainStatus = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.LTgroupBox = new System.Windows.Forms.GroupBox();
            this.LTradioButton_h = new System.Windows.Forms.RadioButton();
            this.LTradioButton_v = new System.Windows.Forms.RadioButton();
            this.OK_btn = new System.Windows.Forms.Button();
            this.Cancel_btn = new System.Windows.Forms.Button();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.trackBar = new System.Windows.Forms.TrackBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.view_btn = new System.Windows.Forms.Button();
            this.excel_button = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonDec = new System.Windows.Forms.Button();
            this.buttonInc = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.angleTable = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.InsertAngle = new System.Windows.Forms.ToolStripMenuItem();
            this.DelAngle = new System.Windows.Forms.ToolStripMenuItem();
            this.ShowAngle = new System.Windows.Forms.ToolStripMenuItem();
            this.DivideEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.EditAngle = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenu.SuspendLayout();
            this.mainStatus.SuspendLayout();
            this.LTgroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.angleTable)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.вид_mainMenu,
            this.настройки_mainMenu});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(962, 24);
            this.mainMenu.TabIndex = 0;
            this.mainMenu.Text = "menuStrip1";
            // 
            // вид_mainMenu
            // 
            this.вид_mainMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.шрифт_вид_mainMenu,
            this.колонкиToolStripMenuItem});
            this.вид_mainMenu.Name = "вид_mainMenu";
            this.вид_mainMenu.Size = new System.Drawing.Size(38, 20);
            this.вид_mainMenu.Text = "Вид";
            // 
            // шрифт_вид_mainMenu
            // 
            this.шрифт_вид_mainMenu.Name = "шрифт_вид_mainMenu";
            this.шрифт_вид_mainMenu.Size = new System.Drawing.Size(129, 22);
            this.шрифт_вид_mainMenu.Text = "Шрифт...";
            this.шрифт_вид_mainMenu.Click += new System.EventHandler(this.шрифт_вид_mainMenu_Click);
            // 
            // колонкиToolStripMenuItem
            // 
            this.колонкиToolStripMenuItem.Name = "колонкиToolStripMenuItem";
            this.колонкиToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.колонкиToolStripMenuItem.Text = "Колонки...";
            this.колонкиToolStripMenuItem.Click += new System.EventHandler(this.колонкиToolStripMenuItem_Click);
            // 
            // настройки_mainMenu
            // 
            this.настройки_mainMenu.Name = "настройки_mainMenu";
            this.настройки_mainMenu.Size = new System.Drawing.Size(85, 20);
            this.настройки_mainMenu.Text = "Настройки...";
            this.настройки_mainMenu.Click += new System.EventHandler(this.настройки_mainMenu_Click);
            // 
            // mainStatus
            // 
            this.mainStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel2});
            this.mainStatus.Location = new System.Drawing.Point(0, 517);
            this.mainStatus.Name = "mainStatus";
            this.mainStatus.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.mainStatus.Size = new System.Drawing.Size(962, 25);
            this.mainStatus.TabIndex = 1;
            this.mainStatus.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusLabel1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(447, 20);
            this.toolStripStatusLabel1.Spring = true;
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.AutoSize = false;
            this.toolStripStatusLabel3.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.toolStripStatusLabel3.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusLabel3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(250, 20);
            this.toolStripStatusLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.AutoSize = false;
            this.toolStripStatusLabel2.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusLabel2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(250, 20);
            this.toolStripStatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LTgroupBox
            // 
            this.LTgroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LTgroupBox.Controls.Add(this.LTradioButton_h);
            this.LTgroupBox.Controls.Add(this.LTradioButton_v);
            this.LTgroupBox.Location = new System.Drawing.Point(3, 3);
            this.LTgroupBox.Name = "LTgroupBox";
            this.LTgroupBox.Size = new System.Drawing.Size(231, 44);
            this.LTgroupBox.TabIndex = 2;
            this.LTgroupBox.TabStop = false;
            this.LTgroupBox.Text = "Расположение таблицы";
            // 
            // LTradioButton_h
            // 
            this.LTradioButton_h.AutoSize = true;
            this.LTradioButton_h.Location = new System.Drawing.Point(120, 18);
            this.LTradioButton_h.Name = "LTradioButton_h";
            this.LTradioButton_h.Size = new System.Drawing.Size(107, 17);
            this.LTradioButton_h.TabIndex = 1;
            this.LTradioButton_h.Text = "горизонтальное";
            this.LTradioButton_h.UseVisualStyleBackColor = true;
            // 
            // LTradioButton_v
            // 
            this.LTradioButton_v.AutoSize = true;
            this.LTradioButton_v.Checked = true;
            this.LTradioButton_v.Location = new System.Drawing.Point(7, 18);
            this.LTradioButton_v.Name = "LTradioButton_v";
            this.LTradioButton_v.Size = new System.Drawing.Size(96, 17);
            this.LTradioButton_v.TabIndex = 0;
            this.LTradioButton_v.TabStop = true;
            this.LTradioButton_v.Text = "вертикальное";
            this.LTradioButton_v.UseVisualStyleBackColor = true;
            this.LTradioButton_v.CheckedChanged += new System.EventHandler(this.LTradioButton_v_CheckedChanged);
            // 
            // OK_btn
            // 
            this.OK_btn.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            this.OK_btn.Location = new System.Drawing.Point(403, 491);
            this.OK_btn.Name = "OK_btn";
            this.OK_btn.Size = new System.Drawing.Size(75, 23);
            this.OK_btn.TabIndex = 4;
            this.OK_btn.Text = "OK";
            this.OK_btn.UseVisualStyleBackColor = true;
            this.OK_btn.Click += new System.EventHandler(this.OK_btn_Click);
            // 
            // Cancel_btn
            // 
            this.Cancel_btn.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            this.Cancel_btn.Location = new System.Drawing.Point(484, 491);
            this.Cancel_btn.Name = "Cancel_btn";
            this.Cancel_btn.Size = new System.Drawing.Size(75, 23);
            this.Cancel_btn.TabIndex = 5;
            this.Cancel_btn.Text = "Отмена";
            this.Cancel_btn.UseVisualStyleBackColor = true;
            this.Cancel_btn.Click += new System.EventHandler(this.Cancel_btn_Click);
            // 
            // fontDialog
            // 
            this.fontDialog.AllowScriptChange = false;
            this.fontDialog.AllowVerticalFonts = false;
            this.fontDialog.FontMustExist = true;
            this.fontDialog.MaxSize = 14;
            this.fontDialog.MinSize = 8;
            this.fontDialog.ShowEffects = false;
            // 
            // trackBar
            // 
            this.trackBar.AutoSize = false;
            this.trackBar.Location = new System.Drawing.Point(6, 17);
            this.trackBar.Maximum = 100;
            this.trackBar.Minimum = 30;
            this.trackBar.Name = "trackBar";
            this.trackBar.Size = new System.Drawing.Size(141, 20);
            this.trackBar.TabIndex = 6;
            this.trackBar.TickFrequency = 10;
            this.trackBar.Value = 100;
            this.trackBar.ValueChanged += new System.EventHandler(this.trackBar_ValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.trackBar);
            this.groupBox1.Location = new System.Drawing.Point(670, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(153, 44);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Прозрачность окна";
            // 
            // view_btn
            // 
            this.view_btn.Location = new System.Drawing.Point(367, 11);
            this.view_btn.Margin = new System.Windows.Forms.Padding(3, 11, 3, 11);
            this.view_btn.Name = "view_btn";
            this.view_btn.Size = new System.Drawing.Size(151, 23);
            this.view_btn.TabIndex = 8;
            this.view_btn.Text = "Показать текущий угол";
            this.view_btn.UseVisualStyleBackColor = true;
            this.view_btn.Click += new System.EventHandler(this.view_btn_Click);
            // 
            // excel_button
            // 
            this.excel_button.Location = new System.Drawing.Point(524, 11);
            this.excel_button.Margin = new System.Windows.Forms.Padding(3, 11, 3, 11);
            this.excel_button.Name = "excel_button";
            this.excel_button.Size = new System.Drawing.Size(140, 23);
            this.excel_button.TabIndex = 9;
            this.excel_button.Text = "Экспорт в Excel...";
            this.excel_button.UseVisualStyleBackColor = true;
            this.excel_button.Click += new System.EventHandler(this.excel_button_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Масштаб:";
            // 
            // buttonDec
            // 
            this.buttonDec.Location = new System.Drawing.Point(69, 11);
            this.buttonDec.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.buttonDec.Name = "buttonDec";
            this.buttonDec.Size = new System.Drawing.Size(23, 23);
            this.buttonDec.TabIndex = 11;
            this.buttonDec.Text = "<";
            this.buttonDec.UseVisualStyleBackColor = true;
            this.buttonDec.Click += new System.EventHandler(this.buttonDec_Click);
            // 
            // buttonInc
            // 
            this.buttonInc.Location = new System.Drawing.Point(92, 11);
            this.buttonInc.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.buttonInc.Name = "buttonInc";
            this.buttonInc.Size = new System.Drawing.Size(23, 23);
            this.buttonInc.TabIndex = 12;
            this.buttonInc.Text = ">";
            this.buttonInc.UseVisualStyleBackColor = true;
            this.buttonInc.Click += new System.EventHandler(this.buttonInc_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.buttonDec);
            this.groupBox2.Controls.Add(this.buttonInc);
            this.groupBox2.Location = new System.Drawing.Point(240, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(121, 44);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Масштабирование";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.angleTable, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 27);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(938, 458);
            this.tableLayoutPanel1.TabIndex = 16;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.LTgroupBox);
            this.flowLayoutPanel1.Controls.Add(this.groupBox2);
            this.flowLayoutPanel1.Controls.Add(this.view_btn);
            this.flowLayoutPanel1.Controls.Add(this.excel_button);
            this.flowLayoutPanel1.Controls.Add(this.groupBox1);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(932, 53);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // angleTable
            // 
            this.angleTable.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.angleTable.AllowFiltering = true;
            this.angleTable.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.angleTable.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.angleTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.angleTable.AutoClipboard = true;
            this.angleTable.ClipboardCopyMode = C1.Win.C1FlexGrid.ClipboardCopyModeEnum.DataAndRowHeaders;
            this.angleTable.ColumnInfo = "0,0,0,0,0,85,Columns:";
            this.angleTable.ContextMenuStrip = this.contextMenuStrip1;
            this.angleTable.Location = new System.Drawing.Point(3, 62);
            this.angleTable.Name = "angleTable";
            this.angleTable.Rows.Count = 0;
            this.angleTable.Rows.DefaultSize = 17;
            this.angleTable.Rows.Fixed = 0;
            this.angleTable.Size = new System.Drawing.Size(932, 393);
            this.angleTable.StyleInfo = resources.GetString("angleTable.StyleInfo");
            this.angleTable.TabIndex = 3;
            this.angleTable.MouseEnterCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.angleTable_MouseEnterCell);
            this.angleTable.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.angleTable_CellChanged);
            this.angleTable.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.angleTable_BeforeEdit);
            this.angleTable.AfterResizeColumn += new C1.Win.C1FlexGrid.RowColEventHandler(this.angleTable_AfterResizeColumn);
            this.angleTable.AfterResizeRow += new C1.Win.C1FlexGrid.RowColEventHandler(this.angleTable_AfterResizeRow);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.InsertAngle,
            this.DelAngle,
            this.ShowAngle,
            this.DivideEdit,
            this.EditAngle});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(248, 114);
            // 
            // InsertAngle
            // 
            this.InsertAngle.Name = "InsertAngle";
            this.InsertAngle.Size = new System.Drawing.Size(247, 22);
            this.InsertAngle.Text = "Вставить угол";
            this.InsertAngle.Click += new System.EventHandler(this.InsertAngle_Click);
            // 
            // DelAngle
            // 
            this.DelAngle.Name = "DelAngle";
            this.DelAngle.Size = new System.Drawing.Size(247, 22);
            this.DelAngle.Text = "Удалить угол";
            this.DelAngle.Click += new System.EventHandler(this.DelAngle_Click);
            // 
            // ShowAngle
            // 
            this.ShowAngle.Name = "ShowAngle";
            this.ShowAngle.Size = new System.Drawing.Size(247, 22);
            this.ShowAngle.Text = "Показать угол";
            this.ShowAngle.Click += new System.EventHandler(this.ShowAngle_Click);
            // 
            // DivideEdit
            // 
            this.DivideEdit.Name = "DivideEdit";
            this.DivideEdit.Size = new System.Drawing.Size(247, 22);
            this.DivideEdit.Text = "Поотводная разбивка";
            this.DivideEdit.Click += new System.EventHandler(this.DivideEdit_Click);
            // 
            // EditAngle
            // 
            this.EditAngle.Name = "EditAngle";
            this.EditAngle.Size = new System.Drawing.Size(247, 22);
            this.EditAngle.Text = "Редактор угла (смещение угла)";
            this.EditAngle.Click += new System.EventHandler(this.EditAngle_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(962, 542);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.Cancel_btn);
            this.Controls.Add(this.OK_btn);
            this.Controls.Add(this.mainStatus);
            this.Controls.Add(this.mainMenu);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mainMenu;
            this.MinimumSize = new System.Drawing.Size(360, 360);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Редактор углов";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.mainStatus.ResumeLayout(false);
            this.mainStatus.PerformLayout();
            this.LTgroupBox.ResumeLayout(false);
            this.LTgroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.angleTable)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

        #region Элементы

        private MenuStrip mainMenu;
        private StatusStrip mainStatus;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripStatusLabel3;

        private GroupBox LTgroupBox;
        private RadioButton LTradioButton_v;
        private RadioButton LTradioButton_h;
        private Button OK_btn;
        private Button Cancel_btn;

        private ToolStripMenuItem вид_mainMenu;
        private ToolStripMenuItem настройки_mainMenu;
        private ToolStripMenuItem шрифт_вид_mainMenu;
        private FontDialog fontDialog;
        private ToolStripMenuItem колонкиToolStripMenuItem;

        private TrackBar trackBar;
        private GroupBox groupBox1;
        private Button view_btn;
        private Button excel_button;
        private Label label1;
        private Button buttonDec;
        private Button buttonInc;
        private GroupBox groupBox2;
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel1;
        private C1.Win.C1FlexGrid.C1FlexGrid angleTable;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem InsertAngle;
        private ToolStripMenuItem DelAngle;
        private ToolStripMenuItem ShowAngle;
        private ToolStripMenuItem DivideEdit;
        private ToolStripMenuItem EditAngle;

        #endregion
    }
}
