/*
 * A dialog for editing per-hatch scale values and one overall scale. The caller fills
 * hatchNamesArray, hatchScalesArray, globScale and RGEname before the form loads. On Load, these
 * values fill the caption label, the text box and one grid row per name. OK parses the overall
 * scale, writes the grid's scale column back into hatchScalesArray in place, then sets exitCode
 * and closes. Cancel closes with exitCode still false.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Resources;

namespace GridForms
{
	public class HatchScales : System.Windows.Forms.Form
	{
		public string[] hatchNamesArray;
		/// <summary>
		/// Needs at least as many entries as hatchNamesArray, because grid row i maps to index i-1.
		/// </summary>
		public double[] hatchScalesArray;
		public double globScale;
		/// <summary>
		/// Becomes true only after OK succeeds. It stays false on Cancel or when the window is
		/// closed directly.
		/// </summary>
		public bool exitCode;
		public string RGEname;
		private System.Windows.Forms.Label RGEmessage;
		private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGrid1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox Scale_glob;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_Can;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public HatchScales()
		{
			RGEname="";
			exitCode=false;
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
				if(components != null)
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(HatchScales));
			this.RGEmessage = new System.Windows.Forms.Label();
			this.c1FlexGrid1 = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.label1 = new System.Windows.Forms.Label();
			this.Scale_glob = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_Can = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// RGEmessage
			// 
			this.RGEmessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.RGEmessage.Location = new System.Drawing.Point(48, 8);
			this.RGEmessage.Name = "RGEmessage";
			this.RGEmessage.Size = new System.Drawing.Size(240, 23);
			this.RGEmessage.TabIndex = 0;
			// 
			// c1FlexGrid1
			// 
			this.c1FlexGrid1.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.c1FlexGrid1.AutoResize = false;
			this.c1FlexGrid1.ColumnInfo = "3, 1, 0, 0, 0, 75, Columns: 0{Width:20;AllowSorting:False;AllowDragging:False;AllowResiz" +
    "ing:False;AllowEditing:False;TextAlign:RightCenter;}\t1{Width:160;Caption:\"Имя ш" +
    "триховки\";AllowDragging:False;AllowEditing:False;DataType:System.String;TextAl" +
    "ign:LeftCenter;}\t2{Width:80;AllowSorting:False;Caption:\"Масштаб\";AllowDraggin" +
    "g:False;DataType:System.Double;Format:\"0.00\";}\t";
			this.c1FlexGrid1.Location = new System.Drawing.Point(8, 40);
			this.c1FlexGrid1.Name = "c1FlexGrid1";
			this.c1FlexGrid1.Rows.Count = 1;
			this.c1FlexGrid1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
			this.c1FlexGrid1.Size = new System.Drawing.Size(280, 128);
			this.c1FlexGrid1.StyleInfo = resources.GetString("c1FlexGrid1.StyleInfo");
			this.c1FlexGrid1.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 179);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = "Общий масштаб:";
			// 
			// Scale_glob
			// 
			this.Scale_glob.Location = new System.Drawing.Point(112, 176);
			this.Scale_glob.Name = "Scale_glob";
			this.Scale_glob.Size = new System.Drawing.Size(48, 20);
			this.Scale_glob.TabIndex = 3;
			this.Scale_glob.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(10, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(32, 16);
			this.label2.TabIndex = 4;
			this.label2.Text = "РГЭ:";
			// 
			// button_OK
			// 
			this.button_OK.Location = new System.Drawing.Point(67, 208);
			this.button_OK.Name = "button_OK";
			this.button_OK.TabIndex = 5;
			this.button_OK.Text = "OK";
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// button_Can
			// 
			this.button_Can.Location = new System.Drawing.Point(155, 208);
			this.button_Can.Name = "button_Can";
			this.button_Can.TabIndex = 6;
			this.button_Can.Text = "Отмена";
			this.button_Can.Click += new System.EventHandler(this.button_Can_Click);
			// 
			// HatchScales
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(296, 245);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.button_Can,
																		  this.button_OK,
																		  this.label2,
																		  this.Scale_glob,
																		  this.label1,
																		  this.c1FlexGrid1,
																		  this.RGEmessage});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HatchScales";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Редактирование масштаба штриховок РГЭ";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.HatchScales_Load);
			((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void button_OK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// If parsing fails, the dialog stays open and neither globScale nor
				// hatchScalesArray is changed.
				globScale=Double.Parse(Scale_glob.Text);
			}
			catch (System.FormatException)
			{
				System.Windows.Forms.MessageBox.Show("Неверное значение общего масштаба","Ошибка ввода",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			catch (System.OverflowException)
			{
				System.Windows.Forms.MessageBox.Show("Неверное значение общего масштаба","Ошибка ввода",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			catch (System.ArgumentNullException)
			{
				System.Windows.Forms.MessageBox.Show("Неверное значение общего масштаба","Ошибка ввода",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			// Row 0 is the header, so data starts at row 1.
			for(int i=1; i<this.c1FlexGrid1.Rows.Count; i++)
			{
				hatchScalesArray[i-1]=Convert.ToDouble(this.c1FlexGrid1.GetData(i,2));
			}
			exitCode=true;
			Close();
		}

		private void button_Can_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void HatchScales_Load(object sender, System.EventArgs e)
		{
			RGEmessage.Text=RGEname;
			// Formatting keeps two decimals, so 1.257 shows as "1.26" and is parsed back rounded
			// on OK.
			Scale_glob.Text=globScale.ToString("F2");
			this.c1FlexGrid1.Cols[1].Style=this.c1FlexGrid1.Styles["ReadOnly"];
			this.c1FlexGrid1.Rows[0].AllowResizing=false;
			this.c1FlexGrid1.Rows.MinSize=20;
			this.c1FlexGrid1.Rows.MaxSize=36;
			this.c1FlexGrid1.Rows.DefaultSize=20;
			// The grid starts with only its header row, so each added row lands at index i+1.
			for(int i=0; i<hatchNamesArray.Length; i++)
			{
				this.c1FlexGrid1.Rows.Add();
				this.c1FlexGrid1.Rows[i+1].Height=-1;
				this.c1FlexGrid1.SetData(i+1, 0, i+1);
				this.c1FlexGrid1.SetData(i+1, 1, hatchNamesArray[i]);
				this.c1FlexGrid1.SetData(i+1, 2, hatchScalesArray[i]);
			}
		}
	}
}
