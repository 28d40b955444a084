/*
 * Edits a genesis file in a dialog: a grid where each row holds RTF text in column 1 and a plain
 * comment in column 2, with a rich text box below for editing the selected row's RTF. On Load and
 * File > Open, readFile parses the file into the grid. Selecting a row copies its RTF into the
 * text box, where the super/subscript tools change it, and Apply writes it back to the cell, which
 * the owner-draw handler renders as formatted text. Save, Save As and OK write the grid back in
 * the same line format. OK also reloads the parent form's grid from the saved file, then
 * re-enables the parent and closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Resources;
using System.IO;

namespace GridForms
{
	/// <summary>
	/// Grid row 0 is the header and data rows start at 1; the code below only reads or writes
	/// columns 1 (RTF) and 2 (comment).
	/// </summary>
	public class GenesisEditor:System.Windows.Forms.Form
	{
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menu_edittable;
		private System.Windows.Forms.MenuItem menu_editfield;
		private System.Windows.Forms.MenuItem menu_copyrow;
		private System.Windows.Forms.MenuItem menu_delrow;
		private System.Windows.Forms.MenuItem menu_pasterow;
		private System.Windows.Forms.MenuItem menu_addrow;
		private System.Windows.Forms.MenuItem menu_superscript;
		private System.Windows.Forms.MenuItem menu_subscript;
		private System.Windows.Forms.MenuItem menu_apply;
		private System.Windows.Forms.MenuItem menu_undo;
		private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGrid;
		private System.Windows.Forms.RichTextBox richTextBox;
		private System.Windows.Forms.Button btn_super;
		private System.Windows.Forms.Button btn_sub;
		private System.Windows.Forms.Button btn_undo;
		private System.Windows.Forms.Button btn_apply;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Button btn_cancel;
		private System.Windows.Forms.MenuItem menu_file;
		private System.Windows.Forms.MenuItem menu_open;
		private System.Windows.Forms.MenuItem menu_save;
		private System.Windows.Forms.MenuItem menu_saveas;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.MainMenu mainMenu;

		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Must be assigned before the form loads, because GenesisEditor_Load reads parent.fileName
		/// straight away; the editor also re-enables and activates it on every way out.
		/// </summary>
		public Genesis parent;
		/// <summary>
		/// Row clipboard shared by copy, delete and paste: copy and delete fill it from the
		/// selected row, and paste writes it over the selected row.
		/// </summary>
		public GEN_RowData dataBuffer;
		/// <summary>
		/// One RTF renderer is reused for every owner-drawn cell; each draw reloads its text and
		/// colours before rendering.
		/// </summary>
		private RTF _rtf = new RTF();

		/// <summary>
		/// Path used by Save and OK; when it is empty, saving goes through the Save As dialog
		/// instead.
		/// </summary>
		public string fileName;

		public GenesisEditor()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenesisEditor));
			this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
			this.menu_file = new System.Windows.Forms.MenuItem();
			this.menu_open = new System.Windows.Forms.MenuItem();
			this.menu_save = new System.Windows.Forms.MenuItem();
			this.menu_saveas = new System.Windows.Forms.MenuItem();
			this.menu_edittable = new System.Windows.Forms.MenuItem();
			this.menu_copyrow = new System.Windows.Forms.MenuItem();
			this.menu_delrow = new System.Windows.Forms.MenuItem();
			this.menu_pasterow = new System.Windows.Forms.MenuItem();
			this.menu_addrow = new System.Windows.Forms.MenuItem();
			this.menu_editfield = new System.Windows.Forms.MenuItem();
			this.menu_superscript = new System.Windows.Forms.MenuItem();
			this.menu_subscript = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menu_apply = new System.Windows.Forms.MenuItem();
			this.menu_undo = new System.Windows.Forms.MenuItem();
			this.c1FlexGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.richTextBox = new System.Windows.Forms.RichTextBox();
			this.btn_super = new System.Windows.Forms.Button();
			this.btn_sub = new System.Windows.Forms.Button();
			this.btn_undo = new System.Windows.Forms.Button();
			this.btn_apply = new System.Windows.Forms.Button();
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menu_file,
																					  this.menu_edittable,
																					  this.menu_editfield});
			// 
			// menu_file
			// 
			this.menu_file.Index = 0;
			this.menu_file.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menu_open,
																					   this.menu_save,
																					   this.menu_saveas});
			this.menu_file.Text = "Файл";
			// 
			// menu_open
			// 
			this.menu_open.Index = 0;
			this.menu_open.Text = "Открыть";
			this.menu_open.Click += new System.EventHandler(this.menu_open_Click);
			// 
			// menu_save
			// 
			this.menu_save.Index = 1;
			this.menu_save.Text = "Сохранить";
			this.menu_save.Click += new System.EventHandler(this.menu_save_Click);
			// 
			// menu_saveas
			// 
			this.menu_saveas.Index = 2;
			this.menu_saveas.Text = "Сохранить как";
			this.menu_saveas.Click += new System.EventHandler(this.menu_saveas_Click);
			// 
			// menu_edittable
			// 
			this.menu_edittable.Index = 1;
			this.menu_edittable.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menu_copyrow,
																							this.menu_delrow,
																							this.menu_pasterow,
																							this.menu_addrow});
			this.menu_edittable.Text = "Редактирование таблицы";
			// 
			// menu_copyrow
			// 
			this.menu_copyrow.Index = 0;
			this.menu_copyrow.Text = "Копирование строки";
			this.menu_copyrow.Click += new System.EventHandler(this.menu_copyrow_Click);
			// 
			// menu_delrow
			// 
			this.menu_delrow.Index = 1;
			this.menu_delrow.Text = "Удаление строки";
			this.menu_delrow.Click += new System.EventHandler(this.menu_delrow_Click);
			// 
			// menu_pasterow
			// 
			this.menu_pasterow.Index = 2;
			this.menu_pasterow.Text = "Замена строки";
			this.menu_pasterow.Click += new System.EventHandler(this.menu_pasterow_Click);
			// 
			// menu_addrow
			// 
			this.menu_addrow.Index = 3;
			this.menu_addrow.Text = "Вставка строки";
			this.menu_addrow.Click += new System.EventHandler(this.menu_addrow_Click);
			// 
			// menu_editfield
			// 
			this.menu_editfield.Index = 2;
			this.menu_editfield.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menu_superscript,
																							this.menu_subscript,
																							this.menuItem9,
																							this.menu_apply,
																							this.menu_undo});
			this.menu_editfield.Text = "Редактирование поля";
			// 
			// menu_superscript
			// 
			this.menu_superscript.Index = 0;
			this.menu_superscript.Text = "Надстрочные символы";
			this.menu_superscript.Click += new System.EventHandler(this.menu_superscript_Click);
			// 
			// menu_subscript
			// 
			this.menu_subscript.Index = 1;
			this.menu_subscript.Text = "Подстрочные символы";
			this.menu_subscript.Click += new System.EventHandler(this.menu_subscript_Click);
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 2;
			this.menuItem9.Text = "-";
			// 
			// menu_apply
			// 
			this.menu_apply.Index = 3;
			this.menu_apply.Text = "Принять";
			this.menu_apply.Click += new System.EventHandler(this.menu_apply_Click);
			// 
			// menu_undo
			// 
			this.menu_undo.Index = 4;
			this.menu_undo.Text = "Отмена";
			this.menu_undo.Click += new System.EventHandler(this.menu_undo_Click);
			// 
			// c1FlexGrid
			// 
			this.c1FlexGrid.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
			this.c1FlexGrid.ColumnInfo = resources.GetString("c1FlexGrid.ColumnInfo");
			this.c1FlexGrid.ExtendLastCol = true;
			this.c1FlexGrid.Location = new System.Drawing.Point(8, 4);
			this.c1FlexGrid.Name = "c1FlexGrid";
			this.c1FlexGrid.Rows.Count = 1;
			this.c1FlexGrid.Rows.DefaultSize = 17;
			this.c1FlexGrid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.c1FlexGrid.ShowSort = false;
			this.c1FlexGrid.Size = new System.Drawing.Size(367, 208);
			this.c1FlexGrid.TabIndex = 0;
			this.c1FlexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.c1FlexGrid_AfterSelChange);
			this.c1FlexGrid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.c1FlexGrid_OwnerDrawCell);
			// 
			// richTextBox
			// 
			this.richTextBox.Location = new System.Drawing.Point(8, 220);
			this.richTextBox.Name = "richTextBox";
			this.richTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.richTextBox.Size = new System.Drawing.Size(367, 48);
			this.richTextBox.TabIndex = 1;
			this.richTextBox.Text = "";
			// 
			// btn_super
			// 
			this.btn_super.FlatStyle = FlatStyle.Flat; 
			this.btn_super.Image = ((System.Drawing.Image)(resources.GetObject("btn_super.Image")));
			this.btn_super.Location = new System.Drawing.Point(16, 276);
			this.btn_super.Name = "btn_super";
			this.btn_super.Size = new System.Drawing.Size(24, 23);
			this.btn_super.TabIndex = 2;
			this.toolTip.SetToolTip(this.btn_super, "Надстрочные символы");
			this.btn_super.Click += new System.EventHandler(this.btn_super_Click);
			// 
			// btn_sub
			// 
			this.btn_sub.FlatStyle = FlatStyle.Flat;
			this.btn_sub.Image = ((System.Drawing.Image)(resources.GetObject("btn_sub.Image")));
			this.btn_sub.Location = new System.Drawing.Point(48, 276);
			this.btn_sub.Name = "btn_sub";
			this.btn_sub.Size = new System.Drawing.Size(24, 23);
			this.btn_sub.TabIndex = 3;
			this.toolTip.SetToolTip(this.btn_sub, "Подстрочные символы");
			this.btn_sub.Click += new System.EventHandler(this.btn_sub_Click);
			// 
			// btn_undo
			// 
			this.btn_undo.FlatStyle = FlatStyle.Flat;
			this.btn_undo.Image = ((System.Drawing.Image)(resources.GetObject("btn_undo.Image")));
			this.btn_undo.Location = new System.Drawing.Point(88, 276);
			this.btn_undo.Name = "btn_undo";
			this.btn_undo.Size = new System.Drawing.Size(24, 23);
			this.btn_undo.TabIndex = 4;
			this.toolTip.SetToolTip(this.btn_undo, "Отмена изменения поля");
			this.btn_undo.Click += new System.EventHandler(this.btn_undo_Click);
			// 
			// btn_apply
			// 
			this.btn_apply.FlatStyle = FlatStyle.Flat;
			this.btn_apply.Image = ((System.Drawing.Image)(resources.GetObject("btn_apply.Image")));
			this.btn_apply.Location = new System.Drawing.Point(120, 276);
			this.btn_apply.Name = "btn_apply";
			this.btn_apply.Size = new System.Drawing.Size(24, 23);
			this.btn_apply.TabIndex = 5;
			this.toolTip.SetToolTip(this.btn_apply, "Подтверждение изменения поля");
			this.btn_apply.Click += new System.EventHandler(this.btn_apply_Click);
			// 
			// btn_ok
			// 
			this.btn_ok.Location = new System.Drawing.Point(201, 278);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(75, 23);
			this.btn_ok.TabIndex = 6;
			this.btn_ok.Text = "OK";
			this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
			// 
			// btn_cancel
			// 
			this.btn_cancel.Location = new System.Drawing.Point(289, 278);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new System.Drawing.Size(75, 23);
			this.btn_cancel.TabIndex = 7;
			this.btn_cancel.Text = "Отмена";
			this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
			// 
			// openFileDialog
			// 
			this.openFileDialog.DefaultExt = "gns";
			this.openFileDialog.FileName = "mn_genesis";
			this.openFileDialog.Filter = "Файлы генезиса|*.gns";
			this.openFileDialog.Title = "Выбор файла генезиса";
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "gns";
			this.saveFileDialog.FileName = "mn_genesis";
			this.saveFileDialog.Filter = "Файлы генезиса|*.gns";
			this.saveFileDialog.Title = "Сохранить файл генезиса";
			// 
			// GenesisEditor
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(387, 311);
			this.Controls.Add(this.btn_cancel);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.btn_apply);
			this.Controls.Add(this.btn_undo);
			this.Controls.Add(this.btn_sub);
			this.Controls.Add(this.btn_super);
			this.Controls.Add(this.richTextBox);
			this.Controls.Add(this.c1FlexGrid);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Menu = this.mainMenu;
			this.MinimizeBox = false;
			this.Name = "GenesisEditor";
			this.Text = "Редактор файла генезиса";
			this.TopMost = true;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.GenesisEditor_Closing);
			this.Load += new System.EventHandler(this.GenesisEditor_Load);
			((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region GenesisEditor
		private void GenesisEditor_Load(object sender, System.EventArgs e)
		{
			// Takes the parent's current path so the editor opens the same file the parent shows.
			fileName = parent.fileName;

			this.c1FlexGrid.Rows[0].AllowResizing = false;
			this.c1FlexGrid.Rows[0].Height = 20;
			// Row heights are kept between 20 and 60 pixels, and the header is fixed at 20 and
			// cannot be resized by the user.
			this.c1FlexGrid.Rows.MinSize = 20;
			this.c1FlexGrid.Rows.MaxSize = 60;
			this.c1FlexGrid.Rows.DefaultSize = 20;
			// Owner drawing routes every cell through c1FlexGrid_OwnerDrawCell, which renders the
			// RTF cells.
			this.c1FlexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;

			fileName.Trim();
			// An empty name opens with only the header row.
			if ( fileName.Length > 0 )
				readFile(File.OpenRead(fileName), c1FlexGrid);

			// The RTF tools are enabled only when the current row is a data row, that is, not the
			// header (0) and inside the row count; menu_open_Click and c1FlexGrid_AfterSelChange
			// repeat this same test.
			if ( c1FlexGrid.Row>0 && c1FlexGrid.Row<c1FlexGrid.Rows.Count )
			{
				this.richTextBox.Enabled = true;
				this.btn_apply.Enabled = true;
				this.btn_undo.Enabled = true;
				this.btn_super.Enabled = true;
				this.btn_sub.Enabled = true;

				this.richTextBox.Rtf = System.Convert.ToString(c1FlexGrid.GetDataDisplay(c1FlexGrid.Row,1));
			}
			else
			{
				this.richTextBox.Enabled = false;
				this.btn_apply.Enabled = false;
				this.btn_undo.Enabled = false;
				this.btn_super.Enabled = false;
				this.btn_sub.Enabled = false;
			}
		}

		private void c1FlexGrid_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
		{
			// Called for every cell, headers and comments included; only text beginning with
			// "{\rtf" is drawn here, and all other cells get the grid's default drawing because
			// e.Handled stays false.
			string str = c1FlexGrid.GetDataDisplay(e.Row, e.Col);
			if ( str.StartsWith("{\\rtf") )
			{
				// The grid paints background and border first, so selection and grid colours still
				// apply, and the RTF is then drawn on top.
				e.DrawCell( C1.Win.C1FlexGrid.DrawCellFlags.Background | C1.Win.C1FlexGrid.DrawCellFlags.Border);

				_rtf.Rtf = str;
				// Colours come from the cell style, so a selected row renders in the selection
				// colours.
				_rtf.BackColor = e.Style.BackColor;
				_rtf.ForeColor = e.Style.ForeColor;

				System.Drawing.Rectangle rc = e.Bounds;
				// Shrinking by one pixel each way keeps the text off the right and bottom border
				// just drawn; the intersection clips cells partly scrolled out of view.
				rc.Height--;
				rc.Width--;
				rc.Intersect(c1FlexGrid.ClientRectangle);

				_rtf.RenderTo(e.Graphics, rc);

				// Marks the cell as fully drawn so the grid does not paint its own text over the
				// RTF.
				e.Handled = true;
			}
		}

		private void menu_open_Click(object sender, System.EventArgs e)
		{
			if ( openFileDialog.ShowDialog() == DialogResult.OK )
			{
				fileName = openFileDialog.FileName;

				Stream masterStream;
				if ( (masterStream = openFileDialog.OpenFile()) != null )
				{
					// Removes every data row but keeps the header, so the new file replaces the
					// grid contents instead of appending to them.
					c1FlexGrid.Rows.RemoveRange(1, c1FlexGrid.Rows.Count-1);
					readFile(masterStream, c1FlexGrid);
					masterStream.Close();

					if ( c1FlexGrid.Row>0 && c1FlexGrid.Row<c1FlexGrid.Rows.Count )
					{
						this.richTextBox.Enabled = true;
						this.btn_apply.Enabled = true;
						this.btn_undo.Enabled = true;
						this.btn_super.Enabled = true;
						this.btn_sub.Enabled = true;

						//Force re-render cell string in c1FlexGrid_OwnerDrawCell function
						int currenHeight = c1FlexGrid.Rows[c1FlexGrid.Row].Height;
						c1FlexGrid.Rows[c1FlexGrid.Row].Height = currenHeight+1; 
						c1FlexGrid.Rows[c1FlexGrid.Row].Height = currenHeight; 

						this.richTextBox.Rtf = System.Convert.ToString(c1FlexGrid.GetDataDisplay(c1FlexGrid.Row,1));
					}
					else
					{
						this.richTextBox.Enabled = false;
						this.btn_apply.Enabled = false;
						this.btn_undo.Enabled = false;
						this.btn_super.Enabled = false;
						this.btn_sub.Enabled = false;
					}
				}	
			}
		}

		/// <summary>
		/// Reads the genesis format into the grid's rows from 1 up (this form's or the parent's). A line starting with "{\rtf" opens a
		/// new row. A line starting with ";;" starts that row's comment for column 2. Any other
		/// line is appended to whatever is being collected. Lines are joined with a line break
		/// between them.
		/// </summary>
		private static void readFile(Stream fileStream, C1.Win.C1FlexGrid.C1FlexGrid grid)
		{
			// Encoding.Default (the system ANSI code page on .NET Framework) matches the writers
			// below; reading and writing with different encodings would alter non-ASCII text.
			StreamReader osr = new StreamReader(fileStream, System.Text.Encoding.Default);

			// record collects the text in progress, and bRowHasContent turns true once the current
			// row's ";;" line is seen, after which lines go to column 2 instead of column 1.
			bool bRowHasContent = false;
			string line;
			string record = "";
			// Example: the lines "{\rtf A", ";;c1", "{\rtf B", "x", ";;c2" give row 1 = ("{\rtf
			// A", "c1") and row 2 = ("{\rtf B\r\nx", "c2"); each ";;" stores the collected RTF in
			// column 1, and the next "{\rtf" or the end of input stores the collected comment in
			// column 2.
			while (((line = osr.ReadLine()) != null) )
			{
				if ( line.StartsWith("{\\rtf") )
				{
					grid.Rows.Add();
					grid.Rows[grid.Rows.Count-1].Height = -1;
							
					// A new RTF line closes the previous row: its pending comment goes to column 2
					// of the row above the one just added, and Rows.Count-2 > 0 skips this when
					// that row would be the header.
					if ( bRowHasContent )
					{
						if ( grid.Rows.Count-2 > 0 )
							grid.SetData(grid.Rows.Count-2, 2, record);
					}
					else
					{
						if ( grid.Rows.Count-2 > 0 )
							grid.SetData(grid.Rows.Count-2, 2, "");
						
						// Without a comment line, the pending text goes to column 1 of the newly
						// added row; for a file's first RTF line that text is empty and is
						// replaced when the row's ";;" line arrives.
						grid.SetData(grid.Rows.Count-1, 1, record);
					}

					// The RTF header line itself becomes the first line of the new record.
					record = line;
					bRowHasContent = false;
				}
				else if ( line.StartsWith(";;") )
				{
					// The ";;" marker is stripped, and only the text after it is stored.
					line = line.Substring(2);

					if ( bRowHasContent )
					{
						// A further ";;" line for the same row is appended directly, with no line
						// break, unlike plain continuation lines.
						record += line;
					}
					else
					{
						// The first ";;" line ends the RTF text, which is stored in column 1 of
						// the last row; if only the header exists (a comment before any RTF line),
						// nothing is stored and the collected text becomes the comment.
						if ( grid.Rows.Count-1 > 0 )
							grid.SetData(grid.Rows.Count-1, 1, record);
						
						record = line;
					}
					bRowHasContent = true;
				}
				else
					record += "\r\n" + line;
			}

			// At end of input the last record is flushed: a comment goes to column 2, or, if the
			// last row had no ";;" line, its RTF goes to column 1 with an empty comment. An empty
			// file, or one with no RTF line, adds no rows.
			if ( grid.Rows.Count-1 > 0 )
			{
				if ( bRowHasContent )
					grid.SetData(grid.Rows.Count-1, 2, record);
				else
				{
					grid.SetData(grid.Rows.Count-1, 1, record);
					grid.SetData(grid.Rows.Count-1, 2, "");
				}
			}

			// Closing the reader also closes the stream passed in, so callers must not read from
			// it afterwards.
			osr.Close();
		}

		private void menu_save_Click(object sender, System.EventArgs e)
		{
			fileName.Trim();
			if ( fileName.Length > 0 )
			{
				// Commits any in-cell edit so the value being typed is included in the output.
				c1FlexGrid.FinishEditing();

				// Overwrites the file. Each row becomes the column-1 text as displayed, whose
				// embedded line breaks readFile joins back with "\r\n", followed by a ";;" comment
				// line. menu_saveas_Click and btn_ok_Click repeat this loop, and all three must
				// stay in step with readFile.
				StreamWriter osw = new StreamWriter(fileName, false, System.Text.Encoding.Default);
				for ( int i=1; i<c1FlexGrid.Rows.Count; i++)
				{
					osw.WriteLine(System.Convert.ToString(c1FlexGrid.GetDataDisplay(i,1)));
					
					string commentString = ";;";
					// An empty comment cell still writes a bare ";;" line, because
					// Convert.ToString returns an empty string for a null object.
					commentString += System.Convert.ToString(c1FlexGrid.GetData(i,2));
					osw.WriteLine(commentString);
				}
				
				osw.Close();
			}
			else
				menu_saveas_Click(sender, e);
		}

		private void menu_saveas_Click(object sender, System.EventArgs e)
		{
			c1FlexGrid.FinishEditing();

			fileName.Trim();
			// Preselects the current path in the dialog.
			if ( fileName.Length > 0 )
				saveFileDialog.FileName = fileName;

			if ( saveFileDialog.ShowDialog() == DialogResult.OK )
			{
				// The chosen path becomes the current file, so later Save and OK write here;
				// cancelling leaves fileName unchanged.
				fileName = saveFileDialog.FileName;

				StreamWriter osw = new StreamWriter(fileName, false, System.Text.Encoding.Default);
				for ( int i=1; i<c1FlexGrid.Rows.Count; i++)
				{
					osw.WriteLine(System.Convert.ToString(c1FlexGrid.GetDataDisplay(i,1)));
					
					string commentString = ";;";
					commentString += System.Convert.ToString(c1FlexGrid.GetData(i,2));
					osw.WriteLine(commentString);
				}

				osw.Close();
			}
		}

		private void menu_copyrow_Click(object sender, System.EventArgs e)
		{
			c1FlexGrid.FinishEditing();

			// The command is skipped if an editor is still attached and validating after
			// FinishEditing; with only the header row there is nothing to copy.
			if ( c1FlexGrid.Editor!=null && c1FlexGrid.Editor.CausesValidation==true )
				return;
			else if ( c1FlexGrid.Rows.Count <= 1 )
				return;

			int row = c1FlexGrid.Row;
			// Column 1 is read as display text and column 2 as raw data, the same way the save
			// loops read them.
			dataBuffer.genesis = System.Convert.ToString(c1FlexGrid.GetDataDisplay(row, 1));
			dataBuffer.comment = System.Convert.ToString(c1FlexGrid.GetData(row, 2));
		}

		private void menu_delrow_Click(object sender, System.EventArgs e)
		{
			c1FlexGrid.FinishEditing();

			if ( c1FlexGrid.Editor!=null && c1FlexGrid.Editor.CausesValidation==true )
				return;
			else if ( c1FlexGrid.Rows.Count <= 1 )
				return;

			int row = c1FlexGrid.Row;
			dataBuffer.genesis = System.Convert.ToString(c1FlexGrid.GetDataDisplay(row, 1));
			dataBuffer.comment = System.Convert.ToString(c1FlexGrid.GetData(row, 2));

			// The removed row stays in dataBuffer, so delete followed by paste moves a row.
			c1FlexGrid.Rows.Remove(row);
			// Example: with data rows 1 and 2 and row 2 selected, removal leaves Rows.Count at 2,
			// so row drops to 1 and is selected; removing the only data row gives 0, and no row is
			// selected.
			if ( row >= c1FlexGrid.Rows.Count )
				row--;

			if ( row >= 1 )
				c1FlexGrid.Row = row;
		}

		private void menu_pasterow_Click(object sender, System.EventArgs e)
		{
			c1FlexGrid.FinishEditing();

			if ( c1FlexGrid.Editor!=null && c1FlexGrid.Editor.CausesValidation==true )
				return;
			else if ( c1FlexGrid.Rows.Count <= 1 )
				return;

			int row = c1FlexGrid.Row;
			// Replaces both cells of the selected row with the buffered values; nothing is
			// inserted.
			c1FlexGrid.SetData(row, 1, dataBuffer.genesis);
			c1FlexGrid.SetData(row, 2, dataBuffer.comment);
		}

		private void menu_addrow_Click(object sender, System.EventArgs e)
		{
			c1FlexGrid.FinishEditing();
			if ( c1FlexGrid.Editor!=null && c1FlexGrid.Editor.CausesValidation==true )
				return;
			
			// Appends at the end whatever row is current, then selects the new empty row.
			c1FlexGrid.Rows.Add();

			int row = c1FlexGrid.Rows.Count-1;
			c1FlexGrid.Rows[row].Height = -1;	// Autoheight row
			c1FlexGrid.SetData(row, 1, "");
			c1FlexGrid.SetData(row, 2, "");

			c1FlexGrid.Row = row;
		}

		private void menu_superscript_Click(object sender, System.EventArgs e)
		{
			c1FlexGrid.FinishEditing();

			// Superscript normal or subscript
			if ( richTextBox.SelectionCharOffset <= 0 ) 
			{
				// The offset moves in steps of 5 pixels. Example: subscript -5 becomes 0 and the
				// font grows by 2 back to normal; normal 0 becomes 5 and the font shrinks by 2;
				// text already at 5 is left unchanged. btn_super_Click repeats this logic.
				richTextBox.SelectionCharOffset += 5;
				
				// Resize string font
				if ( richTextBox.SelectionFont != null )
				{
					// Reached only when the selection has a single font; for mixed fonts
					// SelectionFont is null and only the offset changes.
					Font currentFont = richTextBox.SelectionFont;
					if ( richTextBox.SelectionCharOffset == 0 )
						richTextBox.SelectionFont = new Font(currentFont.FontFamily, currentFont.Size+2, currentFont.Style);
					else
						richTextBox.SelectionFont = new Font(currentFont.FontFamily, currentFont.Size-2, currentFont.Style);
				}
			}
			// Returns focus to the text box so typing continues at the selection.
			richTextBox.Focus();
		}

		private void menu_subscript_Click(object sender, System.EventArgs e)
		{
			c1FlexGrid.FinishEditing();

			// Subscript normal or superscript
			if ( richTextBox.SelectionCharOffset >= 0 ) 
			{
				// Mirror of the superscript step: 5 becomes 0 with the font enlarged by 2, 0
				// becomes -5 with the font reduced by 2, and -5 is left as is. btn_sub_Click
				// repeats this logic.
				richTextBox.SelectionCharOffset -= 5;

				// Resize string font
				if ( richTextBox.SelectionFont != null )
				{
					Font currentFont = richTextBox.SelectionFont;
					if ( richTextBox.SelectionCharOffset == 0 )
						richTextBox.SelectionFont = new Font(currentFont.FontFamily, currentFont.Size+2, currentFont.Style);
					else
						richTextBox.SelectionFont = new Font(currentFont.FontFamily, currentFont.Size-2, currentFont.Style);
				}
			}
			richTextBox.Focus();
		}

		private void menu_apply_Click(object sender, System.EventArgs e)
		{
			c1FlexGrid.FinishEditing();

			// Without this write-back, edits are lost when another row is selected, because
			// c1FlexGrid_AfterSelChange reloads the box from the cell.
			if ( c1FlexGrid.Row>0 && c1FlexGrid.Row<c1FlexGrid.Rows.Count )
			{
				//Set current grid cell string
				c1FlexGrid.SetData(c1FlexGrid.Row,1, richTextBox.Rtf);
				
				//Force re-render cell string in c1FlexGrid_OwnerDrawCell function
				int currentHeight = c1FlexGrid.Rows[c1FlexGrid.Row].Height;
				c1FlexGrid.Rows[c1FlexGrid.Row].Height = currentHeight+1; 
				c1FlexGrid.Rows[c1FlexGrid.Row].Height = currentHeight; 
			}
			richTextBox.Focus();
		}

		private void menu_undo_Click(object sender, System.EventArgs e)
		{
			c1FlexGrid.FinishEditing();

			// Discards unapplied edits by reloading the box from the cell's stored RTF.
			if ( c1FlexGrid.Row>0 && c1FlexGrid.Row<c1FlexGrid.Rows.Count )
				richTextBox.Rtf = System.Convert.ToString(c1FlexGrid.GetDataDisplay(c1FlexGrid.Row,1));
			richTextBox.Focus();
		}

		private void btn_super_Click(object sender, System.EventArgs e)
		{
			c1FlexGrid.FinishEditing();

			// Superscript normal or subscript
			if ( richTextBox.SelectionCharOffset <= 0 ) 
			{
				// Same toggle as menu_superscript_Click.
				richTextBox.SelectionCharOffset += 5;

				// Resize string font
				if ( richTextBox.SelectionFont != null )
				{
					Font currentFont = richTextBox.SelectionFont;
					if ( richTextBox.SelectionCharOffset == 0 )
						richTextBox.SelectionFont = new Font(currentFont.FontFamily, currentFont.Size+2, currentFont.Style);
					else
						richTextBox.SelectionFont = new Font(currentFont.FontFamily, currentFont.Size-2, currentFont.Style);
				}
			}
			richTextBox.Focus();
		}

		private void btn_sub_Click(object sender, System.EventArgs e)
		{
			c1FlexGrid.FinishEditing();

			// Subscript normal or superscript
			if ( richTextBox.SelectionCharOffset >= 0 ) 
			{
				// Same toggle as menu_subscript_Click.
				richTextBox.SelectionCharOffset -= 5;

				// Resize string font
				if ( richTextBox.SelectionFont != null )
				{
					Font currentFont = richTextBox.SelectionFont;
					if ( richTextBox.SelectionCharOffset == 0 )
						richTextBox.SelectionFont = new Font(currentFont.FontFamily, currentFont.Size+2, currentFont.Style);
					else
						richTextBox.SelectionFont = new Font(currentFont.FontFamily, currentFont.Size-2, currentFont.Style);
				}
			}
			richTextBox.Focus();
		}

		private void btn_undo_Click(object sender, System.EventArgs e)
		{
			c1FlexGrid.FinishEditing();

			// Same reload as menu_undo_Click.
			if ( c1FlexGrid.Row>0 && c1FlexGrid.Row<c1FlexGrid.Rows.Count )
				richTextBox.Rtf = System.Convert.ToString(c1FlexGrid.GetDataDisplay(c1FlexGrid.Row,1));
			richTextBox.Focus();
		}

		private void btn_apply_Click(object sender, System.EventArgs e)
		{
			c1FlexGrid.FinishEditing();

			// Same write-back as menu_apply_Click.
			if ( c1FlexGrid.Row>0 && c1FlexGrid.Row<c1FlexGrid.Rows.Count )
			{
				//Set current grid cell string
				c1FlexGrid.SetData(c1FlexGrid.Row,1, richTextBox.Rtf);
				
				//Force re-render cell string in c1FlexGrid_OwnerDrawCell function
				int currentHeight = c1FlexGrid.Rows[c1FlexGrid.Row].Height;
				c1FlexGrid.Rows[c1FlexGrid.Row].Height = currentHeight+1; 
				c1FlexGrid.Rows[c1FlexGrid.Row].Height = currentHeight; 
			}
			richTextBox.Focus();
		}

		// On Exit
		private void btn_ok_Click(object sender, System.EventArgs e)
		{
			c1FlexGrid.FinishEditing();
			// Answering No skips saving and the parent sync, and just closes.
			if ( MessageBox.Show("Сохранить изменения в файле?", "Сохранение изменений", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes )
			{
				fileName.Trim();
				if ( fileName.Length > 0 )
				{
					c1FlexGrid.FinishEditing();

					StreamWriter osw = new StreamWriter(fileName, false, System.Text.Encoding.Default);
					for ( int i=1; i<c1FlexGrid.Rows.Count; i++)
					{
						osw.WriteLine(System.Convert.ToString(c1FlexGrid.GetDataDisplay(i,1)));
					
						string commentString = ";;";
						commentString += System.Convert.ToString(c1FlexGrid.GetData(i,2));
						osw.WriteLine(commentString);
					}
				
					osw.Close();
				}
				else
				{
					// If the Save As dialog is cancelled, fileName stays empty and the method
					// returns, leaving the editor open.
					menu_saveas_Click(sender, e);
					if ( fileName.Length == 0 )
						return;
				}

				// Syncronize with parent file
				parent.fileName = fileName;

				fileName.Trim();
				if ( fileName.Length > 0 )
				{
					// The parent grid is rebuilt from the file just written, not copied from this
					// grid, so it shows exactly what was saved.
					parent.c1FlexGrid.Rows.RemoveRange(1, parent.c1FlexGrid.Rows.Count-1);
					readFile(File.OpenRead(fileName), parent.c1FlexGrid);
				}
			}

			// Re-enabling and activating the parent here, and again in GenesisEditor_Closing,
			// hands control back to the parent form whichever way the editor closes.
			parent.Enabled = true;
			parent.Activate();
			Close();
		}

		private void btn_cancel_Click(object sender, System.EventArgs e)
		{
			c1FlexGrid.FinishEditing();

			// Cancel discards all grid changes: nothing is written and the parent grid is
			// untouched.
			parent.Enabled = true;
			parent.Activate();
			Close();
		}

		private void c1FlexGrid_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			// Overwrites the text box on every selection change, so unapplied edits to the
			// previous row are dropped.
			if ( c1FlexGrid.Row>0 && c1FlexGrid.Row<c1FlexGrid.Rows.Count )
			{
				this.richTextBox.Enabled = true;
				this.btn_apply.Enabled = true;
				this.btn_undo.Enabled = true;
				this.btn_super.Enabled = true;
				this.btn_sub.Enabled = true;

				//Extract string from current grid cell into memo
				this.richTextBox.Rtf = System.Convert.ToString(c1FlexGrid.GetDataDisplay(c1FlexGrid.Row,1));

				//Force re-render cell string in c1FlexGrid_OwnerDrawCell function
				int currentHeight = c1FlexGrid.Rows[c1FlexGrid.Row].Height;
				c1FlexGrid.Rows[c1FlexGrid.Row].Height = currentHeight+1; 
				c1FlexGrid.Rows[c1FlexGrid.Row].Height = currentHeight; 
			}
			else
			{
				// With the header or no valid row selected, the editing controls are disabled.
				this.richTextBox.Enabled = false;
				this.btn_apply.Enabled = false;
				this.btn_undo.Enabled = false;
				this.btn_super.Enabled = false;
				this.btn_sub.Enabled = false;
			}
		}
		#endregion

		private void GenesisEditor_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Covers closing from the title bar too, where neither the OK nor the Cancel handler
			// runs.
			parent.Enabled = true;
			parent.Activate();
		}

		/// <summary>
		/// One grid row's contents: genesis holds column 1's RTF text and comment holds column 2.
		/// </summary>
		public struct GEN_RowData
		{
			public string	genesis;
			public string	comment;
		}
	}
}
