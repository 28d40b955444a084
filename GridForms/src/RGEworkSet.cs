/*
 * A Windows Forms dialog that edits a list of ground (soil) entries in a C1FlexGrid, with a menu
 * bar and buttons for insert, replace, save and cancel. Each constructor creates a fresh DataSet
 * from GroundInterface, builds the controls, then records the designed sizes and positions of the
 * form and its main controls in the public int fields. The event handlers wired in
 * InitializeComponent are defined in other parts of this partial class.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Xml.Serialization;
using System.Text;
using GeoDataBase;
using C1.Win.C1FlexGrid;

namespace GridForms
{
	public partial class RGEworkSet : System.Windows.Forms.Form
	{
        /// <summary>
        /// Starts empty and is set only by the two-argument constructor, so a form built with the
        /// parameterless constructor keeps the empty string.
        /// </summary>
        public string projectPath = "";
        public bool showHatch;
        public string hatchStr;
        public ArrayList hatchList = new ArrayList();
        public HatchList allHatchList = new HatchList();

        public bool isHatch;
        public RGEworkSet.hatch_Data hatchData;

		private System.Windows.Forms.Button btnCancel;
        public C1.Win.C1FlexGrid.C1FlexGrid c1FlexGrid1;
		private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem menuItem1;
        public System.Windows.Forms.Button btnInsert;
		public System.Windows.Forms.Button btnReplace;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menu_help;
		private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.MenuItem menuItem15;
		private System.Windows.Forms.MenuItem menuItem16;
		private System.Windows.Forms.MenuItem menuItem17;
		private System.Windows.Forms.MenuItem menuItem18;
		private System.Windows.Forms.MenuItem menuItem19;
		private System.Windows.Forms.MenuItem menuItem20;
        private System.Windows.Forms.MenuItem menuItem21;
        private System.Windows.Forms.ToolTip toolTip;
		public Button btn_insert;
		public Button btn_replace;
		private Button btn_grunt;
		private MenuItem menu_row_copy;
		private MenuItem menu_row_del;
		private MenuItem menu_row_paste;
		private MenuItem menu_row_add;
		private MenuItem menu_grunt;
		private MenuItem menu_sort_name;
		private MenuItem menu_sort_num;
        private MenuItem menu_gindex;
		private System.Windows.Forms.GroupBox groupBox;
        private MenuItem menu_delgindex;
		private MenuItem menu_export;
		private MenuItem menu_exp_access;
		private MenuItem menu_exp_excel;
		private MenuItem menu_exp_ofg;
		private MenuItem menu_exp_txt;
		private MenuItem menu_exp_legend;
		public  SaveFileDialog saveFileDialog;
		private MenuItem menu_window;
		private MenuItem menu_window1;
        private MenuItem menu_view;
		private MenuItem menu_rh;
		private MenuItem menu_rh_min;
		private MenuItem menu_rh_txt;
		private MenuItem menuItem9;
		private MenuItem menu_font;
		private MenuItem menu_font_norm;
		private MenuItem menu_font_large;
		private MenuItem menu_sh;
		private MenuItem menu_sep;
		private IContainer components;
		private OpenFileDialog openFileDialog1;
        /// <summary>
        /// Filled by GroundInterface.CreateDataSet in both constructors, so it is never null once
        /// construction ends.
        /// </summary>
        public System.Data.DataSet rgeDataSet;

        public RGEworkSet.RGE_RowData dataBuffer;

        private RTF _rtf = new RTF();
        /// <summary>
        /// Set only by the two-argument constructor; the parameterless constructor leaves it null.
        /// </summary>
        public string DataBasestr;
        /// <summary>
        /// This field and the ones through groupBoxTop hold the layout as built by
        /// InitializeComponent, before the user resizes anything. They are plain public fields that
        /// any caller can overwrite.
        /// </summary>
        public int formHeight;
        public int formWidth;
        public int c1FlexGrid1Width;
        public int c1FlexGrid1Height;
        public int btnInsertLeft;
        public int btnInsertTop;
        public int btnReplaceLeft;
        public int btnReplaceTop;
        public int btnSaveLeft;
        public int btnSaveTop;
        public int btnCancelLeft;
        public int btnCancelTop;
        public int groupBoxLeft;
        public int groupBoxTop;
        public HolesDisp2 parent;

		/// <summary>
		/// The layout snapshot must run after InitializeComponent, because the controls it reads do
		/// not exist before that call.
		/// </summary>
		public RGEworkSet(string DBstr, string prPath)
		{
            projectPath = prPath;

            IGroundInterface groundInterface = new GroundInterface();
            rgeDataSet = groundInterface.CreateDataSet();
            
			// string.Copy makes separate string instances, one for the InitializeComponent
			// argument and one kept in DataBasestr.
			string workString= string.Copy(DBstr);
            DataBasestr = string.Copy(DBstr);
			InitializeComponent(workString);
            formHeight = this.Height;
            formWidth = this.Width;
            c1FlexGrid1Width = c1FlexGrid1.Width;
            c1FlexGrid1Height = c1FlexGrid1.Height;
            btnInsertLeft = btnInsert.Left;
            btnInsertTop = btnInsert.Top;
            btnReplaceLeft = btnReplace.Left;
            btnReplaceTop = btnReplace.Top;
            btnSaveLeft = btnSave.Left;
            btnSaveTop = btnSave.Top;
            btnCancelLeft = btnCancel.Left;
            btnCancelTop = btnCancel.Top;
            groupBoxLeft = groupBox.Left;
            groupBoxTop = groupBox.Top;
		}

        /// <summary>
        /// Same setup as the other constructor, but without a database string or project path.
        /// </summary>
        public RGEworkSet()
        {
            IGroundInterface groundInterface = new GroundInterface();
            rgeDataSet = groundInterface.CreateDataSet();
            InitializeComponent("");
            formHeight = this.Height;
            formWidth = this.Width;
            c1FlexGrid1Width = c1FlexGrid1.Width;
            c1FlexGrid1Height = c1FlexGrid1.Height;
            btnInsertLeft = btnInsert.Left;
            btnInsertTop = btnInsert.Top;
            btnReplaceLeft = btnReplace.Left;
            btnReplaceTop = btnReplace.Top;
            btnSaveLeft = btnSave.Left;
            btnSaveTop = btnSave.Top;
            btnCancelLeft = btnCancel.Left;
            btnCancelTop = btnCancel.Top;
            groupBoxLeft = groupBox.Left;
            groupBoxTop = groupBox.Top;
        }

		/// <summary>
		/// Grid rows are fixed at 36 pixels because MinSize equals MaxSize, and the grid starts
		/// with one row. Its column layout and style come from the form's resources.
		/// BeginInit/EndInit and SuspendLayout/ResumeLayout hold back grid initialisation and
		/// layout until every property is set. The Import menu and all export items except Excel
		/// are disabled and have no Click handlers.
		/// </summary>
		private void InitializeComponent(string DBstri)
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RGEworkSet));
			this.btn_insert = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnInsert = new System.Windows.Forms.Button();
			this.c1FlexGrid1 = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menu_export = new System.Windows.Forms.MenuItem();
			this.btnReplace = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.groupBox = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menu_grunt = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menu_help = new System.Windows.Forms.MenuItem();
			this.btn_replace = new System.Windows.Forms.Button();
			this.btn_grunt = new System.Windows.Forms.Button();
			this.menu_sort_name = new System.Windows.Forms.MenuItem();
			this.menu_sort_num = new System.Windows.Forms.MenuItem();
			this.menu_row_copy = new System.Windows.Forms.MenuItem();
			this.menu_row_del = new System.Windows.Forms.MenuItem();
			this.menu_row_paste = new System.Windows.Forms.MenuItem();
			this.menu_row_add = new System.Windows.Forms.MenuItem();
			this.menu_gindex = new System.Windows.Forms.MenuItem();
			this.menuItem14 = new System.Windows.Forms.MenuItem();
			this.menuItem15 = new System.Windows.Forms.MenuItem();
			this.menuItem16 = new System.Windows.Forms.MenuItem();
			this.menuItem17 = new System.Windows.Forms.MenuItem();
			this.menuItem18 = new System.Windows.Forms.MenuItem();
			this.menuItem19 = new System.Windows.Forms.MenuItem();
			this.menuItem20 = new System.Windows.Forms.MenuItem();
			this.menuItem21 = new System.Windows.Forms.MenuItem();
			this.menu_exp_access = new System.Windows.Forms.MenuItem();
			this.menu_exp_excel = new System.Windows.Forms.MenuItem();
			this.menu_exp_ofg = new System.Windows.Forms.MenuItem();
			this.menu_exp_txt = new System.Windows.Forms.MenuItem();
			this.menu_exp_legend = new System.Windows.Forms.MenuItem();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.menu_delgindex = new System.Windows.Forms.MenuItem();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.menu_window = new System.Windows.Forms.MenuItem();
			this.menu_window1 = new System.Windows.Forms.MenuItem();
			this.menu_view = new System.Windows.Forms.MenuItem();
			this.menu_rh = new System.Windows.Forms.MenuItem();
			this.menu_rh_min = new System.Windows.Forms.MenuItem();
			this.menu_rh_txt = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menu_font = new System.Windows.Forms.MenuItem();
			this.menu_font_norm = new System.Windows.Forms.MenuItem();
			this.menu_font_large = new System.Windows.Forms.MenuItem();
			this.menu_sep = new System.Windows.Forms.MenuItem();
			this.menu_sh = new System.Windows.Forms.MenuItem();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid1)).BeginInit();
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// btn_insert
			// 
			this.btn_insert.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btn_insert.Image = ((System.Drawing.Image)(resources.GetObject("btn_insert.Image")));
			this.btn_insert.Location = new System.Drawing.Point(8, 4);
			this.btn_insert.Name = "btn_insert";
			this.btn_insert.Size = new System.Drawing.Size(24, 20);
			this.btn_insert.TabIndex = 7;
			this.btn_insert.TabStop = false;
			this.toolTip.SetToolTip(this.btn_insert, "Ввод нового грунта в скважину");
			this.btn_insert.Click += new System.EventHandler(this.btn_insert_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(549, 264);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Отмена";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnInsert
			// 
			this.btnInsert.Location = new System.Drawing.Point(157, 264);
			this.btnInsert.Name = "btnInsert";
			this.btnInsert.Size = new System.Drawing.Size(92, 23);
			this.btnInsert.TabIndex = 3;
			this.btnInsert.Text = "новый грунт";
			this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
			// 
			// c1FlexGrid1
			// 
			this.c1FlexGrid1.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.Both;
			this.c1FlexGrid1.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
			this.c1FlexGrid1.AutoResize = false;
			this.c1FlexGrid1.ColumnInfo = resources.GetString("c1FlexGrid1.ColumnInfo");
			this.c1FlexGrid1.Location = new System.Drawing.Point(8, 32);
			this.c1FlexGrid1.Name = "c1FlexGrid1";
			this.c1FlexGrid1.Rows.Count = 1;
			this.c1FlexGrid1.Rows.MaxSize = 36;
			this.c1FlexGrid1.Rows.MinSize = 36;
			this.c1FlexGrid1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.c1FlexGrid1.Size = new System.Drawing.Size(644, 216);
			this.c1FlexGrid1.StyleInfo = resources.GetString("c1FlexGrid1.StyleInfo");
			this.c1FlexGrid1.TabIndex = 1;
			this.c1FlexGrid1.BeforeDragRow += new C1.Win.C1FlexGrid.DragRowColEventHandler(this.c1FlexGrid1_BeforeDragRow);
			this.c1FlexGrid1.AfterDragRow += new C1.Win.C1FlexGrid.DragRowColEventHandler(this.c1FlexGrid1_AfterDragRow);
			this.c1FlexGrid1.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.c1FlexGrid1_OwnerDrawCell);
			this.c1FlexGrid1.AfterSort += new C1.Win.C1FlexGrid.SortColEventHandler(this.c1FlexGrid1_AfterSort);
			this.c1FlexGrid1.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.c1FlexGrid1_ValidateEdit);
			this.c1FlexGrid1.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.c1FlexGrid1_AfterEdit);
			this.c1FlexGrid1.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.c1FlexGrid1_AfterSelChange);
			this.c1FlexGrid1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.c1FlexGrid1_KeyPress);
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menu_export,
            this.menu_view,
            this.menuItem3,
            this.menu_grunt,
            this.menuItem5,
            this.menu_window,
            this.menu_help});
			// 
			// menuItem1
			// 
			this.menuItem1.Enabled = false;
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem15,
            this.menuItem16,
            this.menuItem17,
            this.menuItem18,
            this.menuItem19,
            this.menuItem20,
            this.menuItem21});
			this.menuItem1.Text = "Импорт";
			// 
			// menu_export
			// 
			this.menu_export.Index = 1;
			this.menu_export.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menu_exp_access,
            this.menu_exp_excel,
            this.menu_exp_ofg,
            this.menu_exp_txt,
            this.menu_exp_legend});
			this.menu_export.Text = "Экспорт";
			// 
			// btnReplace
			// 
			this.btnReplace.Location = new System.Drawing.Point(257, 264);
			this.btnReplace.Name = "btnReplace";
			this.btnReplace.Size = new System.Drawing.Size(184, 23);
			this.btnReplace.TabIndex = 4;
			this.btnReplace.Text = "новые данные текущего грунта";
			this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(461, 264);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(80, 23);
			this.btnSave.TabIndex = 5;
			this.btnSave.Text = "Сохранить";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// groupBox
			// 
			this.groupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label1});
			this.groupBox.Location = new System.Drawing.Point(37, 252);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size(415, 44);
			this.groupBox.TabIndex = 2;
			this.groupBox.TabStop = false;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(108, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Ввести в скважину:";
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 3;
			this.menuItem3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menu_row_copy,
            this.menu_row_del,
            this.menu_row_paste,
            this.menu_row_add,
            this.menuItem14,
            this.menu_gindex,
            this.menu_delgindex});
			this.menuItem3.Text = "Редактирование";
			// 
			// menu_grunt
			// 
			this.menu_grunt.Index = 4;
			this.menu_grunt.Text = "Выбор грунта";
			this.menu_grunt.Click += new System.EventHandler(this.menu_grunt_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 5;
			this.menuItem5.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menu_sort_name,
            this.menu_sort_num});
			this.menuItem5.Text = "Сортировка";
			// 
			// menu_help
			// 
			this.menu_help.Index = 7;
			this.menu_help.Text = "Справка";
			this.menu_help.Click += new System.EventHandler(this.menu_help_Click);
			// 
			// btn_replace
			// 
			this.btn_replace.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btn_replace.Image = ((System.Drawing.Image)(resources.GetObject("btn_replace.Image")));
			this.btn_replace.Location = new System.Drawing.Point(36, 4);
			this.btn_replace.Name = "btn_replace";
			this.btn_replace.Size = new System.Drawing.Size(24, 20);
			this.btn_replace.TabIndex = 8;
			this.btn_replace.TabStop = false;
			this.toolTip.SetToolTip(this.btn_replace, "Изменение данных текущего грунта скважины");
			this.btn_replace.Click += new System.EventHandler(this.btn_replace_Click);
			// 
			// btn_grunt
			// 
			this.btn_grunt.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btn_grunt.Image = ((System.Drawing.Image)(resources.GetObject("btn_grunt.Image")));
			this.btn_grunt.Location = new System.Drawing.Point(80, 4);
			this.btn_grunt.Name = "btn_grunt";
			this.btn_grunt.Size = new System.Drawing.Size(24, 20);
			this.btn_grunt.TabIndex = 9;
			this.btn_grunt.TabStop = false;
			this.toolTip.SetToolTip(this.btn_grunt, "Выбор грунта");
			this.btn_grunt.Click += new System.EventHandler(this.btn_grunt_Click);
			// 
			// menu_sort_name
			// 
			this.menu_sort_name.Index = 0;
			this.menu_sort_name.RadioCheck = true;
			this.menu_sort_name.Text = "по наименованию";
			this.menu_sort_name.Click += new System.EventHandler(this.menu_sort_name_Click);
			// 
			// menu_sort_num
			// 
			this.menu_sort_num.Index = 1;
			this.menu_sort_num.RadioCheck = true;
			this.menu_sort_num.Text = "по № РГЭ";
			this.menu_sort_num.Click += new System.EventHandler(this.menu_sort_num_Click);
			// 
			// menu_row_copy
			// 
			this.menu_row_copy.Index = 0;
			this.menu_row_copy.Text = "Копирование строки";
			this.menu_row_copy.Click += new System.EventHandler(this.menu_row_copy_Click);
			// 
			// menu_row_del
			// 
			this.menu_row_del.Index = 1;
			this.menu_row_del.Text = "Удаление строки";
			this.menu_row_del.Click += new System.EventHandler(this.menu_row_del_Click);
			// 
			// menu_row_paste
			// 
			this.menu_row_paste.Index = 2;
			this.menu_row_paste.Text = "Замена строки";
			this.menu_row_paste.Click += new System.EventHandler(this.menu_row_paste_Click);
			// 
			// menu_row_add
			// 
			this.menu_row_add.Index = 3;
			this.menu_row_add.Text = "Вставка строки";
			this.menu_row_add.Click += new System.EventHandler(this.menu_row_add_Click);
			// 
			// menu_gindex
			// 
			this.menu_gindex.Index = 5;
			this.menu_gindex.Text = "Список геол. индексов";
			this.menu_gindex.Click += new System.EventHandler(this.menu_gindex_Click);
			// 
			// menuItem14
			// 
			this.menuItem14.Index = 4;
			this.menuItem14.Text = "-";
			// 
			// menuItem15
			// 
			this.menuItem15.Index = 0;
			this.menuItem15.Text = "из Access";
			// 
			// menuItem16
			// 
			this.menuItem16.Index = 1;
			this.menuItem16.Text = "из Excel";
			// 
			// menuItem17
			// 
			this.menuItem17.Index = 2;
			this.menuItem17.Text = "из OFG";
			// 
			// menuItem18
			// 
			this.menuItem18.Index = 3;
			this.menuItem18.Text = "из TXT";
			// 
			// menuItem19
			// 
			this.menuItem19.Index = 4;
			this.menuItem19.Text = "из колонок";
			// 
			// menuItem20
			// 
			this.menuItem20.Index = 5;
			this.menuItem20.Text = "из легенды";
			// 
			// menuItem21
			// 
			this.menuItem21.Index = 6;
			this.menuItem21.Text = "из DWG";
			// 
			// menu_exp_access
			// 
			this.menu_exp_access.Enabled = false;
			this.menu_exp_access.Index = 0;
			this.menu_exp_access.Text = "в Access";
			// 
			// menu_exp_excel
			// 
			this.menu_exp_excel.Index = 1;
			this.menu_exp_excel.Text = "в Excel";
			this.menu_exp_excel.Click += new System.EventHandler(this.menu_exp_excel_Click);
			// 
			// menu_exp_ofg
			// 
			this.menu_exp_ofg.Enabled = false;
			this.menu_exp_ofg.Index = 2;
			this.menu_exp_ofg.Text = "в OFG";
			// 
			// menu_exp_txt
			// 
			this.menu_exp_txt.Enabled = false;
			this.menu_exp_txt.Index = 3;
			this.menu_exp_txt.Text = "в TXT";
			// 
			// menu_exp_legend
			// 
			this.menu_exp_legend.Enabled = false;
			this.menu_exp_legend.Index = 4;
			this.menu_exp_legend.Text = "в легенду";
			// 
			// menu_delgindex
			// 
			this.menu_delgindex.Index = 6;
			this.menu_delgindex.Text = "Удалить геол. индекс";
			this.menu_delgindex.Click += new System.EventHandler(this.menu_delgindex_Click);
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "xls";
			this.saveFileDialog.FileName = "РПГ";
			this.saveFileDialog.Title = "Сохранить в файл";
			// 
			// menu_window
			// 
			this.menu_window.Index = 6;
			this.menu_window.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menu_window1});
			this.menu_window.Text = "Окно";
			// 
			// menu_window1
			// 
			this.menu_window1.Index = 0;
			this.menu_window1.Text = "Зафиксировать элементы окна";
			this.menu_window1.Click += new System.EventHandler(this.menu_window1_Click);
			// 
			// menu_view
			// 
			this.menu_view.Index = 2;
			this.menu_view.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menu_rh,
            this.menuItem9,
            this.menu_font,
            this.menu_sep,
            this.menu_sh});
			this.menu_view.Text = "Вид";
			// 
			// menu_rh
			// 
			this.menu_rh.Index = 0;
			this.menu_rh.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menu_rh_min,
            this.menu_rh_txt});
			this.menu_rh.Text = "Выравнивание высоты строк";
			// 
			// menu_rh_min
			// 
			this.menu_rh_min.Index = 0;
			this.menu_rh_min.Text = "Минимальная";
			this.menu_rh_min.Click += new System.EventHandler(this.menu_rh_min_Click);
			// 
			// menu_rh_txt
			// 
			this.menu_rh_txt.Index = 1;
			this.menu_rh_txt.Text = "По тексту";
			this.menu_rh_txt.Click += new System.EventHandler(this.menu_rh_txt_Click);
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 1;
			this.menuItem9.Text = "-";
			// 
			// menu_font
			// 
			this.menu_font.Index = 2;
			this.menu_font.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menu_font_norm,
            this.menu_font_large});
			this.menu_font.Text = "Размер шрифта";
			// 
			// menu_font_norm
			// 
			this.menu_font_norm.Checked = true;
			this.menu_font_norm.Index = 0;
			this.menu_font_norm.RadioCheck = true;
			this.menu_font_norm.Text = "Обычный";
			this.menu_font_norm.Click += new System.EventHandler(this.menu_font_norm_Click);
			// 
			// menu_font_large
			// 
			this.menu_font_large.Index = 1;
			this.menu_font_large.RadioCheck = true;
			this.menu_font_large.Text = "Крупный";
			this.menu_font_large.Click += new System.EventHandler(this.menu_font_large_Click);
			// 
			// menu_sep
			// 
			this.menu_sep.Index = 3;
			this.menu_sep.Text = "-";
			// 
			// menu_sh
			// 
			this.menu_sh.Checked = true;
			this.menu_sh.Index = 4;
			this.menu_sh.Text = "Показать штриховку";
			this.menu_sh.Click += new System.EventHandler(this.menu_sh_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.DefaultExt = "xml";
			this.openFileDialog1.FileName = "MN_SGG.xml";
			this.openFileDialog1.Filter = "Файлы XML|*.xml";
			this.openFileDialog1.Title = "Выбор файла СГГ";
			// 
			// RGEworkSet
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(660, 301);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btn_grunt,
            this.btn_replace,
            this.btnSave,
            this.btnReplace,
            this.btn_insert,
            this.btnCancel,
            this.btnInsert,
            this.c1FlexGrid1,
            this.groupBox});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Menu = this.mainMenu;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(620, 280);
			this.Name = "RGEworkSet";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ShowInTaskbar = true;
			this.Text = "Рабочий перечень грунтов";
			this.TopMost = true;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.RGEworkSet_Closing);
			this.Load += new System.EventHandler(this.RGEworkSet_Load);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.RGEworkSet_Layout);
			((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid1)).EndInit();
			this.groupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		protected override void Dispose( bool disposing )
		{
			// The check releases components such as the tooltip only on an explicit Dispose, not
			// on a finalizer call (disposing false), and skips them when components was never
			// created.
			if (disposing && components != null)
			{
				components.Dispose();
			}

			// Runs in every case, so the base Form always releases its own resources.
			base.Dispose(disposing);
		}
	}
}
