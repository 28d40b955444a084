/*
 * Shows the table "СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА" in a C1FlexGrid dialog, preselects a row, and on OK
 * passes that row's first three columns back to the parent form. Each constructor gets a data set
 * from GroundInterface and tries to load a second, template data set from a file that the host's
 * file search finds, ignoring any failure. SGG_Load fills the grid and picks a row by exact group
 * match, or else by the longest common prefix of the name. SGG_Layout stretches the grid and moves
 * the buttons from sizes saved at construction. The caller must set parent before the dialog
 * closes.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using GeoDataBase;

namespace GridForms
{
	/// <summary>
	/// Строительные группы грунтов
	/// </summary>
	public class SGG : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be assigned before the form closes. Closing, OK and Cancel all use it without a
		/// null check, and OK chooses its call by the exact runtime type.
		/// </summary>
		public Form parent;
		/// <summary>
		/// Trimmed, upper-cased group code, compared for equality with grid column 1.
		/// </summary>
		public string strGr;
		/// <summary>
		/// Trimmed, upper-cased text, scored by common prefix against grid column 2 when no group
		/// code matches.
		/// </summary>
		public string strKey;

		/// <summary>
		/// These eight fields form the layout baseline. SGG_Layout adds the form's size change to
		/// them, and re-captures them while the window is locked.
		/// </summary>
		public int formHeight;
		public int formWidth;
		public int c1FlexGrid1Width;
		public int c1FlexGrid1Height;
		public int btnOKLeft;
		public int btnOKTop;
		public int btnCancelLeft;
		public int btnCancelTop;
		public C1.Win.C1FlexGrid.C1FlexGrid c1FlexGrid1;
        /// <summary>
        /// Its table "СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА" feeds the grid. menu_copy_template_Click replaces
        /// that table's rows.
        /// </summary>
        public DataSet sggDataSet;
        /// <summary>
        /// Template data set read from shablon. It stays null when the file search or the load
        /// throws or finds nothing, and then copying from the template does nothing.
        /// </summary>
        public DataSet sggDataSet_sh;
        public string shablon;		
	
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menu_window;
		private System.Windows.Forms.MenuItem menu_window1;
		private System.Windows.Forms.MenuItem menu_help;
		private System.Windows.Forms.MenuItem menu_view;
		private System.Windows.Forms.MenuItem menu_rh;
		private System.Windows.Forms.MenuItem menu_rh_min;
		private System.Windows.Forms.MenuItem menu_rh_txt;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menu_font;
		private System.Windows.Forms.MenuItem menu_font_norm;
		private System.Windows.Forms.MenuItem menu_font_large;
		private System.Windows.Forms.MenuItem menu_edit;
		private System.Windows.Forms.MenuItem menu_edit_template;
		private System.Windows.Forms.MenuItem menu_copy_template;
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// String.Copy throws ArgumentNullException on null, so DBstr, sgg and keyStr must all be
        /// non-null.
        /// </summary>
        public SGG(string DBstr, string sgg, string keyStr)
		{			
            IGroundInterface gInt = new GroundInterface();
            this.sggDataSet = gInt.CreateDataSet();
            sggDataSet_sh = null; 
            // The empty catch keeps the dialog usable when the host has no working database or the
            // template file cannot be read.
            try
            {
                shablon = Teigha.DatabaseServices.HostApplicationServices.Current.FindFile("MN_SGG.XML", Teigha.DatabaseServices.HostApplicationServices.WorkingDatabase, Teigha.DatabaseServices.FindFileHint.Default);
                if (!String.IsNullOrEmpty(shablon))
                {
                    sggDataSet_sh = gInt.GetSggFromFile(shablon);				
                }
            }
            catch
            {
            }

			// Upper-casing here matches the upper-casing of grid text in SGG_Load, which makes
			// both searches case-insensitive. For example, " iv " becomes "IV".
			strGr = String.Copy(sgg);
			strGr = strGr.Trim();
			strGr = strGr.ToUpper();
			strKey = String.Copy(keyStr);
			strKey = strKey.Trim();
			strKey = strKey.ToUpper();
			String DBstri = String.Copy(DBstr);
			InitializeComponent(DBstri);

			// The baseline is captured after the controls exist, so it reflects the designer
			// layout that SGG_Layout later offsets.
			formHeight = this.Height;
			formWidth = this.Width;
			c1FlexGrid1Width = c1FlexGrid1.Width;
			c1FlexGrid1Height = c1FlexGrid1.Height;
			btnOKLeft = btnOK.Left;
			btnOKTop = btnOK.Top;
			btnCancelLeft = btnCancel.Left;
			btnCancelTop = btnCancel.Top;
		}

		/// <summary>
		/// Leaves strGr and strKey null. In SGG_Load, CompareTo(null) is never 0 and compareStrings
		/// treats a null key as empty, so every score is 0 and the first data row is selected.
		/// </summary>
		public SGG()
		{		
            IGroundInterface gInt = new GroundInterface();
            this.sggDataSet = gInt.CreateDataSet();
            sggDataSet_sh = null;
            try
            {
                shablon = Teigha.DatabaseServices.HostApplicationServices.Current.FindFile("MN_SGG.XML", Teigha.DatabaseServices.HostApplicationServices.WorkingDatabase, Teigha.DatabaseServices.FindFileHint.Default);
                if (!String.IsNullOrEmpty(shablon))
                {
                    sggDataSet_sh = gInt.GetSggFromFile(shablon);				
                }
            }
            catch
            {
            }            
			InitializeComponent();
			
			formHeight = this.Height;
			formWidth = this.Width;
			c1FlexGrid1Width = c1FlexGrid1.Width;
			c1FlexGrid1Height = c1FlexGrid1.Height;

			btnOKLeft = btnOK.Left;
			btnOKTop = btnOK.Top;
			btnCancelLeft = btnCancel.Left;
			btnCancelTop = btnCancel.Top;
		}

		protected override void Dispose( bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds a grid with only the fixed header row; its columns and styles come from
		/// resources. The row size limits of 45 set here are replaced in SGG_Load. The handlers for
		/// Load, Layout and Closing are attached at the end.
		/// </summary>
		private void InitializeComponent(String DBstri)
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SGG));
			this.c1FlexGrid1 = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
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
			this.menu_edit = new System.Windows.Forms.MenuItem();
			this.menu_edit_template = new System.Windows.Forms.MenuItem();
			this.menu_copy_template = new System.Windows.Forms.MenuItem();
			this.menu_help = new System.Windows.Forms.MenuItem();
			((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// c1FlexGrid1
			// 
			this.c1FlexGrid1.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
			this.c1FlexGrid1.AutoResize = false;
			this.c1FlexGrid1.ColumnInfo = resources.GetString("c1FlexGrid1.ColumnInfo");
			this.c1FlexGrid1.Location = new System.Drawing.Point(8, 8);
			this.c1FlexGrid1.Name = "c1FlexGrid1";
			this.c1FlexGrid1.Rows.Count = 1;
			this.c1FlexGrid1.Rows.DefaultSize = 17;
			this.c1FlexGrid1.Rows.MaxSize = 45;
			this.c1FlexGrid1.Rows.MinSize = 45;
			this.c1FlexGrid1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.c1FlexGrid1.Size = new System.Drawing.Size(828, 216);
			this.c1FlexGrid1.StyleInfo = resources.GetString("c1FlexGrid1.StyleInfo");
			this.c1FlexGrid1.TabIndex = 0;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(425, 236);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Отмена";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(344, 236);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menu_view,
																					  this.menu_window,
																					  this.menu_edit,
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
			// menu_edit
			// 
			this.menu_edit.Index = 2;
			this.menu_edit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menu_edit_template,
																					  this.menu_copy_template});
			this.menu_edit.Text = "Редактирование";
			// 
			// menu_edit_template
			// 
			this.menu_edit_template.Index = 0;
			this.menu_edit_template.Text = "Редактировать шаблон...";
			this.menu_edit_template.Click += new System.EventHandler(this.menu_edit_template_Click);
			// 
			// menu_copy_template
			// 
			this.menu_copy_template.Index = 1;
			this.menu_copy_template.Text = "Скопировать с шаблона";
			this.menu_copy_template.Click += new System.EventHandler(this.menu_copy_template_Click);
			// 
			// menu_help
			// 
			this.menu_help.Index = 3;
			this.menu_help.Text = "Справка";
			this.menu_help.Click += new System.EventHandler(this.menu_help_Click);
			// 
			// SGG
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(844, 269);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.c1FlexGrid1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(300, 200);
			this.Name = "SGG";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Строительные группы грунтов";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.SGG_Load);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.SGG_Layout);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.SGG_Closing);
			((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid1)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Lets the parameterless constructor share the layout code above.
		/// </summary>
		private void InitializeComponent()
		{
			InitializeComponent(null);
		}
		#endregion

		/// <summary>
		/// Row 0 is the header, so table row i goes to grid row i+1. Column 0 holds the 1-based row
		/// number, columns 1 to 16 hold the table fields, and column 17 holds ID. A height of -1
		/// returns a row to the grid's default size.
		/// </summary>
		private void SGG_Load(object sender, System.EventArgs e)
		{
			c1FlexGrid1.Rows[0].AllowResizing = false;
			c1FlexGrid1.Rows[0].Height = -1;
			c1FlexGrid1.Rows.MinSize = 20;
			c1FlexGrid1.Rows.MaxSize = 100;
			c1FlexGrid1.Rows.DefaultSize = 20;
			for ( int i = 0; i < sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows.Count; ++i)
			{
			    c1FlexGrid1.Rows.Add();
				c1FlexGrid1.Rows[i+1].Height = -1;

                c1FlexGrid1.SetData(i+1, 0, i+1);//0 №

                 c1FlexGrid1.SetData(i+1, 1, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Строительная группа"]);
                 c1FlexGrid1.SetData(i+1, 2, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Наименование"]);
                 c1FlexGrid1.SetData(i+1, 3, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Характеристика"]);
			     c1FlexGrid1.SetData(i+1, 4, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Плотность залегания"]);

                 c1FlexGrid1.SetData(i + 1, 5, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Разработка одноковшовыми"]);
                 c1FlexGrid1.SetData(i + 1, 6, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Разработка траншейными цепными"]);
                 c1FlexGrid1.SetData(i + 1, 7, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Разработка траншейными роторными"]);
                 c1FlexGrid1.SetData(i + 1, 8, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Разработка скреперами"]);
                 c1FlexGrid1.SetData(i + 1, 9, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Разработка бульдозерами"]);
                 c1FlexGrid1.SetData(i + 1, 10, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Разработка грейдерами"]);
                 c1FlexGrid1.SetData(i + 1, 11, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Разработка грейдер-элеваторами"]);
                 c1FlexGrid1.SetData(i + 1, 12, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Разработка крановыми машинами"]);
                 c1FlexGrid1.SetData(i + 1, 13, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Разработка вручную"]);
                 c1FlexGrid1.SetData(i + 1, 14, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Разрыхление клин-молотом"]);
                 c1FlexGrid1.SetData(i + 1, 15, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Нарезка прорезей"]);
                 c1FlexGrid1.SetData(i + 1, 16, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Примечание"]);
                 c1FlexGrid1.SetData(i + 1, 17, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["ID"]);
			}
			// Fits each row to its text within the MinSize 20 and MaxSize 100 set above.
			c1FlexGrid1.AutoSizeRows();

			// Exact match on the group column comes first, and the first matching row wins.
			bool poisk = false;
			if (strGr != "")
			{
				for( int i = 1; i < c1FlexGrid1.Rows.Count; ++i)
				{
					if (Convert.ToString(this.c1FlexGrid1.GetData(i, 1)).ToUpper().CompareTo(strGr) == 0)
					{
						poisk = true;
						this.c1FlexGrid1.Row = i;
						this.c1FlexGrid1.TopRow = i;
						break;
					}		
				}						
			}

			// Fallback: choose the row whose name shares the longest prefix with strKey. With
			// names "ПЕСОК" and "ПЕСЧАНИК" and the key "ПЕСЧ", the scores are 3 and 4, so the
			// second row is chosen. Because the test is a strict >, ties keep the earlier row, and
			// if every score is 0 row 1 is used.
			if(!poisk)
			{	
				int row = 1;
				int maxStep = 0;
				for(int i = 1; i < this.c1FlexGrid1.Rows.Count; ++i)
				{					
					String tmpGR = Convert.ToString(this.c1FlexGrid1.GetData(i, 2));
					int step = compareStrings(tmpGR, strKey);
					if ( step > maxStep)
					{
						row = i;
						maxStep = step;						
					}				
				}
				this.c1FlexGrid1.Row = row;
				this.c1FlexGrid1.TopRow = row;                
			}
		}

		/// <summary>
		/// Counts the leading characters that match after upper-casing both strings, stopping at
		/// the first difference or at the end of the shorter string. For example, "ГЛИНА" against
		/// "ГЛЫБА" gives 2. A null str2 counts as empty and gives 0.
		/// </summary>
		private int compareStrings(String str1, String str2)
		{
			String firstStr = str1.ToUpper();
			String secondStr = (str2 ?? String.Empty).ToUpper();
			int rez = 0;

			int stopIndex = firstStr.Length;
			if (secondStr.Length < firstStr.Length)
			{
				stopIndex = secondStr.Length;
			}

			for( int i = 0; i < stopIndex; ++i)
			{
				char char1 = firstStr[i];
				char char2 = secondStr[i];
				if (char1 != char2)
				{
					break;
				}
				++rez;
			}
			return rez;
		}

		/// <summary>
		/// Runs on every close, including the title-bar button, so the parent is always re-enabled.
		/// OK and Cancel do the same before calling Close.
		/// </summary>
		private void SGG_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			parent.Enabled = true;
			parent.Activate();			
		}

		/// <summary>
		/// While "Зафиксировать элементы окна" is checked, controls stay put and the current sizes
		/// become the new baseline, so unlocking later scales from there. Otherwise the grid grows
		/// by the full change in size. The buttons move down by the full height change and right by
		/// half the width change, which keeps them centred: a width gain of 101 moves them by 50.
		/// </summary>
		private void SGG_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{					
			if (menu_window1.Checked)
			{								
				formHeight = this.Height;
				formWidth = this.Width;
				c1FlexGrid1Width = c1FlexGrid1.Width;
				c1FlexGrid1Height = c1FlexGrid1.Height; 
				btnOKLeft = btnOK.Left;
				btnOKTop = btnOK.Top;
				btnCancelLeft = btnCancel.Left;
				btnCancelTop = btnCancel.Top;
				return;
			}
			
			int deltaWidthForm = this.Width - formWidth;
			int deltaHeightForm = this.Height - formHeight;
			c1FlexGrid1.Width = c1FlexGrid1Width + deltaWidthForm;
			c1FlexGrid1.Height = c1FlexGrid1Height + deltaHeightForm;

			btnOK.Left = btnOKLeft + deltaWidthForm/2;
			btnOK.Top = btnOKTop + deltaHeightForm;
			btnCancel.Left = btnCancelLeft + deltaWidthForm/2;
			btnCancel.Top = btnCancelTop + deltaHeightForm;
		}

		/// <summary>
		/// Sends columns 1 to 3 of the current row to SetSGG. The exact type comparison skips
		/// subclasses of RGE or RGEForm; any other parent just gets the dialog closed.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			parent.Enabled = true;
			parent.Activate();			
			
			if(parent.GetType() == typeof(RGE))
			{
				((RGE)this.parent).SetSGG(
                    Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row, 1)),
                    Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row, 2)),
                    Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row, 3)) ); 
			}
			else if (parent.GetType() == typeof(RGEForm))
			{
				((RGEForm)this.parent).SetSGG(
                    Convert.ToString(this.c1FlexGrid1.GetData(this.c1FlexGrid1.Row, 1)),
                    Convert.ToString(this.c1FlexGrid1.GetData(this.c1FlexGrid1.Row, 2)),
                    Convert.ToString(this.c1FlexGrid1.GetData(this.c1FlexGrid1.Row, 3))); 
			}

			Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			parent.Enabled = true;
			parent.Activate();			
			Close();
		}

		/// <summary>
		/// Only toggles the check mark; SGG_Layout reads it on the next layout pass.
		/// </summary>
		private void menu_window1_Click(object sender, System.EventArgs e)
		{
			if (menu_window1.Checked)
			{
				menu_window1.Checked = false;
			}
			else
			{
				menu_window1.Checked = true;				
			}
		}

		/// <summary>
		/// Sizes the rows to their text, then returns every data row to the default height. The
		/// header row keeps its fitted height.
		/// </summary>
		private void menu_rh_min_Click(object sender, System.EventArgs e)
		{
			this.c1FlexGrid1.AutoSizeRows();
			for (int i = 1; i < c1FlexGrid1.Rows.Count; ++i)
			{	  
				c1FlexGrid1.Rows[i].Height = -1;
			}
		}

		private void menu_rh_txt_Click(object sender, System.EventArgs e)
		{
			this.c1FlexGrid1.AutoSizeRows();
		}

		/// <summary>
		/// Rebuilds every grid style's font at 8.25 pt in the same family, then restores the row
		/// sizes for that font: header 36, default 20.
		/// </summary>
		private void menu_font_norm_Click(object sender, System.EventArgs e)
		{
			menu_font_norm.Checked = true;
			menu_font_large.Checked = false;
			for(int i = 0; i<this.c1FlexGrid1.Styles.Count; ++i)
			{				
				c1FlexGrid1.Styles[i].Font =new Font(c1FlexGrid1.Styles[i].Font.FontFamily, 8.25f);
			}
			c1FlexGrid1.Rows.DefaultSize = 20;
			c1FlexGrid1.Rows[0].Height = 36;
			this.c1FlexGrid1.AutoSizeRows();
		}

		/// <summary>
		/// Same as the normal-size handler, with 10 pt text, default rows of 22 and a header of 42.
		/// </summary>
		private void menu_font_large_Click(object sender, System.EventArgs e)
		{
			menu_font_large.Checked = true;
			menu_font_norm.Checked = false;
			for(int i = 0; i<this.c1FlexGrid1.Styles.Count; ++i)
			{				
				c1FlexGrid1.Styles[i].Font =new Font(c1FlexGrid1.Styles[i].Font.FontFamily, 10);
			}
			c1FlexGrid1.Rows.DefaultSize = 22;
			c1FlexGrid1.Rows[0].Height = 42;
			this.c1FlexGrid1.AutoSizeRows();
		}

		/// <summary>
		/// Opens the template editor modally with this form as its parent. Afterwards the old
		/// template set is cleared and disposed, and the set is re-read from shablon whatever the
		/// editor returned. This reload is not inside a try, so its exceptions propagate.
		/// </summary>
		private void menu_edit_template_Click(object sender, System.EventArgs e)
		{
			new SGGeditor(true) { parent = this }.ShowDialog();			
            if (sggDataSet_sh != null)
            {
                sggDataSet_sh.Clear();
                sggDataSet_sh.Dispose();
            }
            IGroundInterface gInt = new GroundInterface();            
            sggDataSet_sh = gInt.GetSggFromFile(this.shablon);				
		}

		/// <summary>
		/// Replaces the table's rows with copies of the template rows, then rebuilds the grid and
		/// reselects a row by the same rules as SGG_Load.
		/// </summary>
		private void menu_copy_template_Click(object sender, System.EventArgs e)
		{
            if (sggDataSet_sh == null)
            {
                return;
            }

			sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows.Clear();
			for ( int i=0; i<sggDataSet_sh.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows.Count; ++i)
			{
				DataRow sgg164 = sggDataSet_sh.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i];
				// A new row is created from the target table because a DataRow can be added only
				// to the table that created it, so template rows are copied field by field.
				DataRow sgg162 = sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].NewRow();
				sgg162["Строительная группа"] = sgg164["Строительная группа"];
				sgg162["Наименование"] = sgg164["Наименование"];
				sgg162["Характеристика"] = sgg164["Характеристика"];
				sgg162["Плотность залегания"] = sgg164["Плотность залегания"];
				sgg162["Разработка одноковшовыми"] = sgg164["Разработка одноковшовыми"];
				sgg162["Разработка траншейными цепными"] = sgg164["Разработка траншейными цепными"];
				sgg162["Разработка траншейными роторными"] = sgg164["Разработка траншейными роторными"];
				sgg162["Разработка скреперами"] = sgg164["Разработка скреперами"];
				sgg162["Разработка бульдозерами"] = sgg164["Разработка бульдозерами"];
				sgg162["Разработка грейдерами"] = sgg164["Разработка грейдерами"];
				sgg162["Разработка грейдер-элеваторами"] = sgg164["Разработка грейдер-элеваторами"];
				sgg162["Разработка крановыми машинами"] = sgg164["Разработка крановыми машинами"];
				sgg162["Разработка вручную"] = sgg164["Разработка вручную"];
				sgg162["Разрыхление клин-молотом"] = sgg164["Разрыхление клин-молотом"];
				sgg162["Нарезка прорезей"] = sgg164["Нарезка прорезей"];
				sgg162["Примечание"] = sgg164["Примечание"];
				sgg162["ID"] = sgg164["ID"];
				sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows.Add(sgg162);
			}

			// Removes every data row but keeps header row 0, so grid row i+1 again matches table
			// row i.
			this.c1FlexGrid1.Rows.RemoveRange(1, this.c1FlexGrid1.Rows.Count-1);
			for ( int i = 0; i < sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows.Count; ++i)
			{
				c1FlexGrid1.Rows.Add();
				c1FlexGrid1.Rows[i+1].Height = -1;

				c1FlexGrid1.SetData(i+1, 0, i+1);//0 №

                 c1FlexGrid1.SetData(i+1, 1, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Строительная группа"]);
                 c1FlexGrid1.SetData(i+1, 2, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Наименование"]);
                 c1FlexGrid1.SetData(i+1, 3, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Характеристика"]);
			     c1FlexGrid1.SetData(i+1, 4, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Плотность залегания"]);

                 c1FlexGrid1.SetData(i + 1, 5, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Разработка одноковшовыми"]);
                 c1FlexGrid1.SetData(i + 1, 6, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Разработка траншейными цепными"]);
                 c1FlexGrid1.SetData(i + 1, 7, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Разработка траншейными роторными"]);
                 c1FlexGrid1.SetData(i + 1, 8, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Разработка скреперами"]);
                 c1FlexGrid1.SetData(i + 1, 9, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Разработка бульдозерами"]);
                 c1FlexGrid1.SetData(i + 1, 10, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Разработка грейдерами"]);
                 c1FlexGrid1.SetData(i + 1, 11, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Разработка грейдер-элеваторами"]);
                 c1FlexGrid1.SetData(i + 1, 12, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Разработка крановыми машинами"]);
                 c1FlexGrid1.SetData(i + 1, 13, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Разработка вручную"]);
                 c1FlexGrid1.SetData(i + 1, 14, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Разрыхление клин-молотом"]);
                 c1FlexGrid1.SetData(i + 1, 15, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Нарезка прорезей"]);
                 c1FlexGrid1.SetData(i + 1, 16, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Примечание"]);
                 c1FlexGrid1.SetData(i + 1, 17, sggDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["ID"]);
			}
			c1FlexGrid1.AutoSizeRows();

			bool poisk = false;
			if (strGr != "")
			{
				for( int i = 1; i < c1FlexGrid1.Rows.Count; ++i)
				{
					if (Convert.ToString(this.c1FlexGrid1.GetData(i, 1)).ToUpper().CompareTo(strGr) == 0)
					{
						poisk = true;
						this.c1FlexGrid1.Row = i;
						this.c1FlexGrid1.TopRow = i;
						break;
					}		
				}						
			}

			if(!poisk)
			{	
				int row = 1;
				int maxStep = 0;
				for(int i = 1; i < this.c1FlexGrid1.Rows.Count; ++i)
				{					
					String tmpGR = Convert.ToString(this.c1FlexGrid1.GetData(i, 2));
					int step = compareStrings(tmpGR, strKey);
					if ( step > maxStep)
					{
						row = i;
						maxStep = step;						
					}				
				}
				this.c1FlexGrid1.Row = row;
				this.c1FlexGrid1.TopRow = row;                
			}
		}

		/// <summary>
		/// Opens help through HelpUtils, with this form passed as the owner.
		/// </summary>
		private void menu_help_Click(object sender, System.EventArgs e)
		{
			HelpUtils helpUtils = new HelpUtils();
			helpUtils.ShowHelp(this);
		}
	}
}
