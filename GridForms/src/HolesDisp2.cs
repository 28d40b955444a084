/*
 * Holds the state of a form that shows a hole log next to the layers of the selected hole, and the
 * constructor that builds it. The constructor creates three empty DataSets through GeoDataBase
 * interfaces and turns two database paths into Jet OLE DB connection strings. It passes both
 * strings to InitializeComponent, then records the control positions and sizes that the controls
 * have at that point. It finally sets defaults for the cursor, the saved grid rows, the exit code
 * and the display flags. Most public fields start null, zero or false, because the constructor
 * assigns only some of them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Data.OleDb; // for OleDbReader
using System.Globalization; // for culture info
using System.Threading; // for culture info
using System.IO; // for layout files
using System.Xml; // for xml file
using System.Windows.Forms.VisualStyles;

using C1.Win.C1FlexGrid;
using Teigha.DatabaseServices;
using Teigha.Geometry;


namespace GridForms {
	/// <summary>
	/// Сводная форма для отображения журнала скважин и слоев выбранной скважины
	/// </summary>
	public partial class HolesDisp2 : System.Windows.Forms.Form {
		/// <summary>
		/// These control fields are filled by InitializeComponent, which the constructor calls
		/// before it reads btnOK, btnApply, btnCancel, box_dtype and panel1. Reading those controls
		/// before that call would throw a NullReferenceException.
		/// </summary>
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menu_imp_access;
		private System.Windows.Forms.MenuItem menu_imp_RGE;
		private System.Windows.Forms.MenuItem menu_imp_excel;
		private System.Windows.Forms.MenuItem menu_imp_XML;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menu_exp_access;
		private System.Windows.Forms.MenuItem menu_exp_RGE;
		private System.Windows.Forms.MenuItem menu_exp_excel;
		private System.Windows.Forms.MenuItem menu_exp_XML;
		private System.Windows.Forms.MenuItem menuItem13;
		private System.Windows.Forms.MenuItem menu_exp_col;
		private System.Windows.Forms.MenuItem menuItem15;
		private System.Windows.Forms.MenuItem menuItem16;
		private System.Windows.Forms.MenuItem menu_zap_ldd;
		private System.Windows.Forms.MenuItem menu_zap_acad;
		private System.Windows.Forms.MenuItem menu_zap_hole;
		private System.Windows.Forms.MenuItem menu_zap_proj;
		private System.Windows.Forms.MenuItem menuItem21;
		private System.Windows.Forms.MenuItem menu_row_copy;
		private System.Windows.Forms.MenuItem menu_row_del;
		private System.Windows.Forms.MenuItem menu_row_paste;
		private System.Windows.Forms.MenuItem menu_row_add;
		private System.Windows.Forms.MenuItem menuItem27;
		private System.Windows.Forms.MenuItem menu_copylyto;
		private System.Windows.Forms.MenuItem menu_dellyto;
		private System.Windows.Forms.MenuItem menu_replyto;
		private System.Windows.Forms.MenuItem menuItem30;
		private System.Windows.Forms.MenuItem menu_otm;
		private System.Windows.Forms.MenuItem menu_allotm;
		private System.Windows.Forms.MenuItem menu_eqotm;
		private System.Windows.Forms.MenuItem menuItem35;
		private System.Windows.Forms.MenuItem menu_crholes;
		private System.Windows.Forms.MenuItem menu_delholes;
		private System.Windows.Forms.MenuItem menuItem43;
		/// <summary>
		/// The sort items and menu_filter are public, unlike most menu items here, so code outside
		/// the class can reach them directly.
		/// </summary>
		public System.Windows.Forms.MenuItem menu_sort_num;
		public System.Windows.Forms.MenuItem menu_sort_pick;
		public System.Windows.Forms.MenuItem menu_sort_dep;
		private System.Windows.Forms.MenuItem menuItem47;
		public System.Windows.Forms.MenuItem menu_filter;
		private System.Windows.Forms.MenuItem menuItem49;
		private System.Windows.Forms.MenuItem menu_help;
		private System.Windows.Forms.MenuItem menu_about;
		private System.Windows.Forms.TabPage page_route;
		private System.Windows.Forms.TabPage page_site;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.TabPage page_lyto;
		private System.Windows.Forms.TabPage page_water;
		private System.Windows.Forms.TabPage page_otbor;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btn_workset;
		private System.Windows.Forms.GroupBox box_dtype;
		private System.Windows.Forms.RadioButton btn_thick;
		private System.Windows.Forms.RadioButton btn_depth;
		/// <summary>
		/// The grid fields are public, so other classes can read or change the grids without going
		/// through this form's methods.
		/// </summary>
		public C1.Win.C1FlexGrid.C1FlexGrid c1FlexGrid2;
		private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.MenuItem menuItem20;
		private System.Windows.Forms.MenuItem menuItem23;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.MenuItem menu_view;
		private System.Windows.Forms.MenuItem menu_rh;
		private System.Windows.Forms.MenuItem menu_rh_min;
		private System.Windows.Forms.MenuItem menu_rh_txt;
		private System.Windows.Forms.MenuItem menu_font;
		private System.Windows.Forms.MenuItem menu_font_norm;
		private System.Windows.Forms.MenuItem menu_font_large;
		private System.Windows.Forms.MenuItem menu_sh;
		private System.Windows.Forms.MenuItem menu_gindex;
		private System.Windows.Forms.MenuItem menu_workset;
		private System.Windows.Forms.Button btn_holetoigr;
		private System.Windows.Forms.Button btn_eqotm;
		private System.Windows.Forms.Button btn_getallotm;
		private System.Windows.Forms.Button btn_getotm;
		private System.Windows.Forms.Button btn_del_holes;
		private System.Windows.Forms.Button btn_cr_holes;
		private System.Windows.Forms.Button btn_zap_hole;
		private System.Windows.Forms.Button btn_zap_acad;
		private System.Windows.Forms.TabControl tab_holes;
		private System.Windows.Forms.TabControl tab_lyto;
		public C1.Win.C1FlexGrid.C1FlexGrid c1FlexGrid1;
		public C1.Win.C1FlexGrid.C1FlexGrid c1FlexGrid3;
		private System.Windows.Forms.Button btn_syncallotm;
		private System.Windows.Forms.Button btn_syncotm;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menu_syncotm;
		private System.Windows.Forms.MenuItem menu_syncallotm;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ContextMenu lytoMenu;
		private System.Windows.Forms.MenuItem lytoMenuItem;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.CheckBox check_mulselect;
		public C1.Win.C1FlexGrid.C1FlexGrid c1FlexGrid4;

		/// <summary>
		/// Starts as an empty string rather than null, so string operations on it need no null
		/// check before a hole is chosen.
		/// </summary>
		public string hObozn = "";				// обозначение скважины
		/// <summary>
		/// Starts at -1, which is not a valid index, until an object is selected.
		/// </summary>
		public int rohIndex = -1;				// индекс выбранного в роже или в списке СИ объекта (скважина)
		public bool showHatch;					// отображать штриховку в гриде?
		public string hatchStr;
		public bool isHatch;
		public hatch_Data hatchData;
		public int activeTable;					// индекс активной вкладки для редактирования
		public string holeObozn;
		/// <summary>
		/// Created at construction, so it is never null when the form first opens.
		/// </summary>
		public ArrayList hatchList = new ArrayList();
		public HatchList allHatchList = new HatchList(); // хэшлист 1-го снимка штриховок всего объекта
		public string obozn = "";				// обозначение с передаваемыми с грида на грид пересчитываемыми столбцами

		/// <summary>
		/// The constructor sets savedRow, savedTopRow, savedLytoRow and savedLytoTopRow to 1. The
		/// sort type and filter flag keep their defaults of 0 and false.
		/// </summary>
		public int savedRow;		// текущая строка журнала (1)
		public int savedTopRow;		// строка журнала вверху грида (1)
		public int savedSortType;	// тип сортировки
		public bool savedFilter;	// признак фильтровать/нет
		public int savedLytoRow;	// текущая строка ИГЭ (1)
		public int savedLytoTopRow;	// строка ИГЭ вверху грида (1)
		/// <summary>
		/// Set to 0 by the constructor.
		/// </summary>
		public int exitCode;
		/// <summary>
		/// The constructor does not allocate any of these arrays, so each stays null until
		/// something assigns it.
		/// </summary>
		public string[] oboznArray;
		public string[] picketArray;
		public double[] plusArray;
		public int[] inCorArray;
		public int[] inGEOArray;
		public int[] typeArray;
		public double[] distArray;
		public double dist;
		public bool isOtmetka;
		public double otmetka;
		public bool isHole;
		public bool isVEZHole;
		public double holeX;
		public double holeY;
		public double holeZ;
		public int holeType;
		public string[] holeOboznArray;
		public double[] holeXArray;
		public double[] holeYArray;
		public double[] holeZArray;
		public string[] vez_holeOboznArray;
		public double[] vez_holeXArray;
		public double[] vez_holeYArray;
		public double[] vez_holeZArray;
		public double[] otmetkaArray;
		public string cursorObozn;		// название скважины, где установлен курсор
		public bool setCursor;			// надо ли переустанавливать курсор на грид журнала?
		public HD_RowData dataBuffer;	//выделенная буфером обмена строка таблицы журнала
		public double copyDepth;		// рабочая глубина для вспомогательных функций
		/// <summary>
		/// Starts empty and is overwritten with prPath as the constructor's first step.
		/// </summary>
		public string projectPath = "";	// путь к папке проекта

		/// <summary>
		/// DBstring and DBRGEstring hold full Jet OLE DB connection strings. DBfile and DBRGEfile
		/// keep the bare paths they were built from.
		/// </summary>
		public string DBstring;
		public string DBRGEstring;
		public string GENESISstring;
		public string DBfile;
		public string DBRGEfile;
		/// <summary>
		/// These size and position fields are filled once, right after InitializeComponent. Later
		/// resizing of the form does not update them.
		/// </summary>
		public int formHeight;
		public int formWidth;
		public int panelWidth;
		public int panelHeight;
		public int btnOKLeft;
		public int btnOKTop;
		public int btnApplyLeft;
		public int btnApplyTop;
		public int btnCancelLeft;
		public int btnCancelTop;
		public int box_dtypeTop;
		public int box_dtypeLeft;
		public int menuHeight;
		/// <summary>
		/// Not set by the constructor, so it starts false.
		/// </summary>
		public bool firstLoad;			// 1-я загрузка формы
		public string copyLytoObozn;	// буфер для копирования ИГЭ
		public bool needDepthCheck;		// требуется ли проверка допустимой глубины?
		public RGE_RowData dataBufferRGE;	//выделенная буфером обмена строка таблицы РГЭ
		public RGE_RowDataOtbor dataBufferOtbor;
		public RGE_RowDataUPW dataBufferUPW;

		/// <summary>
		/// The constructor sets this to false and makes colWidths an empty list, so colWidths is
		/// never null after construction.
		/// </summary>
		public bool layoutFileLoaded;	// найден ли файл с настройками грида ИГЭ?
		public List<int> colWidths;		// список с ширинами столбцов грида ИГЭ
		private RTF _rtf = new RTF();

		/// <summary>
		/// Each DataSet comes from a GeoDataBase CreateDataSet call in the constructor. Their
		/// tables are whatever those implementations define.
		/// </summary>
		public DataSet holeDataSet;
		public DataSet tmpHoleDataSet;
		public DataSet rgeDataSet;

		/// <summary>
		/// Never assigned in the constructor, so it starts false.
		/// </summary>
		public bool WorkSetEdited;

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="DBstr">строка подключения </param>
		/// <param name="GENstr">строка подключения </param>
		/// <param name="prPath">путь к папке с проектом AutoCAD</param>
		public HolesDisp2(string DBstr, string DBRGEstr, string GENstr, string prPath) {
			projectPath = prPath;
			// Each interface object is used only to create its DataSet and is then dropped as a
			// local variable.
			GeoDataBase.IHoleInterface holeInterface = new GeoDataBase.HoleInterface();
			holeDataSet = holeInterface.CreateDataSet();
			GeoDataBase.ITmpHoleInterface tmpHoleInterface = new GeoDataBase.TmpHoleInterface();
			tmpHoleDataSet = tmpHoleInterface.CreateDataSet();
			GeoDataBase.IGroundInterface rgeInterface = new GeoDataBase.GroundInterface();
			rgeDataSet = rgeInterface.CreateDataSet();

			colWidths = new List<int>();

			// Builds the connection string by concatenation. For DBRGEstr "rge.mdb" the result is
			// "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=rge.mdb".
			string strconn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DBRGEstr;
			// String.Copy returns a new string with the same characters. Since strings are
			// immutable, the stored value equals strconn.
			DBRGEstring = String.Copy(strconn);

			// Reusing strconn matters for the call below: from here on it holds the hole database
			// string, not the layer one, and that is what InitializeComponent receives as its
			// first argument.
			strconn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DBstr;
			DBstring = String.Copy(strconn);	//получить строку подключения

			// The third string gets no provider prefix and is stored exactly as given.
			string str = GENstr;
			GENESISstring = String.Copy(str);	//получить строку подключения

			// The raw paths are kept alongside the connection strings built from them.
			DBfile = String.Copy(DBstr);	//получить путь к DB-файлу скважин
			DBRGEfile = String.Copy(DBRGEstr);  //получить путь к DB-файлу РГЭ

			
			// Must run before the size capture below, since it creates panel1, the buttons and
			// box_dtype that are read next.
			InitializeComponent(strconn, DBRGEstring);
			
			// An empty cursorObozn and a false setCursor mean no hole is waiting to have the log
			// cursor placed on it.
			cursorObozn = "";
			setCursor = false;
			exitCode = 0;
			savedRow = 1;
			savedTopRow = 1;
			savedLytoRow = 1;
			savedLytoTopRow = 1;
			// dist starts at zero until a distance is assigned.
			dist = 0.0;

			// не масшабированный размер формы
			formHeight = this.Height;
			// These values are taken before the form is shown, so they hold whatever
			// InitializeComponent set.
			formWidth = this.Width;
			panelWidth = panel1.Width;
			panelHeight = panel1.Height;
			btnOKLeft = this.btnOK.Left;
			btnOKTop = this.btnOK.Top;
			btnApplyLeft = this.btnApply.Left;
			btnApplyTop = this.btnApply.Top;
			btnCancelLeft = this.btnCancel.Left;
			btnCancelTop = this.btnCancel.Top;
			box_dtypeTop = this.box_dtype.Top;
			box_dtypeLeft = this.box_dtype.Left;

			// Hatching is shown by default, and depth checks are on from the start.
			// layoutFileLoaded stays false until a grid layout file is found.
			showHatch = true;
			needDepthCheck = true;
			layoutFileLoaded = false;
		}
	}
}
