/*
 * Loads a soil construction-group template from an XML file that the CAD host locates, shows it in
 * an editable C1FlexGrid and, on OK, rebuilds the data table from the grid and writes it back to
 * the same path. Both constructors load the data before building the controls, then record the
 * starting sizes and positions of the form, grid and buttons. The Layout handler uses those
 * recorded values to stretch the grid and move the buttons as the form is resized. When the "fix
 * window elements" menu item is checked, the handler records new values instead of moving
 * anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace GridForms
{
    /// <summary>
    /// Modal editor form shown on top of other windows. The grid's header is row 0, and grid row
    /// i+1 holds data row i.
    /// </summary>
    public class SGGeditor : Form
    {
        public Form parent;
        /// <summary>
        /// Baseline sizes and positions that SGGeditor_Layout subtracts from the current ones. They
        /// are set in the constructors after InitializeComponent, and again whenever layout runs
        /// while the lock item is checked.
        /// </summary>
        public int formHeight;
        public int formWidth;
        public int c1FlexGrid1Width;
        public int c1FlexGrid1Height;
        public int btnOKLeft;
        public int btnOKTop;
        public int btnCancelLeft;
        public int btnCancelTop;
        /// <summary>
        /// Stays null when the file is not found or loading throws. SGGeditor_Load then leaves the
        /// grid empty, and btnOK_Click skips the save.
        /// </summary>
        public DataSet sggDataSet_sh;
        /// <summary>
        /// Path returned by FindFile. btnOK_Click writes the edited data back to this same path.
        /// </summary>
        string shablon; 

        /// <summary>
        /// Any exception while locating or reading the template is swallowed, so the form still
        /// opens, just without data.
        /// </summary>
        public SGGeditor()
        {
            sggDataSet_sh = null;
            try
            {
                GeoDataBase.IGroundInterface gi = new GeoDataBase.GroundInterface();
                // FindFile searches for the file name in the context of the working database. A
                // null or empty result means the file was not found, and the dataset stays null.
                shablon = Teigha.DatabaseServices.HostApplicationServices.Current.FindFile("MN_SGG.XML", Teigha.DatabaseServices.HostApplicationServices.WorkingDatabase, Teigha.DatabaseServices.FindFileHint.Default);
                if (!String.IsNullOrEmpty(shablon))
                {
                    sggDataSet_sh = gi.GetSggFromFile(shablon);
                }
            }
            catch { }
            // The baselines can only be read after InitializeComponent has created the controls.
            // Until then btnOK, btnCancel and c1FlexGrid1 are null.
            InitializeComponent();
            this.formHeight = this.Height;
            this.formWidth = this.Width;
            this.c1FlexGrid1Width = this.c1FlexGrid1.Width;
            this.c1FlexGrid1Height = this.c1FlexGrid1.Height;
            this.btnOKLeft = this.btnOK.Left;
            this.btnOKTop = this.btnOK.Top;
            this.btnCancelLeft = this.btnCancel.Left;
            this.btnCancelTop = this.btnCancel.Top;
        }
        /// <summary>
        /// Same loading as the default constructor, but it builds the controls with the overload
        /// that leaves the window title unset.
        /// </summary>
        public SGGeditor( bool inAppl)
        {
            sggDataSet_sh = null;
            try
            {
                GeoDataBase.IGroundInterface gi = new GeoDataBase.GroundInterface();
                shablon = Teigha.DatabaseServices.HostApplicationServices.Current.FindFile("MN_SGG.XML", Teigha.DatabaseServices.HostApplicationServices.WorkingDatabase, Teigha.DatabaseServices.FindFileHint.Default);
                if (!String.IsNullOrEmpty(shablon))
                {
                    sggDataSet_sh = gi.GetSggFromFile(shablon);
                }
            }
            catch { }
            InitializeComponent(inAppl);
            this.formHeight = this.Height;
            this.formWidth = this.Width;
            this.c1FlexGrid1Width = this.c1FlexGrid1.Width;
            this.c1FlexGrid1Height = this.c1FlexGrid1.Height;
            this.btnOKLeft = this.btnOK.Left;
            this.btnOKTop = this.btnOK.Top;
            this.btnCancelLeft = this.btnCancel.Left;
            this.btnCancelTop = this.btnCancel.Top;
        }

        /// <summary>
        /// Copies each row of the template table into grid row i+1, columns 1 to 17, with the ID in
        /// column 17. If the dataset is null it returns before changing the row size limits, so the
        /// designer's fixed 45-pixel rows remain.
        /// </summary>
        private void SGGeditor_Load(object sender, EventArgs e)
        {
            if (this.sggDataSet_sh == null)
            {
                return;
            }
            this.c1FlexGrid1.Rows[0].AllowResizing = false;
            // A height of -1 makes the row use Rows.DefaultSize.
            this.c1FlexGrid1.Rows[0].Height = -1;
            // Replaces the designer values (min and max both 45, default 17), so AutoSizeRows can
            // fit row heights to the text within 20 to 100 pixels.
            this.c1FlexGrid1.Rows.MinSize = 20;
            this.c1FlexGrid1.Rows.MaxSize = 100;
            this.c1FlexGrid1.Rows.DefaultSize = 20;
            for (int i = 0; i < this.sggDataSet_sh.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows.Count; i++)
            {
                // The grid starts with only the header row, so each Add appends the row at index
                // i+1 that the SetData calls below fill.
                this.c1FlexGrid1.Rows.Add();
                this.c1FlexGrid1.Rows[i + 1].Height = -1;
                this.c1FlexGrid1.SetData(i + 1, 1, this.sggDataSet_sh.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Строительная группа"]);
                this.c1FlexGrid1.SetData(i + 1, 2, this.sggDataSet_sh.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Наименование"]);
                this.c1FlexGrid1.SetData(i + 1, 3, this.sggDataSet_sh.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Характеристика"]);
                this.c1FlexGrid1.SetData(i + 1, 4, this.sggDataSet_sh.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Плотность залегания"]);
                this.c1FlexGrid1.SetData(i + 1, 5, this.sggDataSet_sh.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Разработка одноковшовыми"]);
                this.c1FlexGrid1.SetData(i + 1, 6, this.sggDataSet_sh.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Разработка траншейными цепными"]);
                this.c1FlexGrid1.SetData(i + 1, 7, this.sggDataSet_sh.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Разработка траншейными роторными"]);
                this.c1FlexGrid1.SetData(i + 1, 8, this.sggDataSet_sh.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Разработка скреперами"]);
                this.c1FlexGrid1.SetData(i + 1, 9, this.sggDataSet_sh.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Разработка бульдозерами"]);
                this.c1FlexGrid1.SetData(i + 1, 10, this.sggDataSet_sh.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Разработка грейдерами"]);
                this.c1FlexGrid1.SetData(i + 1, 11, this.sggDataSet_sh.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Разработка грейдер-элеваторами"]);
                this.c1FlexGrid1.SetData(i + 1, 12, this.sggDataSet_sh.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Разработка крановыми машинами"]);
                this.c1FlexGrid1.SetData(i + 1, 13, this.sggDataSet_sh.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Разработка вручную"]);
                this.c1FlexGrid1.SetData(i + 1, 14, this.sggDataSet_sh.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Разрыхление клин-молотом"]);
                this.c1FlexGrid1.SetData(i + 1, 15, this.sggDataSet_sh.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Нарезка прорезей"]);
                this.c1FlexGrid1.SetData(i + 1, 16, this.sggDataSet_sh.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Примечание"]);
                this.c1FlexGrid1.SetData(i + 1, 17, this.sggDataSet_sh.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["ID"]);
            }
            // Runs after all rows are filled, so each row's height is fitted to its text within
            // the 20 to 100 range.
            this.c1FlexGrid1.AutoSizeRows();
        }

        /// <summary>
        /// Returns the length of the common prefix of two strings, ignoring case. For example,
        /// "abc" and "ABD" give 2, and an empty string gives 0. A null argument throws when ToUpper
        /// is called.
        /// </summary>
        private int compareStrings(string str1, string str2)
        {
            string c_str1 = str1.ToUpper();// str1 as эта строка приводится к верхнему регистру 
            string c_str2 = str2.ToUpper();// str2 as эта строка приводится к верхнему регистру
            int cnt = 0;
            int mn = c_str1.Length;
            if (c_str2.Length < c_str1.Length)
            {
                mn = c_str2.Length;
            }
            for (int i = 0; i < mn; i++)
            {
                char sym1 = c_str1[i];
                char sym2 = c_str2[i];
                if (sym1 != sym2)
                {
                    break;
                }
                cnt++;
            }
            return cnt;
        }
        /// <summary>
        /// Fits the rows to their text, then sets each data row back to -1 (the default size). Row
        /// 0 keeps its height because the loop starts at 1.
        /// </summary>
        private void menu_rh_min_Click(object sender, EventArgs e)
        {
            this.c1FlexGrid1.AutoSizeRows();
            for (int i = 1; i < this.c1FlexGrid1.Rows.Count; i++)
            {
                this.c1FlexGrid1.Rows[i].Height = -1;
            }

        }

        /// <summary>
        /// Fits every row height to its content, within Rows.MinSize and Rows.MaxSize.
        /// </summary>
        private void menu_rh_txt_Click(object sender, EventArgs e)
        {
            this.c1FlexGrid1.AutoSizeRows();
        }

        /// <summary>
        /// Sets every grid style to 8.25 pt and keeps each style's font family. The radio checks
        /// are toggled by hand here. The data-row default is 20 and the header is 36 high; the
        /// "large" handler uses 22 and 42 for its bigger font.
        /// </summary>
        private void menu_font_norm_Click(object sender, EventArgs e)
        {
            this.menu_font_norm.Checked = true;
            this.menu_font_large.Checked = false;
            for (int i = 0; i < this.c1FlexGrid1.Styles.Count; i++)
            {
                this.c1FlexGrid1.Styles[i].Font = new Font(this.c1FlexGrid1.Styles[i].Font.FontFamily, 8.25F);
            }
            this.c1FlexGrid1.Rows.DefaultSize = 20;
            this.c1FlexGrid1.Rows[0].Height = 36;
            this.c1FlexGrid1.AutoSizeRows();
        }

        /// <summary>
        /// Same as the normal-font handler, but with 10 pt text, a 22-pixel data-row default and a
        /// 42-pixel header.
        /// </summary>
        private void menu_font_large_Click(object sender, EventArgs e)
        {
            this.menu_font_large.Checked = true;
            this.menu_font_norm.Checked = false;

            for (int i = 0; i < this.c1FlexGrid1.Styles.Count; i++)
            {
                this.c1FlexGrid1.Styles[i].Font = new Font(this.c1FlexGrid1.Styles[i].Font.FontFamily, 10F);
            }
            this.c1FlexGrid1.Rows.DefaultSize = 22;
            this.c1FlexGrid1.Rows[0].Height = 42;
            this.c1FlexGrid1.AutoSizeRows();
        }

        /// <summary>
        /// Toggles the lock flag that SGGeditor_Layout reads. Nothing is moved at the moment of the
        /// click.
        /// </summary>
        private void menu_window1_Click(object sender, EventArgs e)
        {
            if (this.menu_window1.Checked)
            {
                this.menu_window1.Checked = false;
            }
            else
            {
                this.menu_window1.Checked = true;
            }
        }

        /// <summary>
        /// Rebuilds the table from the grid and saves it to the template path, then closes with OK.
        /// If no template was loaded, the form closes with OK and nothing is saved.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.sggDataSet_sh != null)
            {
                // Clearing first means the file ends up with exactly the rows currently in the
                // grid. Rows deleted in the grid disappear, and the old IDs are discarded.
                this.sggDataSet_sh.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows.Clear();
                
                // The loop covers rows 1 to Count-2. It skips the header and the last row, which,
                // with AllowAddNew on, is the placeholder row for new entries.
                for (int i = 1; i < this.c1FlexGrid1.Rows.Count - 1; i++)
                {
                    C1.Win.C1FlexGrid.Row row = this.c1FlexGrid1.Rows[i];
                    DataRow dr = this.sggDataSet_sh.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].NewRow();
                    // Empty group cells become "*" and every other empty cell becomes an empty
                    // string, so no column is left as DBNull. Cells are read by column name, so
                    // the names in the grid's ColumnInfo must match these keys.
                    dr["Строительная группа"] = "*";
                    if (row["StrGr"] != null)
                    {
                        dr["Строительная группа"] = row["StrGr"];
                    }
                    dr["Наименование"] = "";
                    if (row["Naimen"] != null)
                    {
                        dr["Наименование"] = row["Naimen"];
                    }
                    dr["Характеристика"] = "";
                    if (row["Har"] != null)
                    {
                        dr["Характеристика"] = row["Har"];
                    }
                    dr["Плотность залегания"] = "";
                    if (row["Pl"] != null)
                    {
                        dr["Плотность залегания"] = row["Pl"];
                    }
                    dr["Разработка одноковшовыми"] = "";
                    if (row["RO"] != null)
                    {
                        dr["Разработка одноковшовыми"] = row["RO"];
                    }
                    dr["Разработка траншейными цепными"] = "";
                    if (row["RTZ"] != null)
                    {
                        dr["Разработка траншейными цепными"] = row["RTZ"];
                    }
                    dr["Разработка траншейными роторными"] = "";
                    if (row["RTR"] != null)
                    {
                        dr["Разработка траншейными роторными"] = row["RTR"];
                    }
                    dr["Разработка скреперами"] = "";
                    if (row["RS"] != null)
                    {
                        dr["Разработка скреперами"] = row["RS"];
                    }
                    dr["Разработка бульдозерами"] = "";
                    if (row["RB"] != null)
                    {
                        dr["Разработка бульдозерами"] = row["RB"];
                    }
                    dr["Разработка грейдерами"] = "";
                    if (row["RG"] != null)
                    {
                        dr["Разработка грейдерами"] = row["RG"];
                    }
                    dr["Разработка грейдер-элеваторами"] = "";
                    if (row["RGEL"] != null)
                    {
                        dr["Разработка грейдер-элеваторами"] = row["RGEL"];
                    }
                    dr["Разработка крановыми машинами"] = "";
                    if (row["RKM"] != null)
                    {
                        dr["Разработка крановыми машинами"] = row["RKM"];
                    }
                    dr["Разработка вручную"] = "";
                    if (row["RV"] != null)
                    {
                        dr["Разработка вручную"] = row["RV"];
                    }
                    dr["Разрыхление клин-молотом"] = "";
                    if (row["RYHL"] != null)
                    {
                        dr["Разрыхление клин-молотом"] = row["RYHL"];
                    }
                    dr["Нарезка прорезей"] = "";
                    if (row["NP"] != null)
                    {
                        dr["Нарезка прорезей"] = row["NP"];
                    }
                    dr["Примечание"] = "";
                    if (row["Prim"] != null)
                    {
                        dr["Примечание"] = row["Prim"];
                    }
                    // IDs are renumbered by grid position. Three data rows at grid rows 1, 2 and 3
                    // get IDs 1, 2 and 3, so reordering rows by dragging changes their IDs.
                    dr["ID"] = i;
                    this.sggDataSet_sh.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows.Add(dr);
                }
                
                GeoDataBase.IGroundInterface gi = new GeoDataBase.GroundInterface();
                // Writes the whole dataset to the same path it was read from.
                gi.LoadSggToFile(this.sggDataSet_sh, this.shablon);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Closes without writing anything. Edits exist only in the grid, so they are lost.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// If the lock is checked, the current sizes become the new baseline, so later resizing is
        /// measured from there. Otherwise, the grid grows by the full size change and both buttons
        /// shift by half the width change and the full height change. For example, widening by 100
        /// and heightening by 40 makes the grid 100 wider and 40 taller and moves each button 50
        /// right and 40 down. Integer division truncates, so dw = -7 moves the buttons 3 pixels
        /// left.
        /// </summary>
        private void SGGeditor_Layout(object sender, LayoutEventArgs e)
        {
            if (this.menu_window1.Checked) //фиксация окна
            {
                this.formHeight = this.Height;
                this.formWidth = this.Width;
                this.c1FlexGrid1Width = this.c1FlexGrid1.Width;
                this.c1FlexGrid1Height = this.c1FlexGrid1.Height;
                this.btnOKLeft = this.btnOK.Left;
                this.btnOKTop = this.btnOK.Top;
                this.btnCancelLeft = this.btnCancel.Left;
                this.btnCancelTop = this.btnCancel.Top;
                return;
            }
            int dw = (this.Width - this.formWidth);
            int dh = (this.Height - this.formHeight);
            this.c1FlexGrid1.Width = this.c1FlexGrid1Width + dw;
            this.c1FlexGrid1.Height = this.c1FlexGrid1Height + dh;

            this.btnOK.Left = this.btnOKLeft + (dw / 2);
            this.btnOK.Top = this.btnOKTop + dh;
            this.btnCancel.Left = this.btnCancelLeft + (dw / 2);
            this.btnCancel.Top = this.btnCancelTop + dh;
        }

        /// <summary>
        /// Opens help through HelpUtils, passing this form.
        /// </summary>
        private void menu_help_Click(object sender, EventArgs e)
        {
            HelpUtils hu = new HelpUtils();
            hu.ShowHelp(this);
        }
        #region
        Button btnCancel;
        Button btnOK;
        /// <summary>
        /// Public, so code holding the form can reach the grid directly.
        /// </summary>
        public C1.Win.C1FlexGrid.C1FlexGrid c1FlexGrid1;
        MainMenu mainMenu1;
        MenuItem menu_view;
        MenuItem menu_rh;
        MenuItem menu_rh_min;
        MenuItem menu_rh_txt;
        MenuItem menuItem6;
        MenuItem menu_font;
        MenuItem menu_font_norm;
        MenuItem menu_font_large;
        MenuItem menu_window;
        MenuItem menu_window1;
        MenuItem menu_help;
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container owns mainMenu1, so disposing it also releases the menu.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Builds the same controls, menu and event wiring as the parameterless
        /// InitializeComponent, but does not set the form's Text. The grid starts with one header
        /// row, and the designer fixes row heights at 45 until SGGeditor_Load replaces the limits.
        /// </summary>
        private void InitializeComponent(bool inAppl)
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SGGeditor));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.c1FlexGrid1 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
            this.menu_view = new System.Windows.Forms.MenuItem();
            this.menu_rh = new System.Windows.Forms.MenuItem();
            this.menu_rh_min = new System.Windows.Forms.MenuItem();
            this.menu_rh_txt = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menu_font = new System.Windows.Forms.MenuItem();
            this.menu_font_norm = new System.Windows.Forms.MenuItem();
            this.menu_font_large = new System.Windows.Forms.MenuItem();
            this.menu_window = new System.Windows.Forms.MenuItem();
            this.menu_window1 = new System.Windows.Forms.MenuItem();
            this.menu_help = new System.Windows.Forms.MenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(425, 236);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(344, 236);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // c1FlexGrid1
            // 
            this.c1FlexGrid1.AllowAddNew = true;
            this.c1FlexGrid1.AllowDelete = true;
            this.c1FlexGrid1.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.Rows;
            this.c1FlexGrid1.AllowResizing = ((C1.Win.C1FlexGrid.AllowResizingEnum)((C1.Win.C1FlexGrid.AllowResizingEnum.Columns | C1.Win.C1FlexGrid.AllowResizingEnum.Rows)));
            this.c1FlexGrid1.AutoResize = false;
            this.c1FlexGrid1.ColumnInfo = resources.GetString("c1FlexGrid1.ColumnInfo");
            this.c1FlexGrid1.Location = new System.Drawing.Point(8, 8);
            this.c1FlexGrid1.Name = "c1FlexGrid1";
            this.c1FlexGrid1.Rows.Count = 1;
            this.c1FlexGrid1.Rows.DefaultSize = 17;
            this.c1FlexGrid1.Rows.MaxSize = 45;
            this.c1FlexGrid1.Rows.MinSize = 45;
            this.c1FlexGrid1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.c1FlexGrid1.Size = new System.Drawing.Size(828, 216);
            this.c1FlexGrid1.StyleInfo = resources.GetString("c1FlexGrid1.StyleInfo");
            this.c1FlexGrid1.TabIndex = 3;
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menu_view,
            this.menu_window,
            this.menu_help});
            // 
            // menu_view
            // 
            this.menu_view.Index = 0;
            this.menu_view.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menu_rh,
            this.menuItem6,
            this.menu_font});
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
            // menuItem6
            // 
            this.menuItem6.Index = 1;
            this.menuItem6.Text = "-";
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
            // menu_window
            // 
            this.menu_window.Index = 1;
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
            // menu_help
            // 
            this.menu_help.Index = 2;
            this.menu_help.Text = "Справка";
            this.menu_help.Click += new System.EventHandler(this.menu_help_Click);
            // 
            // SGGeditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(844, 269);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.c1FlexGrid1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 200);
            this.Name = "SGGeditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SGGeditor_Load);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.SGGeditor_Layout);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SGGeditor));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.c1FlexGrid1 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
            this.menu_view = new System.Windows.Forms.MenuItem();
            this.menu_rh = new System.Windows.Forms.MenuItem();
            this.menu_rh_min = new System.Windows.Forms.MenuItem();
            this.menu_rh_txt = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menu_font = new System.Windows.Forms.MenuItem();
            this.menu_font_norm = new System.Windows.Forms.MenuItem();
            this.menu_font_large = new System.Windows.Forms.MenuItem();
            this.menu_window = new System.Windows.Forms.MenuItem();
            this.menu_window1 = new System.Windows.Forms.MenuItem();
            this.menu_help = new System.Windows.Forms.MenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(425, 236);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(344, 236);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // c1FlexGrid1
            // 
            this.c1FlexGrid1.AllowAddNew = true;
            this.c1FlexGrid1.AllowDelete = true;
            this.c1FlexGrid1.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.Rows;
            this.c1FlexGrid1.AllowResizing = ((C1.Win.C1FlexGrid.AllowResizingEnum)((C1.Win.C1FlexGrid.AllowResizingEnum.Columns | C1.Win.C1FlexGrid.AllowResizingEnum.Rows)));
            this.c1FlexGrid1.AutoResize = false;
            this.c1FlexGrid1.ColumnInfo = resources.GetString("c1FlexGrid1.ColumnInfo");
            this.c1FlexGrid1.Location = new System.Drawing.Point(8, 8);
            this.c1FlexGrid1.Name = "c1FlexGrid1";
            this.c1FlexGrid1.Rows.Count = 1;
            this.c1FlexGrid1.Rows.DefaultSize = 17;
            this.c1FlexGrid1.Rows.MaxSize = 45;
            this.c1FlexGrid1.Rows.MinSize = 45;
            this.c1FlexGrid1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.c1FlexGrid1.Size = new System.Drawing.Size(828, 216);
            this.c1FlexGrid1.StyleInfo = resources.GetString("c1FlexGrid1.StyleInfo");
            this.c1FlexGrid1.TabIndex = 3;
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menu_view,
            this.menu_window,
            this.menu_help});
            // 
            // menu_view
            // 
            this.menu_view.Index = 0;
            this.menu_view.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menu_rh,
            this.menuItem6,
            this.menu_font});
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
            // menuItem6
            // 
            this.menuItem6.Index = 1;
            this.menuItem6.Text = "-";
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
            // menu_window
            // 
            this.menu_window.Index = 1;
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
            // menu_help
            // 
            this.menu_help.Index = 2;
            this.menu_help.Text = "Справка";
            this.menu_help.Click += new System.EventHandler(this.menu_help_Click);
            // 
            // SGGeditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(844, 269);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.c1FlexGrid1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 200);
            this.Name = "SGGeditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Редактор шаблона СГГ";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SGGeditor_Load);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.SGGeditor_Layout);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
#endregion

}
