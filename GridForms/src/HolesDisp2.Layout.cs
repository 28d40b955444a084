/*
 * Builds the form's menus, tabbed grids, toolbar buttons and dialogs, and wires their event
 * handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
namespace GridForms
{
	public partial class HolesDisp2 : System.Windows.Forms.Form
	{

	
		/// <summary>
		/// Layout and grid setup stay suspended until all properties are set.
		/// </summary>
		private void InitializeComponent(string DBstr, string DBstr_RGE)
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(HolesDisp2));
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menu_imp_access = new System.Windows.Forms.MenuItem();
			this.menu_imp_RGE = new System.Windows.Forms.MenuItem();
			this.menu_imp_excel = new System.Windows.Forms.MenuItem();
			this.menu_imp_XML = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menu_exp_access = new System.Windows.Forms.MenuItem();
			this.menu_exp_RGE = new System.Windows.Forms.MenuItem();
			this.menu_exp_excel = new System.Windows.Forms.MenuItem();
			this.menu_exp_XML = new System.Windows.Forms.MenuItem();
			this.menuItem13 = new System.Windows.Forms.MenuItem();
			this.menu_exp_col = new System.Windows.Forms.MenuItem();
			this.menuItem15 = new System.Windows.Forms.MenuItem();
			this.menuItem16 = new System.Windows.Forms.MenuItem();
			this.menu_zap_ldd = new System.Windows.Forms.MenuItem();
			this.menu_zap_acad = new System.Windows.Forms.MenuItem();
			this.menu_zap_hole = new System.Windows.Forms.MenuItem();
			this.menu_zap_proj = new System.Windows.Forms.MenuItem();
			this.menuItem21 = new System.Windows.Forms.MenuItem();
			this.menu_row_copy = new System.Windows.Forms.MenuItem();
			this.menu_row_del = new System.Windows.Forms.MenuItem();
			this.menu_row_paste = new System.Windows.Forms.MenuItem();
			this.menu_row_add = new System.Windows.Forms.MenuItem();
			this.menuItem27 = new System.Windows.Forms.MenuItem();
			this.menu_copylyto = new System.Windows.Forms.MenuItem();
			this.menu_dellyto = new System.Windows.Forms.MenuItem();
			this.menu_replyto = new System.Windows.Forms.MenuItem();
			this.menuItem30 = new System.Windows.Forms.MenuItem();
			this.menu_otm = new System.Windows.Forms.MenuItem();
			this.menu_allotm = new System.Windows.Forms.MenuItem();
			this.menu_eqotm = new System.Windows.Forms.MenuItem();
			this.menuItem35 = new System.Windows.Forms.MenuItem();
			this.menu_crholes = new System.Windows.Forms.MenuItem();
			this.menu_delholes = new System.Windows.Forms.MenuItem();
			this.menuItem43 = new System.Windows.Forms.MenuItem();
			this.menu_sort_num = new System.Windows.Forms.MenuItem();
			this.menu_sort_pick = new System.Windows.Forms.MenuItem();
			this.menu_sort_dep = new System.Windows.Forms.MenuItem();
			this.menuItem47 = new System.Windows.Forms.MenuItem();
			this.menu_filter = new System.Windows.Forms.MenuItem();
			this.menuItem49 = new System.Windows.Forms.MenuItem();
			this.menu_help = new System.Windows.Forms.MenuItem();
			this.menu_about = new System.Windows.Forms.MenuItem();
			this.tab_holes = new System.Windows.Forms.TabControl();
			this.page_route = new System.Windows.Forms.TabPage();
			this.c1FlexGrid1 = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.page_site = new System.Windows.Forms.TabPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.tab_lyto = new System.Windows.Forms.TabControl();
			this.page_lyto = new System.Windows.Forms.TabPage();
			this.page_water = new System.Windows.Forms.TabPage();
			this.page_otbor = new System.Windows.Forms.TabPage();
			this.c1FlexGrid4 = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.c1FlexGrid3 = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.c1FlexGrid2 = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btn_workset = new System.Windows.Forms.Button();
			this.box_dtype = new System.Windows.Forms.GroupBox();
			this.btn_thick = new System.Windows.Forms.RadioButton();
			this.btn_depth = new System.Windows.Forms.RadioButton();
			this.menu_view = new System.Windows.Forms.MenuItem();
			this.menu_rh = new System.Windows.Forms.MenuItem();
			this.menu_rh_min = new System.Windows.Forms.MenuItem();
			this.menu_rh_txt = new System.Windows.Forms.MenuItem();
			this.menuItem14 = new System.Windows.Forms.MenuItem();
			this.menu_font = new System.Windows.Forms.MenuItem();
			this.menu_font_norm = new System.Windows.Forms.MenuItem();
			this.menu_font_large = new System.Windows.Forms.MenuItem();
			this.menuItem20 = new System.Windows.Forms.MenuItem();
			this.menu_sh = new System.Windows.Forms.MenuItem();
			this.menuItem23 = new System.Windows.Forms.MenuItem();
			this.menu_gindex = new System.Windows.Forms.MenuItem();
			this.menu_workset = new System.Windows.Forms.MenuItem();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.btn_holetoigr = new System.Windows.Forms.Button();
			this.btn_eqotm = new System.Windows.Forms.Button();
			this.btn_getallotm = new System.Windows.Forms.Button();
			this.btn_getotm = new System.Windows.Forms.Button();
			this.btn_del_holes = new System.Windows.Forms.Button();
			this.btn_cr_holes = new System.Windows.Forms.Button();
			this.btn_zap_hole = new System.Windows.Forms.Button();
			this.btn_zap_acad = new System.Windows.Forms.Button();
			this.btn_syncallotm = new System.Windows.Forms.Button();
			this.btn_syncotm = new System.Windows.Forms.Button();
			this.menu_syncotm = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menu_syncallotm = new System.Windows.Forms.MenuItem();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.check_mulselect = new System.Windows.Forms.CheckBox();
			this.tab_holes.SuspendLayout();
			this.page_route.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid1)).BeginInit();
			this.panel1.SuspendLayout();
			this.tab_lyto.SuspendLayout();
			this.page_lyto.SuspendLayout();
			this.page_water.SuspendLayout();
			this.page_otbor.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid2)).BeginInit();
			this.box_dtype.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuItem1,
																					 this.menuItem2,
																					 this.menuItem16,
																					 this.menu_view,
																					 this.menuItem21,
																					 this.menuItem30,
																					 this.menu_workset,
																					 this.menuItem35,
																					 this.menuItem43,
																					 this.menuItem49});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menu_imp_access,
																					  this.menu_imp_RGE,
																					  this.menu_imp_excel,
																					  this.menu_imp_XML,
																					  this.menuItem7,
																					  this.menuItem8,
																					  this.menuItem9,
																					  this.menuItem10});
			this.menuItem1.Text = "Импорт";
			// 
			// menu_imp_access
			// 
			this.menu_imp_access.Index = 0;
			this.menu_imp_access.Text = "скважин из Access";
			this.menu_imp_access.Enabled = false;
			this.menu_imp_access.Click += new System.EventHandler(this.menu_imp_access_Click);
			// 
			// menu_imp_RGE
			// 
			this.menu_imp_RGE.Index = 1;
			this.menu_imp_RGE.Text = "рабочего перечня грунтов из Access";
			this.menu_imp_RGE.Enabled = false;
			this.menu_imp_RGE.Click += new System.EventHandler(this.menu_imp_RGE_Click);
			// 
			// menu_imp_excel
			// 
			this.menu_imp_excel.Index = 2;
			this.menu_imp_excel.Text = "из Excel";
			this.menu_imp_excel.Click += new System.EventHandler(this.menu_imp_excel_Click);
			// 
			// menu_imp_XML
			// 
			this.menu_imp_XML.Index = 3;
			this.menu_imp_XML.Text = "из XML";
			this.menu_imp_XML.Click += new System.EventHandler(this.menu_imp_XML_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Enabled = false;
			this.menuItem7.Index = 4;
			this.menuItem7.Text = "из TXT";
			// 
			// menuItem8
			// 
			this.menuItem8.Enabled = false;
			this.menuItem8.Index = 5;
			this.menuItem8.Text = "из колонок";
			// 
			// menuItem9
			// 
			this.menuItem9.Enabled = false;
			this.menuItem9.Index = 6;
			this.menuItem9.Text = "из легенды";
			// 
			// menuItem10
			// 
			this.menuItem10.Enabled = false;
			this.menuItem10.Index = 7;
			this.menuItem10.Text = "из DWG";
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menu_exp_access,
																					  this.menu_exp_RGE,
																					  this.menu_exp_excel,
																					  this.menu_exp_XML,
																					  this.menuItem13,
																					  this.menu_exp_col,
																					  this.menuItem15});
			this.menuItem2.Text = "Экспорт";
			// 
			// menu_exp_access
			// 
			this.menu_exp_access.Index = 0;
			this.menu_exp_access.Text = "скважин в Access";
			this.menu_exp_access.Enabled = false;
			this.menu_exp_access.Click += new System.EventHandler(this.menu_exp_access_Click);
			// 
			// menu_exp_RGE
			// 
			this.menu_exp_RGE.Index = 1;
			this.menu_exp_RGE.Text = "рабочего перечня грунтов в Access";
			this.menu_exp_RGE.Enabled = false;
			this.menu_exp_RGE.Click += new System.EventHandler(this.menu_exp_RGE_Click);
			// 
			// menu_exp_excel
			// 
			this.menu_exp_excel.Index = 2;
			this.menu_exp_excel.Text = "в Excel";
			this.menu_exp_excel.Click += new System.EventHandler(this.menu_exp_excel_Click);
			// 
			// menu_exp_XML
			// 
			this.menu_exp_XML.Index = 3;
			this.menu_exp_XML.Text = "в XML";
			this.menu_exp_XML.Click += new System.EventHandler(this.menu_exp_XML_Click);
			// 
			// menuItem13
			// 
			this.menuItem13.Enabled = false;
			this.menuItem13.Index = 4;
			this.menuItem13.Text = "в TXT";
			// 
			// menu_exp_col
			// 
			this.menu_exp_col.Index = 5;
			this.menu_exp_col.Text = "в колонки";
			this.menu_exp_col.Click += new System.EventHandler(this.menu_exp_col_Click);
			// 
			// menuItem15
			// 
			this.menuItem15.Enabled = false;
			this.menuItem15.Index = 6;
			this.menuItem15.Text = "в легенду";
			// 
			// menuItem16
			// 
			this.menuItem16.Index = 2;
			this.menuItem16.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menu_zap_ldd,
																					   this.menu_zap_acad,
																					   this.menu_zap_hole,
																					   this.menu_zap_proj});
			this.menuItem16.Text = "Заполнение";
			// 
			// menu_zap_ldd
			// 
			this.menu_zap_ldd.Enabled = false;
			this.menu_zap_ldd.Index = 0;
			this.menu_zap_ldd.Text = "по точкам LDD";
			// 
			// menu_zap_acad
			// 
			this.menu_zap_acad.Index = 1;
			this.menu_zap_acad.Text = "по примитивам NanoCAD";
			this.menu_zap_acad.Click += new System.EventHandler(this.menu_zap_acad_Click);
			// 
			// menu_zap_hole
			// 
			this.menu_zap_hole.Index = 2;
			this.menu_zap_hole.Text = "по объектам \"Скважина\"";
			this.menu_zap_hole.Click += new System.EventHandler(this.menu_zap_hole_Click);
			// 
			// menu_zap_proj
			// 
			this.menu_zap_proj.Enabled = false;
			this.menu_zap_proj.Index = 3;
			this.menu_zap_proj.Text = "по проекциям скважин";
			// 
			// menuItem21
			// 
			this.menuItem21.Index = 4;
			this.menuItem21.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menu_row_copy,
																					   this.menu_row_del,
																					   this.menu_row_paste,
																					   this.menu_row_add,
																					   this.menuItem27,
																					   this.menu_copylyto,
																					   this.menu_dellyto,
																					   this.menu_replyto,
																					   this.menuItem23,
																					   this.menu_gindex});
			this.menuItem21.Text = "Редактирование";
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
			// menuItem27
			// 
			this.menuItem27.Index = 4;
			this.menuItem27.Text = "-";
			// 
			// menu_copylyto
			// 
			this.menu_copylyto.Index = 5;
			this.menu_copylyto.Text = "Копирование литологии";
			this.menu_copylyto.Click += new System.EventHandler(this.menu_copylyto_Click);
			// 
			// menu_dellyto
			// 
			this.menu_dellyto.Index = 6;
			this.menu_dellyto.Text = "Удаление литологии";
			this.menu_dellyto.Click += new System.EventHandler(this.menu_dellyto_Click);
			// 
			// menu_replyto
			// 
			this.menu_replyto.Index = 7;
			this.menu_replyto.Text = "Замена литологии";
			this.menu_replyto.Click += new System.EventHandler(this.menu_replyto_Click);
			// 
			// menuItem30
			// 
			this.menuItem30.Index = 5;
			this.menuItem30.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menu_otm,
																					   this.menu_allotm,
																					   this.menu_eqotm,
																					   this.menuItem4,
																					   this.menu_syncotm,
																					   this.menu_syncallotm});
			this.menuItem30.Text = "Ввод данных";
			// 
			// menu_otm
			// 
			this.menu_otm.Index = 0;
			this.menu_otm.Text = "Расчет отметки уровня";
			this.menu_otm.Click += new System.EventHandler(this.menu_otm_Click);
			// 
			// menu_allotm
			// 
			this.menu_allotm.Index = 1;
			this.menu_allotm.Text = "Расчет всех отметок";
			this.menu_allotm.Click += new System.EventHandler(this.menu_allotm_Click);
			// 
			// menu_eqotm
			// 
			this.menu_eqotm.Index = 2;
			this.menu_eqotm.Text = "Сброс отм. с профиля в отм. устья";
			this.menu_eqotm.Click += new System.EventHandler(this.menu_eqotm_Click);
			// 
			// menuItem35
			// 
			this.menuItem35.Enabled = false;
			this.menuItem35.Index = 7;
			this.menuItem35.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menu_crholes,
																					   this.menu_delholes});
			this.menuItem35.Text = "Графика";
			// 
			// menu_crholes
			// 
			this.menu_crholes.Index = 0;
			this.menu_crholes.Text = "Создание объектов \"Скважина\"";
			// 
			// menu_delholes
			// 
			this.menu_delholes.Index = 1;
			this.menu_delholes.Text = "Удаление объектов \"Скважина\"";
			// 
			// menuItem43
			// 
			this.menuItem43.Index = 8;
			this.menuItem43.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menu_sort_num,
																					   this.menu_sort_pick,
																					   this.menu_sort_dep,
																					   this.menuItem47,
																					   this.menu_filter});
			this.menuItem43.Text = "Сортировка";
			// 
			// menu_sort_num
			// 
			this.menu_sort_num.Index = 0;
			this.menu_sort_num.RadioCheck = true;
			this.menu_sort_num.Text = "по номеру";
			this.menu_sort_num.Click += new System.EventHandler(this.menu_sort_num_Click);
			// 
			// menu_sort_pick
			// 
			this.menu_sort_pick.Index = 1;
			this.menu_sort_pick.RadioCheck = true;
			this.menu_sort_pick.Text = "по пикетажу";
			this.menu_sort_pick.Click += new System.EventHandler(this.menu_sort_pick_Click);
			// 
			// menu_sort_dep
			// 
			this.menu_sort_dep.Index = 2;
			this.menu_sort_dep.RadioCheck = true;
			this.menu_sort_dep.Text = "по глубине";
			this.menu_sort_dep.Click += new System.EventHandler(this.menu_sort_dep_Click);
			// 
			// menuItem47
			// 
			this.menuItem47.Index = 3;
			this.menuItem47.Text = "-";
			// 
			// menu_filter
			// 
			this.menu_filter.Index = 4;
			this.menu_filter.Text = "Фильтр по проекциям скважин";
			this.menu_filter.Click += new System.EventHandler(this.menu_filter_Click);
			// 
			// menuItem49
			// 
			this.menuItem49.Enabled = true;
			this.menuItem49.Index = 9;
			this.menuItem49.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menu_help,
																					   this.menu_about});
			this.menuItem49.Text = "Справка";
			// 
			// menu_help
			// 
			this.menu_help.Index = 0;
			this.menu_help.Text = "Содержание";
			this.menu_help.Click += new System.EventHandler(this.menu_help_Click);
			// 
			// menu_about
			// 
			this.menu_about.Index = 1;
			this.menu_about.Text = "О программе...";
			this.menu_about.Click += new System.EventHandler(this.menu_about_Click);
			// 
			// tab_holes
			// 
			this.tab_holes.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.page_route,
																					this.page_site});
			this.tab_holes.Dock = System.Windows.Forms.DockStyle.Left;
			this.tab_holes.ItemSize = new System.Drawing.Size(49, 18);
			this.tab_holes.Name = "tab_holes";
			this.tab_holes.SelectedIndex = 0;
			this.tab_holes.Size = new System.Drawing.Size(496, 236);
			this.tab_holes.TabIndex = 14;
			this.tab_holes.TabStop = false;
			this.tab_holes.SelectedIndexChanged += new System.EventHandler(this.tab_holes_SelectedIndexChanged);
			this.tab_holes.Enter += new System.EventHandler(this.tab_holes_Enter);
			// 
			// page_route
			// 
			this.page_route.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.c1FlexGrid1});
			this.page_route.Location = new System.Drawing.Point(4, 22);
			this.page_route.Name = "page_route";
			this.page_route.Size = new System.Drawing.Size(488, 210);
			this.page_route.TabIndex = 0;
			this.page_route.Text = "Трасса";
			this.page_route.Click += new System.EventHandler(this.page_route_Click);
			// 
			// c1FlexGrid1
			// 
			this.c1FlexGrid1.AutoResize = false;
			this.c1FlexGrid1.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.c1FlexGrid1.ColumnInfo = resources.GetString("c1FlexGrid1.ColumnInfo");
			this.c1FlexGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.c1FlexGrid1.Name = "c1FlexGrid1";
			this.c1FlexGrid1.Rows.Count = 1;
			this.c1FlexGrid1.Rows.MaxSize = 36;
			this.c1FlexGrid1.Rows.MinSize = 36;
			this.c1FlexGrid1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.c1FlexGrid1.Size = new System.Drawing.Size(488, 210);
			this.c1FlexGrid1.StyleInfo = resources.GetString("c1FlexGrid1.StyleInfo");
			this.c1FlexGrid1.TabIndex = 2;
			this.c1FlexGrid1.Leave += new System.EventHandler(this.c1FlexGrid1_Leave);
			this.c1FlexGrid1.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.c1FlexGrid1_ValidateEdit);
			this.c1FlexGrid1.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.c1FlexGrid1_BeforeSelChange);
			this.c1FlexGrid1.AfterSort += new C1.Win.C1FlexGrid.SortColEventHandler(this.c1FlexGrid1_AfterSort);
			this.c1FlexGrid1.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.c1FlexGrid1_AfterEdit);
			this.c1FlexGrid1.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.c1FlexGrid1_AfterSelChange);
			this.c1FlexGrid1.Enter += new System.EventHandler(this.c1FlexGrid1_Enter);
			this.c1FlexGrid1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.c1FlexGrid1_KeyPress);
			this.c1FlexGrid1.BeforeSort += new C1.Win.C1FlexGrid.SortColEventHandler(this.c1FlexGrid1_BeforeSort);
			this.c1FlexGrid1.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.c1FlexGrid1_CellButtonClick);
			// 
			// page_site
			// 
			this.page_site.Location = new System.Drawing.Point(4, 22);
			this.page_site.Name = "page_site";
			this.page_site.Size = new System.Drawing.Size(488, 210);
			this.page_site.TabIndex = 1;
			this.page_site.Text = "Площадка";
			this.page_site.Click += new System.EventHandler(this.page_site_Click);
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.tab_lyto,
																				 this.splitter1,
																				 this.tab_holes});
			this.panel1.Location = new System.Drawing.Point(8, 32);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(832, 240);
			this.panel1.TabIndex = 27;
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(496, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 236);
			this.splitter1.TabIndex = 15;
			this.splitter1.TabStop = false;
			// 
			// tab_lyto
			// 
			this.tab_lyto.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.page_lyto,
																				   this.page_water,
																				   this.page_otbor});
			this.tab_lyto.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tab_lyto.Location = new System.Drawing.Point(499, 0);
			this.tab_lyto.Name = "tab_lyto";
			this.tab_lyto.SelectedIndex = 0;
			this.tab_lyto.Size = new System.Drawing.Size(329, 236);
			this.tab_lyto.TabIndex = 16;
			this.tab_lyto.TabStop = false;
			this.tab_lyto.SelectedIndexChanged += new System.EventHandler(this.tab_lyto_SelectedIndexChanged);
			this.tab_lyto.Enter += new System.EventHandler(this.tab_lyto_Enter);
			// 
			// page_lyto
			// 
			this.page_lyto.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.c1FlexGrid2});
			this.page_lyto.Location = new System.Drawing.Point(4, 22);
			this.page_lyto.Name = "page_lyto";
			this.page_lyto.Size = new System.Drawing.Size(321, 210);
			this.page_lyto.TabIndex = 0;
			this.page_lyto.Text = "Литология";
			// 
			// page_water
			// 
			this.page_water.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.c1FlexGrid3});
			this.page_water.Location = new System.Drawing.Point(4, 22);
			this.page_water.Name = "page_water";
			this.page_water.Size = new System.Drawing.Size(321, 210);
			this.page_water.TabIndex = 1;
			this.page_water.Text = "Уровень воды";
			this.page_water.Visible = false;
			// 
			// page_otbor
			// 
			this.page_otbor.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.c1FlexGrid4});
			this.page_otbor.Location = new System.Drawing.Point(4, 22);
			this.page_otbor.Name = "page_otbor";
			this.page_otbor.Size = new System.Drawing.Size(321, 210);
			this.page_otbor.TabIndex = 2;
			this.page_otbor.Text = "Опробование";
			this.page_otbor.Visible = false;
			// 
			// c1FlexGrid4
			// 
			this.c1FlexGrid4.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.Both;
			this.c1FlexGrid4.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
			this.c1FlexGrid4.AutoResize = false;
			this.c1FlexGrid4.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.c1FlexGrid4.ColumnInfo = "7, 1, 0, 0, 0, 80, Columns: 0{Width:19;AllowSorting:False;AllowDragging:False;AllowEd" +
				"iting:False;DataType:System.Int32;TextAlign:RightCenter;}	1{Width:80;AllowSortin" +
				"g:False;Name:\"Type\";Caption:\"Вид образца\";AllowDragging:False;DataType:System" +
				".String;TextAlign:LeftCenter;ComboList:\"Вода|Разрушенный|Монолит\";}	2{Width:55" +
				";AllowSorting:False;Name:\"Depth\";Caption:\"Глубина отбора\";AllowDragging:False;" +
				"DataType:System.Double;Format:\"0.00\";}	3{Width:50;AllowSorting:False;Name:\"N" +
				"umber\";Caption:\"Номер\";AllowDragging:False;DataType:System.String;TextAlign:L" +
				"eftCenter;}	4{Width:75;AllowSorting:False;Name:\"Prim\";Caption:\"Примечание\";Allo" +
				"wDragging:False;DataType:System.String;TextAlign:LeftCenter;}	5{AllowSorting:F" +
				"alse;Name:\"Hatch\";Caption:\"Штриховка\";Visible:False;AllowDragging:False;AllowRe" +
				"sizing:False;AllowEditing:False;DataType:System.String;TextAlign:LeftCenter;}" +
				"	6{AllowSorting:False;Name:\"Resist\";Caption:\"Сопротивление\";Visible:False;Allo" +
				"wDragging:False;AllowResizing:False;AllowEditing:False;DataType:System.Double;" +
				"Format:\"0.00\";}	";
			this.c1FlexGrid4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.c1FlexGrid4.Name = "c1FlexGrid4";
			this.c1FlexGrid4.Rows.Count = 1;
			this.c1FlexGrid4.Rows.MaxSize = 36;
			this.c1FlexGrid4.Rows.MinSize = 36;
			this.c1FlexGrid4.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.c1FlexGrid4.Size = new System.Drawing.Size(321, 210);
			this.c1FlexGrid4.StyleInfo = resources.GetString("c1FlexGrid4.StyleInfo");
			this.c1FlexGrid4.TabIndex = 14;
			this.c1FlexGrid4.Leave += new System.EventHandler(this.c1FlexGrid4_Leave);
			this.c1FlexGrid4.BeforeDragRow += new C1.Win.C1FlexGrid.DragRowColEventHandler(this.c1FlexGrid4_BeforeDragRow);
			this.c1FlexGrid4.AfterDragRow += new C1.Win.C1FlexGrid.DragRowColEventHandler(this.c1FlexGrid4_AfterDragRow);
			this.c1FlexGrid4.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.c1FlexGrid4_AfterEdit);
			this.c1FlexGrid4.Enter += new System.EventHandler(this.c1FlexGrid4_Enter);
			this.c1FlexGrid4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.c1FlexGrid4_KeyPress);
			this.c1FlexGrid4.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.c1FlexGrid4_BeforeSelChange);
			// 
			// c1FlexGrid3
			// 
			this.c1FlexGrid3.AllowAddNew = false;
			this.c1FlexGrid3.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.Both;
			this.c1FlexGrid3.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
			this.c1FlexGrid3.AutoResize = false;
			this.c1FlexGrid3.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.c1FlexGrid3.ColumnInfo = "8, 1, 0, 0, 0, 80, Columns: 0{Width:19;AllowSorting:False;AllowDragging:False;AllowEd" +
				"iting:False;DataType:System.Int32;TextAlign:RightCenter;}	1{Width:92;AllowSortin" +
				"g:False;Name:\"DepthP\";Caption:\"Глубина появления\";AllowDragging:False;DataType" +
				":System.Double;Format:\"0.00\";}	2{Width:60;AllowSorting:False;Name:\"StDate\";Capti" +
				"on:\"Дата замера\";AllowDragging:False;DataType:System.DateTime;Format:\"dd.MM.yy" +
				"\";TextAlign:LeftCenter;}	3{Width:92;AllowSorting:False;Name:\"DepthU\";Caption:" +
				"\"Глубина установившаяся\";AllowDragging:False;DataType:System.Double;Format:\"0." +
				"00\";}	4{Width:60;AllowSorting:False;Name:\"EndDate\";Caption:\"Дата замера\";AllowDra" +
				"gging:False;DataType:System.DateTime;Format:\"dd.MM.yy\";TextAlign:LeftCenter;}" +
				"	5{Width:100;AllowSorting:False;Name:\"Prim\";Caption:\"Примечание\";AllowDragging:F" +
				"alse;DataType:System.String;TextAlign:LeftCenter;}	6{AllowSorting:False;Name:\"Ha" +
				"tch\";Caption:\"Штриховка\";Visible:False;AllowDragging:False;AllowResizing:False;" +
				"AllowEditing:False;DataType:System.String;TextAlign:LeftCenter;}	7{AllowSorting:" +
				"False;Name:\"Resist\";Caption:\"Сопротивление\";Visible:False;AllowDragging:False;A" +
				"llowResizing:False;AllowEditing:False;DataType:System.Double;Format:\"0.00\";}	";
			this.c1FlexGrid3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.c1FlexGrid3.Name = "c1FlexGrid3";
			this.c1FlexGrid3.Rows.Count = 1;
			this.c1FlexGrid3.Rows.MaxSize = 36;
			this.c1FlexGrid3.Rows.MinSize = 36;
			this.c1FlexGrid3.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.c1FlexGrid3.Size = new System.Drawing.Size(321, 210);
			this.c1FlexGrid3.StyleInfo = resources.GetString("c1FlexGrid3.StyleInfo");
			this.c1FlexGrid3.TabIndex = 13;
			this.c1FlexGrid3.Leave += new System.EventHandler(this.c1FlexGrid3_Leave);
			this.c1FlexGrid3.BeforeDragRow += new C1.Win.C1FlexGrid.DragRowColEventHandler(this.c1FlexGrid3_BeforeDragRow);
			this.c1FlexGrid3.AfterDragRow += new C1.Win.C1FlexGrid.DragRowColEventHandler(this.c1FlexGrid3_AfterDragRow);
			this.c1FlexGrid3.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.c1FlexGrid3_AfterEdit);
			this.c1FlexGrid3.Enter += new System.EventHandler(this.c1FlexGrid3_Enter);
			this.c1FlexGrid3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.c1FlexGrid3_KeyPress);
			this.c1FlexGrid3.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.c1FlexGrid3_BeforeSelChange);
			// 
			// c1FlexGrid2
			// 
			this.c1FlexGrid2.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.Both;
			this.c1FlexGrid2.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
			this.c1FlexGrid2.AutoResize = false;
			this.c1FlexGrid2.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.c1FlexGrid2.ColumnInfo = resources.GetString("c1FlexGrid2.ColumnInfo");
			this.c1FlexGrid2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.c1FlexGrid2.Name = "c1FlexGrid2";
			this.c1FlexGrid2.Rows.Count = 1;
			this.c1FlexGrid2.Rows.MaxSize = 36;
			this.c1FlexGrid2.Rows.MinSize = 36;
			this.c1FlexGrid2.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.c1FlexGrid2.Size = new System.Drawing.Size(321, 210);
			this.c1FlexGrid2.StyleInfo = resources.GetString("c1FlexGrid2.StyleInfo");
			this.c1FlexGrid2.TabIndex = 7;
			this.c1FlexGrid2.Leave += new System.EventHandler(this.c1FlexGrid2_Leave);
			this.c1FlexGrid2.BeforeDragRow += new C1.Win.C1FlexGrid.DragRowColEventHandler(this.c1FlexGrid2_BeforeDragRow);
			this.c1FlexGrid2.AfterDragRow += new C1.Win.C1FlexGrid.DragRowColEventHandler(this.c1FlexGrid2_AfterDragRow);
			this.c1FlexGrid2.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.c1FlexGrid2_OwnerDrawCell);
			this.c1FlexGrid2.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.c1FlexGrid2_ValidateEdit);
			this.c1FlexGrid2.BeforeMouseDown += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.c1FlexGrid2_BeforeMouseDown);
			this.c1FlexGrid2.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.c1FlexGrid2_AfterEdit);
			this.c1FlexGrid2.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.c1FlexGrid2_AfterSelChange);
			this.c1FlexGrid2.Enter += new System.EventHandler(this.c1FlexGrid2_Enter);
			this.c1FlexGrid2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.c1FlexGrid2_KeyPress);
			this.c1FlexGrid2.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.c1FlexGrid2_BeforeSelChange);
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(340, 284);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 29;
			this.btnApply.Text = "Применить";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(420, 284);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 30;
			this.btnCancel.Text = "Отмена";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(260, 284);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 28;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btn_workset
			// 
			this.btn_workset.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btn_workset.Image = ((System.Drawing.Image)(resources.GetObject("btn_workset.Image")));
			this.btn_workset.Location = new System.Drawing.Point(349, 0);
			this.btn_workset.Name = "btn_workset";
			this.btn_workset.Size = new System.Drawing.Size(24, 20);
			this.btn_workset.TabIndex = 31;
			this.btn_workset.TabStop = false;
			this.toolTip.SetToolTip(this.btn_workset, "Рабочий перечень грунтов");
			this.btn_workset.Click += new System.EventHandler(this.btn_workset_Click);
			// 
			// box_dtype
			// 
			this.box_dtype.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.btn_thick,
																					this.btn_depth});
			this.box_dtype.Location = new System.Drawing.Point(632, 276);
			this.box_dtype.Name = "box_dtype";
			this.box_dtype.Size = new System.Drawing.Size(208, 36);
			this.box_dtype.TabIndex = 32;
			this.box_dtype.TabStop = false;
			this.box_dtype.Text = "Тип ввода глубины";
			// 
			// btn_thick
			// 
			this.btn_thick.Location = new System.Drawing.Point(112, 16);
			this.btn_thick.Name = "btn_thick";
			this.btn_thick.Size = new System.Drawing.Size(92, 12);
			this.btn_thick.TabIndex = 1;
			this.btn_thick.Text = "по мощности";
			this.btn_thick.CheckedChanged += new System.EventHandler(this.btn_thick_CheckedChanged);
			// 
			// btn_depth
			// 
			this.btn_depth.Checked = true;
			this.btn_depth.Location = new System.Drawing.Point(12, 16);
			this.btn_depth.Name = "btn_depth";
			this.btn_depth.Size = new System.Drawing.Size(100, 12);
			this.btn_depth.TabIndex = 0;
			this.btn_depth.TabStop = true;
			this.btn_depth.Text = "по глубине до";
			this.btn_depth.CheckedChanged += new System.EventHandler(this.btn_depth_CheckedChanged);
			// 
			// menu_view
			// 
			this.menu_view.Index = 3;
			this.menu_view.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menu_rh,
																					  this.menuItem14,
																					  this.menu_font,
																					  this.menuItem20,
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
			this.menu_rh_min.RadioCheck = true;
			this.menu_rh_min.Text = "Минимальная";
			this.menu_rh_min.Click += new System.EventHandler(this.menu_rh_min_Click);
			// 
			// menu_rh_txt
			// 
			this.menu_rh_txt.Checked = true;
			this.menu_rh_txt.Index = 1;
			this.menu_rh_txt.RadioCheck = true;
			this.menu_rh_txt.Text = "По тексту";
			this.menu_rh_txt.Click += new System.EventHandler(this.menu_rh_txt_Click);
			// 
			// menuItem14
			// 
			this.menuItem14.Index = 1;
			this.menuItem14.Text = "-";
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
			// menuItem20
			// 
			this.menuItem20.Index = 3;
			this.menuItem20.Text = "-";
			// 
			// menu_sh
			// 
			this.menu_sh.Checked = true;
			this.menu_sh.Index = 4;
			this.menu_sh.Text = "Показать штриховку";
			this.menu_sh.Click += new System.EventHandler(this.menu_sh_Click);
			// 
			// menuItem23
			// 
			this.menuItem23.Index = 8;
			this.menuItem23.Text = "-";
			// 
			// menu_gindex
			// 
			this.menu_gindex.Enabled = false;
			this.menu_gindex.Index = 9;
			this.menu_gindex.Text = "Список геол. индексов";
			this.menu_gindex.Click += new System.EventHandler(this.menu_gindex_Click);
			// 
			// menu_workset
			// 
			this.menu_workset.Index = 6;
			this.menu_workset.Text = "Рабочий перечень грунтов";
			this.menu_workset.Click += new System.EventHandler(this.menu_workset_Click);
			// 
			// btn_holetoigr
			// 
			this.btn_holetoigr.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btn_holetoigr.Image = ((System.Drawing.Image)(resources.GetObject("btn_holetoigr.Image")));
			this.btn_holetoigr.Location = new System.Drawing.Point(305, 0);
			this.btn_holetoigr.Name = "btn_holetoigr";
			this.btn_holetoigr.Size = new System.Drawing.Size(24, 20);
			this.btn_holetoigr.TabIndex = 41;
			this.btn_holetoigr.TabStop = false;
			this.toolTip.SetToolTip(this.btn_holetoigr, "Создание отдельной скважины");
			this.btn_holetoigr.Click += new System.EventHandler(this.btn_holetoigr_Click);
			// 
			// btn_eqotm
			// 
			this.btn_eqotm.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btn_eqotm.Image = ((System.Drawing.Image)(resources.GetObject("btn_eqotm.Image")));
			this.btn_eqotm.Location = new System.Drawing.Point(192, 0);
			this.btn_eqotm.Name = "btn_eqotm";
			this.btn_eqotm.Size = new System.Drawing.Size(24, 20);
			this.btn_eqotm.TabIndex = 40;
			this.btn_eqotm.TabStop = false;
			this.toolTip.SetToolTip(this.btn_eqotm, "Сброс отметок с профиля в отметки устья");
			this.btn_eqotm.Click += new System.EventHandler(this.btn_eqotm_Click);
			// 
			// btn_getallotm
			// 
			this.btn_getallotm.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btn_getallotm.Image = ((System.Drawing.Image)(resources.GetObject("btn_getallotm.Image")));
			this.btn_getallotm.Location = new System.Drawing.Point(168, 0);
			this.btn_getallotm.Name = "btn_getallotm";
			this.btn_getallotm.Size = new System.Drawing.Size(24, 20);
			this.btn_getallotm.TabIndex = 39;
			this.btn_getallotm.TabStop = false;
			this.toolTip.SetToolTip(this.btn_getallotm, "Расчет всех отметок уровня");
			this.btn_getallotm.Click += new System.EventHandler(this.btn_getallotm_Click);
			// 
			// btn_getotm
			// 
			this.btn_getotm.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btn_getotm.Image = ((System.Drawing.Image)(resources.GetObject("btn_getotm.Image")));
			this.btn_getotm.Location = new System.Drawing.Point(144, 0);
			this.btn_getotm.Name = "btn_getotm";
			this.btn_getotm.Size = new System.Drawing.Size(24, 20);
			this.btn_getotm.TabIndex = 38;
			this.btn_getotm.TabStop = false;
			this.toolTip.SetToolTip(this.btn_getotm, "Расчет отметки уровня");
			this.btn_getotm.Click += new System.EventHandler(this.btn_getotm_Click);
			// 
			// btn_del_holes
			// 
			this.btn_del_holes.Enabled = false;
			this.btn_del_holes.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btn_del_holes.Image = ((System.Drawing.Image)(resources.GetObject("btn_del_holes.Image")));
			this.btn_del_holes.Location = new System.Drawing.Point(100, 0);
			this.btn_del_holes.Name = "btn_del_holes";
			this.btn_del_holes.Size = new System.Drawing.Size(24, 20);
			this.btn_del_holes.TabIndex = 36;
			this.btn_del_holes.TabStop = false;
			this.toolTip.SetToolTip(this.btn_del_holes, "Удаление  объектов \"Скважина\"");
			this.btn_del_holes.Click += new System.EventHandler(this.btn_del_holes_Click);
			// 
			// btn_cr_holes
			// 
			this.btn_cr_holes.Enabled = false;
			this.btn_cr_holes.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btn_cr_holes.Image = ((System.Drawing.Image)(resources.GetObject("btn_cr_holes.Image")));
			this.btn_cr_holes.Location = new System.Drawing.Point(76, 0);
			this.btn_cr_holes.Name = "btn_cr_holes";
			this.btn_cr_holes.Size = new System.Drawing.Size(24, 20);
			this.btn_cr_holes.TabIndex = 35;
			this.btn_cr_holes.TabStop = false;
			this.toolTip.SetToolTip(this.btn_cr_holes, "Создание объектов \"Скважина\"");
			this.btn_cr_holes.Click += new System.EventHandler(this.btn_cr_holes_Click);
			// 
			// btn_zap_hole
			// 
			this.btn_zap_hole.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btn_zap_hole.Image = ((System.Drawing.Image)(resources.GetObject("btn_zap_hole.Image")));
			this.btn_zap_hole.Location = new System.Drawing.Point(32, 0);
			this.btn_zap_hole.Name = "btn_zap_hole";
			this.btn_zap_hole.Size = new System.Drawing.Size(24, 20);
			this.btn_zap_hole.TabIndex = 34;
			this.btn_zap_hole.TabStop = false;
			this.toolTip.SetToolTip(this.btn_zap_hole, "Заполнение по объектам \"Скважина\"");
			this.btn_zap_hole.Click += new System.EventHandler(this.btn_zap_hole_Click);
			// 
			// btn_zap_acad
			// 
			this.btn_zap_acad.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btn_zap_acad.Image = ((System.Drawing.Image)(resources.GetObject("btn_zap_acad.Image")));
			this.btn_zap_acad.Location = new System.Drawing.Point(8, 0);
			this.btn_zap_acad.Name = "btn_zap_acad";
			this.btn_zap_acad.Size = new System.Drawing.Size(24, 20);
			this.btn_zap_acad.TabIndex = 33;
			this.btn_zap_acad.TabStop = false;
			this.toolTip.SetToolTip(this.btn_zap_acad, "Заполнение по примитивам NanoCAD");
			this.btn_zap_acad.Click += new System.EventHandler(this.btn_zap_acad_Click);
			// 
			// btn_syncallotm
			// 
			this.btn_syncallotm.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btn_syncallotm.Image = ((System.Drawing.Image)(resources.GetObject("btn_syncallotm.Image")));
			this.btn_syncallotm.Location = new System.Drawing.Point(260, 0);
			this.btn_syncallotm.Name = "btn_syncallotm";
			this.btn_syncallotm.Size = new System.Drawing.Size(24, 20);
			this.btn_syncallotm.TabIndex = 43;
			this.btn_syncallotm.TabStop = false;
			this.toolTip.SetToolTip(this.btn_syncallotm, "Согласование всех отметок уровня");
			this.btn_syncallotm.Click += new System.EventHandler(this.btn_syncallotm_Click);
			// 
			// btn_syncotm
			// 
			this.btn_syncotm.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btn_syncotm.Image = ((System.Drawing.Image)(resources.GetObject("btn_syncotm.Image")));
			this.btn_syncotm.Location = new System.Drawing.Point(236, 0);
			this.btn_syncotm.Name = "btn_syncotm";
			this.btn_syncotm.Size = new System.Drawing.Size(24, 20);
			this.btn_syncotm.TabIndex = 42;
			this.btn_syncotm.TabStop = false;
			this.toolTip.SetToolTip(this.btn_syncotm, "Согласование отметки уровня");
			this.btn_syncotm.Click += new System.EventHandler(this.btn_syncotm_Click);
			// 
			// menu_syncotm
			// 
			this.menu_syncotm.Index = 4;
			this.menu_syncotm.Text = "Согласование отметки уровня";
			this.menu_syncotm.Click += new System.EventHandler(this.menu_syncotm_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 3;
			this.menuItem4.Text = "-";
			// 
			// menu_syncallotm
			// 
			this.menu_syncallotm.Index = 5;
			this.menu_syncallotm.Text = "Согласование всех отметок уровня";
			this.menu_syncallotm.Click += new System.EventHandler(this.menu_syncallotm_Click);
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "XML";
			this.saveFileDialog.Filter = "XML файлы|*.XML";
			this.saveFileDialog.Title = "Экспорт в файл .XML";
			// 
			// openFileDialog
			// 
			this.openFileDialog.DefaultExt = "XML";
			this.openFileDialog.Filter = "XML файлы|*.XML";
			this.openFileDialog.Title = "Импорт из файла .XML";
			// 
			// check_mulselect
			// 
			this.check_mulselect.Appearance = System.Windows.Forms.Appearance.Button;
			this.check_mulselect.Image = ((System.Drawing.Image)(resources.GetObject("check_mulselect.Image")));
			this.check_mulselect.Location = new System.Drawing.Point(392, -2);
			this.check_mulselect.Name = "check_mulselect";
			this.check_mulselect.Size = new System.Drawing.Size(24, 24);
			this.check_mulselect.TabIndex = 45;
			this.toolTip.SetToolTip(this.check_mulselect, "Удаление группы скважин");
			this.check_mulselect.UseVisualStyleBackColor = true;
			this.check_mulselect.CheckedChanged += new System.EventHandler(this.check_mulselect_CheckedChanged);
			// 
			// HolesDisp2
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(844, 317);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.check_mulselect,
																		  this.btn_syncallotm,
																		  this.btn_syncotm,
																		  this.btn_holetoigr,
																		  this.btn_eqotm,
																		  this.btn_getallotm,
																		  this.btn_getotm,
																		  this.btn_del_holes,
																		  this.btn_cr_holes,
																		  this.btn_zap_hole,
																		  this.btn_zap_acad,
																		  this.box_dtype,
																		  this.btn_workset,
																		  this.btnApply,
																		  this.btnCancel,
																		  this.btnOK,
																		  this.panel1});
			// 
			// lytoMenu: the layer grid's right-click menu, the items of "Редактирование" (their
			// row commands act on the active grid, the layers there)
			// 
			this.lytoMenu = new System.Windows.Forms.ContextMenu();
			this.lytoMenu.MergeMenu(this.menuItem21);
			this.Menu = this.mainMenu;
			this.Name = "HolesDisp2";
			this.Text = "HolesDisp2";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.HolesDisp2_Closing);
			this.Load += new System.EventHandler(this.HolesDisp2_Load);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.HolesDisp2_Layout);
			this.Activated += new System.EventHandler(this.HolesDisp2_Activated);
			this.tab_holes.ResumeLayout(false);
			this.page_route.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.tab_lyto.ResumeLayout(false);
			this.page_lyto.ResumeLayout(false);
			this.page_water.ResumeLayout(false);
			this.page_otbor.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid2)).EndInit();
			this.box_dtype.ResumeLayout(false);
			this.ResumeLayout(false);

		}

	}
}
