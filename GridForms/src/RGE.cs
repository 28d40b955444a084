/*
 * Shows a dialog for choosing a soil type from a fixed tree and its properties, previews the
 * matching hatch pattern, and writes the result back into the calling work-set form. Selecting a
 * tree row runs c1FlexGrid1_AfterSelChange, which fills and shows the property controls for that
 * row. Every later change goes through the same chain: getHatchString encodes the choices as a
 * text code, setScales resets the default scales, enableScaleControls enables the matching scale
 * boxes, and drawHatch turns the code into hatchList for hatch_Paint. selectItems runs the path in
 * reverse, parsing an existing code back into the tree row, the lists and the scale boxes; it
 * keeps isLoaded set so that setScales leaves the parsed scales alone. btnOK_Click stores the code
 * and related fields in parent or parent2 and can copy them to every record with the same element
 * number.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GeoDataBase;
namespace GridForms
{
	/// <summary>
	/// Summary description for RGE.
	/// </summary>
	public class RGE : System.Windows.Forms.Form
	{
		/// <summary>
		/// One layer of the preview. name is the pattern key passed to
		/// DatabaseExtensions.GetHatchCount. scale is already multiplied by the general scale, and
		/// hatch_Paint doubles it again when drawing.
		/// </summary>
		public struct hatch_Data
		{
			public string name;
			public double scale;
		}

		/// <summary>
		/// Single-column tree of soil types. The handlers decide which controls to show from the
		/// row index, not the text, so rows must stay in the order RGE_Load builds them.
		/// </summary>
		private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGrid1;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Main property list. Its meaning changes with the selected row: strength for rock,
		/// consistency for clayey and some organic or fill soils, moisture for coarse soils, grain
		/// size for sand. label1 is retitled to match.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBox1;
		/// <summary>
		/// For clayey rows this holds the interlayer kind (Песок or Супесь) and is enabled by
		/// checkBox2. For the sand row it holds moisture and is always enabled.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Admixture kind (Ил or Торф). It is enabled only while checkBox3 is ticked, and only then
		/// contributes a code.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBox3;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Inclusion kind. It is enabled together with comboBox5 by checkBox4.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBox4;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Inclusion share. Its three entries map to L15, L25 and L50 in getHatchString, and these
		/// codes pick the 15, 25 or 50 variant of the inclusion pattern in drawHatch.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBox5;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// When ticked, getHatchString appends Mz to the code whatever row is selected. selectItems
		/// clears it and ticks it again only if Mz is found in the incoming code.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBox5;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox checkBox4;
		/// <summary>
		/// Interlayer switch for clayey rows. It is hidden on every other row, and getHatchString
		/// ignores it while hidden, even if it is still checked.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.CheckBox checkBox3;
		/// <summary>
		/// Preview surface. hatch_Paint draws on it from hatchList each time drawHatch calls
		/// Refresh.
		/// </summary>
		public System.Windows.Forms.Panel hatch;
		private System.Windows.Forms.Button btn_sgg;
		/// <summary>
		/// Building group code. SetSGG fills it, the user can also type it, SGG receives it as its
		/// starting value, and btnOK copies it into the caller and the РГЭ table.
		/// </summary>
		public System.Windows.Forms.TextBox text_sgg;
		/// <summary>
		/// Editable full description that btnOK saves. textCopy_Click can overwrite it with the
		/// read-only text from msg_sggname.
		/// </summary>
		public System.Windows.Forms.TextBox text_sggname;
		/// <summary>
		/// Read-only text made by SetSGG from the chosen group's name and characteristic.
		/// </summary>
		private System.Windows.Forms.TextBox msg_sggname;
		private System.Windows.Forms.GroupBox groupBox_vkl;
		private System.Windows.Forms.Button textCopy;
		private System.Windows.Forms.GroupBox groupBox_sc;
		private System.Windows.Forms.Label label_sc_ob;
		private System.Windows.Forms.Label label_sc_osn;
		private System.Windows.Forms.Label label_sc_prs;
		private System.Windows.Forms.Label label_sc_prm;
		private System.Windows.Forms.Label label_sc_vkl;
		/// <summary>
		/// General scale. Every other scale is multiplied by it, both in the braces of the saved
		/// code and in the preview. It must stay positive, which textBox_sc_ob_Validating enforces.
		/// </summary>
		private System.Windows.Forms.TextBox textBox_sc_ob;
		/// <summary>
		/// Main pattern scale. After a round trip through a saved code it holds the product with
		/// the general scale, because selectItems reads the braced product back into this box.
		/// </summary>
		private System.Windows.Forms.TextBox textBox_sc_osn;
		/// <summary>
		/// Interlayer scale. It is used for Sn and Cs codes and for the Супесь overlay drawn over
		/// clay.
		/// </summary>
		private System.Windows.Forms.TextBox textBox_sc_prs;
		/// <summary>
		/// Admixture scale, shared by the Ил and Торф overlays.
		/// </summary>
		private System.Windows.Forms.TextBox textBox_sc_prm;
		/// <summary>
		/// Inclusion scale, shared by all inclusion kinds and shares.
		/// </summary>
		private System.Windows.Forms.TextBox textBox_sc_vkl;
		private System.Windows.Forms.Label label_sc_proch;
		/// <summary>
		/// Strength overlay scale. It is enabled only for the four lower strength grades, the same
		/// four for which getHatchString writes a braced value.
		/// </summary>
		private System.Windows.Forms.TextBox textBox_sc_proch;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// First kind of caller. When it is set, OK writes into its grid and into the РГЭ table of
		/// parent.parent.tmpHoleDataSet, and it also supplies the database string to SGG.
		/// </summary>
		public RGEworkSet parent;
		/// <summary>
		/// Second kind of caller. It is handled like parent, but the table is its own holeDataSet
		/// and no second grid is rebuilt.
		/// </summary>
		public RGEworkSet2 parent2;
		/// <summary>
		/// Boxed hatch_Data layers in drawing order. drawHatch clears and refills it, and
		/// hatch_Paint reads it.
		/// </summary>
		public ArrayList hatchList = new ArrayList();
		/// <summary>
		/// Incoming code read by RGE_Load through selectItems, and after OK the newly built code.
		/// It must not be null when the form loads, because selectItems calls Trim on it.
		/// </summary>
		public string hatchStr;
		/// <summary>
		/// hatch_Paint draws hatchList only while this is true. drawHatch sets it to false for an
		/// empty code, so the panel is just cleared.
		/// </summary>
		public bool isHatch;
		/// <summary>
		/// Scratch value reused for every layer. ArrayList.Add boxes a copy of the struct, so
		/// changing it afterwards does not alter layers already added.
		/// </summary>
		public hatch_Data hatchData;
		/// <summary>
		/// Group name from SetSGG. btnOK writes it into the caller's short-name column only when
		/// that column is empty.
		/// </summary>
		public string krName;
		/// <summary>
		/// True only while selectItems is applying a code. setScales returns at once during that
		/// time, so the scales parsed from the code are not overwritten by handlers that run
		/// meanwhile.
		/// </summary>
		public bool isLoaded;

		public RGE()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Starts empty so OK leaves the caller's short name alone unless SetSGG has supplied
			// one.
			krName = "";
			// setScales must work normally until selectItems begins loading.
			isLoaded = false;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RGE));
			this.c1FlexGrid1 = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.label1 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBox3 = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.comboBox4 = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.comboBox5 = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.groupBox_vkl = new System.Windows.Forms.GroupBox();
			this.checkBox4 = new System.Windows.Forms.CheckBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.btn_sgg = new System.Windows.Forms.Button();
			this.text_sgg = new System.Windows.Forms.TextBox();
			this.checkBox5 = new System.Windows.Forms.CheckBox();
			this.hatch = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.text_sggname = new System.Windows.Forms.TextBox();
			this.msg_sggname = new System.Windows.Forms.TextBox();
			this.textCopy = new System.Windows.Forms.Button();
			this.groupBox_sc = new System.Windows.Forms.GroupBox();
			this.textBox_sc_proch = new System.Windows.Forms.TextBox();
			this.textBox_sc_vkl = new System.Windows.Forms.TextBox();
			this.textBox_sc_prm = new System.Windows.Forms.TextBox();
			this.textBox_sc_prs = new System.Windows.Forms.TextBox();
			this.textBox_sc_osn = new System.Windows.Forms.TextBox();
			this.textBox_sc_ob = new System.Windows.Forms.TextBox();
			this.label_sc_vkl = new System.Windows.Forms.Label();
			this.label_sc_prm = new System.Windows.Forms.Label();
			this.label_sc_prs = new System.Windows.Forms.Label();
			this.label_sc_osn = new System.Windows.Forms.Label();
			this.label_sc_ob = new System.Windows.Forms.Label();
			this.label_sc_proch = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid1)).BeginInit();
			this.groupBox_vkl.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox_sc.SuspendLayout();
			this.SuspendLayout();
			// 
			// c1FlexGrid1
			// 
			this.c1FlexGrid1.ColumnInfo = "10,1,0,0,0,75,Columns:";
			this.c1FlexGrid1.Location = new System.Drawing.Point(8, 8);
			this.c1FlexGrid1.Name = "c1FlexGrid1";
			this.c1FlexGrid1.Rows.DefaultSize = 19;
			this.c1FlexGrid1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.c1FlexGrid1.Size = new System.Drawing.Size(304, 180);
			this.c1FlexGrid1.TabIndex = 0;
			this.c1FlexGrid1.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.c1FlexGrid1_AfterSelChange);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(348, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "Консистенция";
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Location = new System.Drawing.Point(348, 28);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(121, 21);
			this.comboBox1.TabIndex = 2;
			this.comboBox1.SelectionChangeCommitted += new System.EventHandler(this.comboBox1_SelectionChangeCommitted);
			// 
			// comboBox2
			// 
			this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox2.Location = new System.Drawing.Point(348, 80);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(121, 21);
			this.comboBox2.TabIndex = 4;
			this.comboBox2.SelectionChangeCommitted += new System.EventHandler(this.comboBox2_SelectionChangeCommitted);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(348, 60);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "Прослои";
			// 
			// comboBox3
			// 
			this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox3.Location = new System.Drawing.Point(348, 132);
			this.comboBox3.Name = "comboBox3";
			this.comboBox3.Size = new System.Drawing.Size(121, 21);
			this.comboBox3.TabIndex = 6;
			this.comboBox3.SelectionChangeCommitted += new System.EventHandler(this.comboBox3_SelectionChangeCommitted);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(348, 112);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 16);
			this.label3.TabIndex = 5;
			this.label3.Text = "Примеси";
			// 
			// comboBox4
			// 
			this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox4.Location = new System.Drawing.Point(348, 188);
			this.comboBox4.Name = "comboBox4";
			this.comboBox4.Size = new System.Drawing.Size(121, 21);
			this.comboBox4.TabIndex = 8;
			this.comboBox4.SelectionChangeCommitted += new System.EventHandler(this.comboBox4_SelectionChangeCommitted);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(348, 172);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 16);
			this.label4.TabIndex = 7;
			this.label4.Text = "Включения";
			// 
			// comboBox5
			// 
			this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox5.Location = new System.Drawing.Point(348, 232);
			this.comboBox5.Name = "comboBox5";
			this.comboBox5.Size = new System.Drawing.Size(121, 21);
			this.comboBox5.TabIndex = 10;
			this.comboBox5.SelectionChangeCommitted += new System.EventHandler(this.comboBox5_SelectionChangeCommitted);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(348, 216);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(100, 16);
			this.label5.TabIndex = 9;
			this.label5.Text = "Количество";
			// 
			// groupBox_vkl
			// 
			this.groupBox_vkl.Controls.Add(this.checkBox4);
			this.groupBox_vkl.Location = new System.Drawing.Point(320, 160);
			this.groupBox_vkl.Name = "groupBox_vkl";
			this.groupBox_vkl.Size = new System.Drawing.Size(156, 104);
			this.groupBox_vkl.TabIndex = 11;
			this.groupBox_vkl.TabStop = false;
			// 
			// checkBox4
			// 
			this.checkBox4.Location = new System.Drawing.Point(8, 28);
			this.checkBox4.Name = "checkBox4";
			this.checkBox4.Size = new System.Drawing.Size(16, 24);
			this.checkBox4.TabIndex = 12;
			this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
			// 
			// checkBox2
			// 
			this.checkBox2.Location = new System.Drawing.Point(328, 76);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(16, 24);
			this.checkBox2.TabIndex = 14;
			this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
			// 
			// checkBox3
			// 
			this.checkBox3.Location = new System.Drawing.Point(328, 128);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new System.Drawing.Size(16, 24);
			this.checkBox3.TabIndex = 15;
			this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.btn_sgg);
			this.groupBox2.Controls.Add(this.text_sgg);
			this.groupBox2.Location = new System.Drawing.Point(148, 192);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(168, 72);
			this.groupBox2.TabIndex = 16;
			this.groupBox2.TabStop = false;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(5, 12);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(162, 28);
			this.label6.TabIndex = 22;
			this.label6.Text = "Строительная группа грунта ГЭСН 81-02-Пр-2001. Прил. 1.1";
			this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btn_sgg
			// 
			this.btn_sgg.Location = new System.Drawing.Point(84, 44);
			this.btn_sgg.Name = "btn_sgg";
			this.btn_sgg.Size = new System.Drawing.Size(75, 20);
			this.btn_sgg.TabIndex = 0;
			this.btn_sgg.Text = "Выбрать...";
			this.btn_sgg.Click += new System.EventHandler(this.btn_sgg_Click);
			// 
			// text_sgg
			// 
			this.text_sgg.Location = new System.Drawing.Point(12, 44);
			this.text_sgg.Name = "text_sgg";
			this.text_sgg.Size = new System.Drawing.Size(60, 20);
			this.text_sgg.TabIndex = 21;
			// 
			// checkBox5
			// 
			this.checkBox5.Location = new System.Drawing.Point(488, 236);
			this.checkBox5.Name = "checkBox5";
			this.checkBox5.Size = new System.Drawing.Size(112, 16);
			this.checkBox5.TabIndex = 17;
			this.checkBox5.Text = "Мерзлые грунты";
			this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
			// 
			// hatch
			// 
			this.hatch.BackColor = System.Drawing.SystemColors.Window;
			this.hatch.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.hatch.Location = new System.Drawing.Point(8, 196);
			this.hatch.Name = "hatch";
			this.hatch.Size = new System.Drawing.Size(132, 68);
			this.hatch.TabIndex = 18;
			this.hatch.Paint += new System.Windows.Forms.PaintEventHandler(this.hatch_Paint);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(334, 348);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 20;
			this.btnCancel.Text = "Отмена";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(250, 348);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 19;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Location = new System.Drawing.Point(480, 216);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(172, 48);
			this.groupBox3.TabIndex = 21;
			this.groupBox3.TabStop = false;
			// 
			// text_sggname
			// 
			this.text_sggname.Location = new System.Drawing.Point(8, 272);
			this.text_sggname.Multiline = true;
			this.text_sggname.Name = "text_sggname";
			this.text_sggname.Size = new System.Drawing.Size(300, 60);
			this.text_sggname.TabIndex = 23;
			// 
			// msg_sggname
			// 
			this.msg_sggname.Location = new System.Drawing.Point(348, 272);
			this.msg_sggname.Multiline = true;
			this.msg_sggname.Name = "msg_sggname";
			this.msg_sggname.ReadOnly = true;
			this.msg_sggname.Size = new System.Drawing.Size(304, 60);
			this.msg_sggname.TabIndex = 24;
			// 
			// textCopy
			// 
			this.textCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.textCopy.Image = ((System.Drawing.Image)(resources.GetObject("textCopy.Image")));
			this.textCopy.Location = new System.Drawing.Point(316, 292);
			this.textCopy.Name = "textCopy";
			this.textCopy.Size = new System.Drawing.Size(28, 20);
			this.textCopy.TabIndex = 25;
			this.textCopy.Click += new System.EventHandler(this.textCopy_Click);
			// 
			// groupBox_sc
			// 
			this.groupBox_sc.Controls.Add(this.textBox_sc_proch);
			this.groupBox_sc.Controls.Add(this.textBox_sc_vkl);
			this.groupBox_sc.Controls.Add(this.textBox_sc_prm);
			this.groupBox_sc.Controls.Add(this.textBox_sc_prs);
			this.groupBox_sc.Controls.Add(this.textBox_sc_osn);
			this.groupBox_sc.Controls.Add(this.textBox_sc_ob);
			this.groupBox_sc.Controls.Add(this.label_sc_vkl);
			this.groupBox_sc.Controls.Add(this.label_sc_prm);
			this.groupBox_sc.Controls.Add(this.label_sc_prs);
			this.groupBox_sc.Controls.Add(this.label_sc_osn);
			this.groupBox_sc.Controls.Add(this.label_sc_ob);
			this.groupBox_sc.Controls.Add(this.label_sc_proch);
			this.groupBox_sc.Location = new System.Drawing.Point(480, 8);
			this.groupBox_sc.Name = "groupBox_sc";
			this.groupBox_sc.Size = new System.Drawing.Size(172, 208);
			this.groupBox_sc.TabIndex = 26;
			this.groupBox_sc.TabStop = false;
			this.groupBox_sc.Text = "Масштабы";
			// 
			// textBox_sc_proch
			// 
			this.textBox_sc_proch.Location = new System.Drawing.Point(100, 80);
			this.textBox_sc_proch.Name = "textBox_sc_proch";
			this.textBox_sc_proch.Size = new System.Drawing.Size(60, 20);
			this.textBox_sc_proch.TabIndex = 7;
			this.textBox_sc_proch.Text = "1";
			this.textBox_sc_proch.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_sc_proch_Validating);
			// 
			// textBox_sc_vkl
			// 
			this.textBox_sc_vkl.Location = new System.Drawing.Point(100, 176);
			this.textBox_sc_vkl.Name = "textBox_sc_vkl";
			this.textBox_sc_vkl.Size = new System.Drawing.Size(60, 20);
			this.textBox_sc_vkl.TabIndex = 10;
			this.textBox_sc_vkl.Text = "1";
			this.textBox_sc_vkl.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_sc_vkl_Validating);
			// 
			// textBox_sc_prm
			// 
			this.textBox_sc_prm.Location = new System.Drawing.Point(100, 144);
			this.textBox_sc_prm.Name = "textBox_sc_prm";
			this.textBox_sc_prm.Size = new System.Drawing.Size(60, 20);
			this.textBox_sc_prm.TabIndex = 9;
			this.textBox_sc_prm.Text = "1";
			this.textBox_sc_prm.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_sc_prm_Validating);
			// 
			// textBox_sc_prs
			// 
			this.textBox_sc_prs.Location = new System.Drawing.Point(100, 112);
			this.textBox_sc_prs.Name = "textBox_sc_prs";
			this.textBox_sc_prs.Size = new System.Drawing.Size(60, 20);
			this.textBox_sc_prs.TabIndex = 8;
			this.textBox_sc_prs.Text = "1";
			this.textBox_sc_prs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_sc_prs_Validating);
			// 
			// textBox_sc_osn
			// 
			this.textBox_sc_osn.Location = new System.Drawing.Point(100, 48);
			this.textBox_sc_osn.Name = "textBox_sc_osn";
			this.textBox_sc_osn.Size = new System.Drawing.Size(60, 20);
			this.textBox_sc_osn.TabIndex = 6;
			this.textBox_sc_osn.Text = "1";
			this.textBox_sc_osn.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_sc_osn_Validating);
			// 
			// textBox_sc_ob
			// 
			this.textBox_sc_ob.Location = new System.Drawing.Point(100, 16);
			this.textBox_sc_ob.Name = "textBox_sc_ob";
			this.textBox_sc_ob.Size = new System.Drawing.Size(60, 20);
			this.textBox_sc_ob.TabIndex = 5;
			this.textBox_sc_ob.Text = "1";
			this.textBox_sc_ob.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_sc_ob_Validating);
			// 
			// label_sc_vkl
			// 
			this.label_sc_vkl.Location = new System.Drawing.Point(8, 180);
			this.label_sc_vkl.Name = "label_sc_vkl";
			this.label_sc_vkl.Size = new System.Drawing.Size(108, 23);
			this.label_sc_vkl.TabIndex = 4;
			this.label_sc_vkl.Text = "Включения:";
			// 
			// label_sc_prm
			// 
			this.label_sc_prm.Location = new System.Drawing.Point(8, 148);
			this.label_sc_prm.Name = "label_sc_prm";
			this.label_sc_prm.Size = new System.Drawing.Size(108, 23);
			this.label_sc_prm.TabIndex = 3;
			this.label_sc_prm.Text = "Примеси:";
			// 
			// label_sc_prs
			// 
			this.label_sc_prs.Location = new System.Drawing.Point(8, 116);
			this.label_sc_prs.Name = "label_sc_prs";
			this.label_sc_prs.Size = new System.Drawing.Size(108, 23);
			this.label_sc_prs.TabIndex = 2;
			this.label_sc_prs.Text = "Прослои:";
			// 
			// label_sc_osn
			// 
			this.label_sc_osn.Location = new System.Drawing.Point(8, 52);
			this.label_sc_osn.Name = "label_sc_osn";
			this.label_sc_osn.Size = new System.Drawing.Size(108, 23);
			this.label_sc_osn.TabIndex = 1;
			this.label_sc_osn.Text = "Основной грунт:";
			// 
			// label_sc_ob
			// 
			this.label_sc_ob.Location = new System.Drawing.Point(8, 20);
			this.label_sc_ob.Name = "label_sc_ob";
			this.label_sc_ob.Size = new System.Drawing.Size(108, 23);
			this.label_sc_ob.TabIndex = 0;
			this.label_sc_ob.Text = "Общий :";
			// 
			// label_sc_proch
			// 
			this.label_sc_proch.Location = new System.Drawing.Point(8, 84);
			this.label_sc_proch.Name = "label_sc_proch";
			this.label_sc_proch.Size = new System.Drawing.Size(108, 23);
			this.label_sc_proch.TabIndex = 10;
			this.label_sc_proch.Text = "Прочность:";
			// 
			// RGE
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(658, 385);
			this.Controls.Add(this.groupBox_sc);
			this.Controls.Add(this.textCopy);
			this.Controls.Add(this.msg_sggname);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.hatch);
			this.Controls.Add(this.checkBox5);
			this.Controls.Add(this.checkBox3);
			this.Controls.Add(this.checkBox2);
			this.Controls.Add(this.comboBox5);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.comboBox4);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.comboBox3);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.comboBox2);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.c1FlexGrid1);
			this.Controls.Add(this.groupBox_vkl);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.text_sggname);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RGE";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Выбор грунта";
			this.TopMost = true;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.RGE_Closing);
			this.Load += new System.EventHandler(this.RGE_Load);
			((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid1)).EndInit();
			this.groupBox_vkl.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox_sc.ResumeLayout(false);
			this.groupBox_sc.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Re-enables and activates whichever caller is set. This runs on every close: from OK,
		/// from Cancel and from the window frame.
		/// </summary>
		private void RGE_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (parent!=null)
			{
				parent.Enabled = true;
				parent.Activate();
			}
			if (parent2!=null)
			{
				parent2.Enabled = true;
				parent2.Activate();
			}
		}

		/// <summary>
		/// Appends a tree row at the given outline level. Headings (zag) get a Subtotal style by
		/// level, and levels 5 and deeper share Subtotal5.
		/// </summary>
		private void addNode(string str, int level, bool zag)
		{
			// AddItem appends at the end, which is why the new row is taken as Rows.Count-1.
			c1FlexGrid1.AddItem( str);
			C1.Win.C1FlexGrid.Row r = c1FlexGrid1.Rows[c1FlexGrid1.Rows.Count-1];
			// Making the row a node is what lets the tree column indent it and draw expand symbols
			// by Level.
			r.IsNode = true;
			r.Node.Level = level;
			// Only headings are styled; leaf soils keep the normal style set in RGE_Load.
			if (zag)
			{
				switch (level)
				{
					case 0:
						r.Style = c1FlexGrid1.Styles["Subtotal0"];
						break;
					case 1:
						r.Style= c1FlexGrid1.Styles["Subtotal1"];
						break;
					case 2:
						r.Style = c1FlexGrid1.Styles["Subtotal2"];
						break;
					case 3:
						r.Style = c1FlexGrid1.Styles["Subtotal3"];
						break;
					case 4:
						r.Style = c1FlexGrid1.Styles["Subtotal4"];
						break;
					default:
						r.Style = c1FlexGrid1.Styles["Subtotal5"];
						break;
				}

			}
		}

		/// <summary>
		/// Configures the grid as a one-column tree, builds the fixed list of soils, sets up the
		/// controls for a rock row and then applies the incoming code through selectItems.
		/// </summary>
		private void RGE_Load(object sender, System.EventArgs e)
		{
			c1FlexGrid1.AllowResizing = AllowResizingEnum.None;
			c1FlexGrid1.Rows.DefaultSize = 18;
            c1FlexGrid1.SetData(0, 0, "Грунт");
			// No fixed column, a single data column and only header row 0. Every later row comes
			// from addNode, so the row numbers depend solely on the calls below.
			c1FlexGrid1.Cols.Fixed = 0;
			c1FlexGrid1.Cols.Count = 1;
			c1FlexGrid1.Rows.Count = 1;
			// Stretches the only column across the grid width.
			c1FlexGrid1.ExtendLastCol = true;
			c1FlexGrid1.Styles.Normal.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
			// The tree is for choosing only; names cannot be edited in place.
			c1FlexGrid1.Cols[0].AllowEditing = false;
			
			//
			//creating tree
			//
			c1FlexGrid1.Tree.Column = 0;
			// Simple tree lines plus expand and collapse symbols.
			c1FlexGrid1.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Simple | C1.Win.C1FlexGrid.TreeStyleFlags.Symbols;
			// level 0
			addNode("Скальные",0,true);
			// level 1
			addNode("Алевролит",1,false);
			// Rows are numbered by insertion: header 0, heading Скальные 1, and the rocks
			// Алевролит to Песчаник as rows 2 to 10. c1FlexGrid1_AfterSelChange and selectItems
			// both rely on these numbers.
			addNode("Ангидрит",1,false);
			addNode("Аргиллит",1,false);
			addNode("Гипс",1,false);
			addNode("Доломит",1,false);
			addNode("Известняк",1,false);
			addNode("Мел",1,false);
			addNode("Мергель",1,false);
			addNode("Песчаник",1,false);
			// level 0
			addNode("Дисперсионные",0,true);
			// level 1
			addNode("Глинистые",1,true);
				// level 2
				addNode("Глина",2,false);
				// Дисперсионные is row 11 and Глинистые row 12; Глина, Суглинок and Супесь are
				// rows 13 to 15.
				addNode("Суглинок",2,false);
				addNode("Супесь",2,false);
			// Heading row 16, then peat-like soils, silts and sapropels as rows 17 to 19.
			addNode("Органо-минеральные",1,true);
				addNode("Заторфованные грунты",2,false);
				addNode("Илы",2,false);
				addNode("Сапропели",2,false);
			// Heading row 20, then the soil layer as row 21 and Торфы as row 22.
			addNode("Органические",1,true);
				addNode("Почвенно-растительный слой",2,false);
				addNode("Торфы",2,false);
			// Песок is row 23, a leaf directly under Дисперсионные with its own handler branch.
			addNode("Песок",1,false);
			// Heading row 24, then the three loess soils as rows 25 to 27.
			addNode("Лессовидные",1,true);
				addNode("Лесс и лессовидные илы",2,false);
				addNode("Лессовидная супесь",2,false);
				addNode("Лессовидный суглинок",2,false);
			// Heading row 28, then coarse soils as rows 29 to 34, with Щебень last at 34.
			addNode("Обломочные",1,true);
				addNode("Валуны",2,false);
				addNode("Галька",2,false);
				addNode("Гравий",2,false);
				addNode("Дресва",2,false);
				addNode("Обломки, глыбы",2,false);
				addNode("Щебень",2,false);
			// level 0
			addNode("Техногенные",0,true);
			// level 1
			addNode("Насыпной",1,false);
				// Техногенные is row 35 and Насыпной row 36. The four kinds that follow are added
				// at level 1 like Насыпной despite the indentation, and become rows 37 to 40.
				addNode("Песчаного состава",1,false);
				addNode("Песчано-гравийный",1,false);
				addNode("Суглинистого состава",1,false);
				addNode("Щебень с супесным заполнителем",1,false);
			// Starts on Алевролит, the first selectable rock.
			c1FlexGrid1.Row = 2; 
			// Shows the outline down to level 3, deeper than any node, so the whole tree starts
			// expanded.
			c1FlexGrid1.Tree.Show(3);
			
			// выбранный грунт
			checkBox2.Hide();
			// Puts the controls in the same state c1FlexGrid1_AfterSelChange gives rows 2 to 10.
			// The form is then consistent with the Алевролит selection before selectItems applies
			// the incoming code.
			checkBox3.Hide();
			checkBox4.Hide();
			comboBox1.Items.Clear();
			comboBox1.Items.Add("Очень прочный");
			comboBox1.Items.Add("Прочный");
			comboBox1.Items.Add("Средней прочности");
			comboBox1.Items.Add("Малопрочный");
			comboBox1.Items.Add("Пониженной прочности");
			comboBox1.Items.Add("Низкой прочности");
			// The first strength item is preselected, so a new code for a rock starts as StE1.
			comboBox1.SelectedIndex = 0;
			comboBox2.Hide();
			comboBox3.Hide();
			comboBox4.Hide();
			comboBox5.Hide();
			label1.Text = "Прочность";
			label2.Hide();
			label3.Hide();
			label4.Hide();
			label5.Hide();
			groupBox_vkl.Hide();
			groupBox_sc.Show();
			// Parses the incoming code. An empty or all-blank code leaves the Алевролит selection
			// and clears the preview.
			selectItems(hatchStr);
		}

		/// <summary>
		/// Opens the SGG chooser seeded with the database string of the caller, the current group
		/// code and the selected soil name. This form is disabled while the chooser is open.
		/// </summary>
		private void btn_sgg_Click(object sender, System.EventArgs e)
		{
			if (parent!=null)
			{
				// The soil name comes from column 0 of the current tree row, so the chooser sees,
				// for example, Суглинок even when a heading is selected.
				SGG grid = new SGG(parent.DataBasestr,text_sgg.Text,Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row,0)));
				// Disabling this form leaves the chooser as the only active window, and
				// grid.parent gives the chooser a way back to this form.
				Enabled = false;
				grid.parent = this;
				grid.Show();
			}
            if (parent2 != null)
            {
                SGG grid = new SGG(parent2.DataBasestr, text_sgg.Text, Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row, 0)));
                Enabled = false;
                grid.parent = this;
                grid.Show();
            }
		}

		/// <summary>
		/// Public entry for writing a chosen building group back. It sets the code box and the
		/// read-only message, and remembers the name for OK.
		/// </summary>
		public void SetSGG(string sggString, string sggName, string sggHar )
		{
			text_sgg.Text = sggString;
			// Name and characteristic are joined with one space. Example: name "A" and
			// characteristic "B" give "A B".
			msg_sggname.Text = sggName + " " + sggHar;
			// btnOK copies this into the caller's short-name column only when that column is still
			// blank.
			krName = sggName;
		}

		/// <summary>
		/// Rebuilds the property controls whenever the tree selection moves. The branch is chosen
		/// by the new top row: headings, rocks, clayey soils, organic and loess soils, coarse and
		/// fill soils, and sand. Every selectable branch ends with the same refresh chain.
		/// </summary>
		private void c1FlexGrid1_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			// These are the eight heading rows created with zag true. They are not soils, so all
			// property controls are hidden and OK is disabled.
			if ((e.NewRange.TopRow==1)||(e.NewRange.TopRow==11)||(e.NewRange.TopRow==12)||(e.NewRange.TopRow==16)||(e.NewRange.TopRow==20)
				||(e.NewRange.TopRow==24)||(e.NewRange.TopRow==28)||(e.NewRange.TopRow==35))
			{
				checkBox2.Hide();
				checkBox3.Hide();
				checkBox4.Hide();
				comboBox1.Hide();
				comboBox2.Hide();
				comboBox3.Hide();
				comboBox4.Hide();
				comboBox5.Hide();
				label1.Hide();
				label2.Hide();
				label3.Hide();
				label4.Hide();
				label5.Hide();
				groupBox_vkl.Hide();
				groupBox_sc.Hide();
				btnOK.Enabled=false;
				// An empty code makes drawHatch clear the preview.
				drawHatch("");
			}
			else if ((e.NewRange.TopRow>1) && (e.NewRange.TopRow<11))
			{
				// выбранный грунт
				checkBox2.Hide();
				checkBox3.Hide();
				checkBox4.Hide();
				comboBox1.Items.Clear();
				comboBox1.Items.Add("Очень прочный");
				comboBox1.Items.Add("Прочный");
				comboBox1.Items.Add("Средней прочности");
				comboBox1.Items.Add("Малопрочный");
				comboBox1.Items.Add("Пониженной прочности");
				comboBox1.Items.Add("Низкой прочности");
				// Index 0 selects the strongest grade. With the boxes at 1 and 20, getHatchString
				// builds Алевролит{20}StE1.
				comboBox1.SelectedIndex = 0;
				comboBox1.Show();
				comboBox2.Hide();
				comboBox3.Hide();
				comboBox4.Hide();
				comboBox5.Hide();
				label1.Text = "Прочность";
				label1.Show();
				label2.Hide();
				label3.Hide();
				label4.Hide();
				label5.Hide();
				groupBox_vkl.Hide();
				groupBox_sc.Show();
				btnOK.Enabled = true;

				// The code is built before setScales resets the boxes, so its braces hold the
				// previous scales. drawHatch reads the boxes again and therefore draws with the
				// reset ones.
				String newhatchStr = getHatchString(Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row,0)), comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
				setScales(newhatchStr);
				enableScaleControls(comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
				drawHatch(newhatchStr);
			}
			else if ((e.NewRange.TopRow>12) && (e.NewRange.TopRow<16))
			{
				// выбранный грунт
				checkBox2.Show();
				checkBox3.Show();
				checkBox4.Show();
				// Unticking here runs each box's CheckedChanged handler when its state actually
				// changes, which disables the matching list and redraws.
				checkBox2.Checked = false;
				checkBox3.Checked = false;
				checkBox4.Checked = false;
				comboBox1.Items.Clear();

				comboBox1.Items.Add("Твердая");
				// Row 15 (Супесь) gets a shorter list: Твердая, Пластичная, Текучая. selectItems
				// maps consistency codes against this shorter list for rows 15 and 40.
				if (e.NewRange.TopRow!=15)
				{
					comboBox1.Items.Add("Полутвердая");
					comboBox1.Items.Add("Тугопластичная");
				}
				comboBox1.Items.Add("Пластичная");
				if (e.NewRange.TopRow!=15)
				{
					comboBox1.Items.Add("Мягкопластичная");
					comboBox1.Items.Add("Текучепластичная");
				}
				comboBox1.Items.Add("Текучая");
				comboBox1.SelectedIndex = 0;
				
				comboBox2.Items.Clear();
				comboBox2.Items.Add("Песок");
				comboBox2.Items.Add("Супесь");
				comboBox2.SelectedIndex = 0;
				// Interlayer, admixture and inclusion lists stay disabled until their checkbox is
				// ticked.
				comboBox2.Enabled = false;
				
				comboBox3.Items.Clear();
				comboBox3.Items.Add("Ил");
				comboBox3.Items.Add("Торф");
				comboBox3.SelectedIndex = 0;
				comboBox3.Enabled = false;
				
				comboBox4.Items.Clear();
				comboBox4.Items.Add("Валуны");
				comboBox4.Items.Add("Галька");
				comboBox4.Items.Add("Гравий");
				comboBox4.Items.Add("Дресва");
				comboBox4.Items.Add("Обломки");
				comboBox4.Items.Add("Щебень");
				comboBox4.SelectedIndex = 0;
				comboBox4.Enabled = false;

				comboBox5.Items.Clear();
				// The leading space is part of the item text and must match the " 5 - 15" literal
				// in getHatchString, or no L15 code is written.
				comboBox5.Items.Add(" 5 - 15");
				comboBox5.Items.Add("15 - 25");
				comboBox5.Items.Add("25 - 50");
				comboBox5.SelectedIndex = 0;
				comboBox5.Enabled = false;

				comboBox1.Show();
				comboBox2.Show();
				comboBox3.Show();
				comboBox4.Show();
				comboBox5.Show();
				// The labels are retitled because the same labels show other captions on the sand
				// row.
				label1.Text = "Консистенция";
				label2.Text = "Прослои";
				label3.Text = "Примеси";
				label4.Text = "Включения";
				label5.Text = "Количество";
				label1.Show();
				label2.Show();
				label3.Show();
				label4.Show();
				label5.Show();
				groupBox_vkl.Show();
				groupBox_sc.Show();
				btnOK.Enabled = true;

				String newhatchStr = getHatchString(Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row,0)), comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
				setScales(newhatchStr);
				enableScaleControls(comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
				drawHatch(newhatchStr);
			}
			else if ((e.NewRange.TopRow>16 && e.NewRange.TopRow<20) || (e.NewRange.TopRow>24 && e.NewRange.TopRow<28))
			{
				// выбранный грунт
				checkBox2.Hide();
				checkBox3.Hide();
				checkBox4.Hide();
				// Of these rows, only 17, 18, 19 and 25 get a consistency list. Rows 26 and 27
				// show only the scale box, so their code is just the name and the main scale.
				if (e.NewRange.TopRow == 25 || (e.NewRange.TopRow > 16 && e.NewRange.TopRow<20))
					comboBox1.Show();
				else
					comboBox1.Hide();
				comboBox2.Hide();
				comboBox3.Hide();
				comboBox4.Hide();
				comboBox5.Hide();
				if (e.NewRange.TopRow == 25 || (e.NewRange.TopRow > 16 && e.NewRange.TopRow < 20))
					label1.Show();
				else
					label1.Hide();
				label2.Hide();
				label3.Hide();
				label4.Hide();
				label5.Hide();
				groupBox_vkl.Hide();
				groupBox_sc.Show();
				if (e.NewRange.TopRow == 25 || (e.NewRange.TopRow > 16 && e.NewRange.TopRow < 20))
				{
					// The full seven-grade list. getHatchString turns these grades into HsK1 to
					// FfK7 in this order.
					comboBox1.Items.Clear();
					comboBox1.Items.Add("Твердая");
					comboBox1.Items.Add("Полутвердая");
					comboBox1.Items.Add("Тугопластичная");
					comboBox1.Items.Add("Пластичная");
					comboBox1.Items.Add("Мягкопластичная");
					comboBox1.Items.Add("Текучепластичная");
					comboBox1.Items.Add("Текучая");
					comboBox1.SelectedIndex = 0;
					label1.Text = "Консистенция";
				}
				btnOK.Enabled = true;

				String newhatchStr = getHatchString(Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row,0)), comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
				setScales(newhatchStr);
				enableScaleControls(comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
				drawHatch(newhatchStr);
			}
			else if ((e.NewRange.TopRow>20 && e.NewRange.TopRow<23)||(e.NewRange.TopRow>28 && e.NewRange.TopRow<35) || (e.NewRange.TopRow>35))
			{
				// выбранный грунт
				checkBox2.Hide();
				checkBox3.Hide();
				checkBox4.Hide();
				comboBox1.Hide();
				comboBox2.Hide();
				comboBox3.Hide();
				comboBox4.Hide();
				comboBox5.Hide();
				label1.Hide();
				label2.Hide();
				label3.Hide();
				label4.Hide();
				label5.Hide();
				// The moisture list appears for Торфы (22), the coarse soils (29 to 34) and the
				// fill rows 37 and 38. Rows 21 and 36 get no property list and are coded by name
				// and scale only.
				if ((e.NewRange.TopRow == 22) || (e.NewRange.TopRow > 28 && e.NewRange.TopRow < 35) || 
					(e.NewRange.TopRow == 37) || (e.NewRange.TopRow == 38))
				{
					comboBox1.Show();
					comboBox1.Items.Clear();
					comboBox1.Items.Add("Маловлажный");
					comboBox1.Items.Add("Влажный");
					comboBox1.Items.Add("Насыщенный водой");
					comboBox1.SelectedIndex = 0;
					label1.Show();
					label1.Text = "Влажность";
				}
				// Rows 39 and 40 get a consistency list. Row 40 has the same three-item shortened
				// list as Супесь.
				if ((e.NewRange.TopRow == 39)||(e.NewRange.TopRow == 40))
				{
					comboBox1.Show();
					comboBox1.Items.Clear();
					comboBox1.Items.Add("Твердая");
					if (e.NewRange.TopRow != 40)
					{
						comboBox1.Items.Add("Полутвердая");
						comboBox1.Items.Add("Тугопластичная");
					}
					comboBox1.Items.Add("Пластичная");
					if (e.NewRange.TopRow != 40)
					{
						comboBox1.Items.Add("Мягкопластичная");
						comboBox1.Items.Add("Текучепластичная");
					}
					comboBox1.Items.Add("Текучая");
					comboBox1.SelectedIndex = 0;
					label1.Show();
					label1.Text = "Консистенция";
				}
				groupBox_vkl.Hide();
				groupBox_sc.Show();
				btnOK.Enabled = true;

				String newhatchStr = getHatchString(Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row,0)), comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
				setScales(newhatchStr);
				enableScaleControls(comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
				drawHatch(newhatchStr);
			}
			else if (e.NewRange.TopRow == 23)
			{
				// выбранный грунт
				checkBox2.Hide();
				// On the sand row checkBox2 stays hidden, because comboBox2 holds moisture here.
				// getHatchString therefore writes a V code from comboBox2 instead of Sn or Cs.
				checkBox3.Show();
				checkBox4.Show();
				checkBox3.Checked = false;
				checkBox4.Checked = false;
				comboBox1.Items.Clear();
				comboBox1.Items.Add("Мелкий и пылеватый");
				comboBox1.Items.Add("Средний");
				comboBox1.Items.Add("Крупный");
				comboBox1.Items.Add("Гравелистый");
				comboBox1.SelectedIndex = 0;
				
				comboBox2.Items.Clear();
				comboBox2.Items.Add("Маловлажный");
				comboBox2.Items.Add("Влажный");
				comboBox2.Items.Add("Насыщенный водой");
				comboBox2.SelectedIndex = 0;
				// Moisture is a required property for sand, so its list is enabled without any
				// checkbox.
				comboBox2.Enabled = true;
				
				comboBox3.Items.Clear();
				comboBox3.Items.Add("Ил");
				comboBox3.Items.Add("Торф");
				comboBox3.SelectedIndex = 0;
				comboBox3.Enabled = false;
				
				comboBox4.Items.Clear();
				comboBox4.Items.Add("Валуны");
				comboBox4.Items.Add("Галька");
				comboBox4.Items.Add("Гравий");
				comboBox4.Items.Add("Дресва");
				comboBox4.Items.Add("Обломки");
				comboBox4.Items.Add("Щебень");
				comboBox4.SelectedIndex = 0;
				comboBox4.Enabled = false;

				comboBox5.Items.Clear();
				comboBox5.Items.Add(" 5 - 15");
				comboBox5.Items.Add("15 - 25");
				comboBox5.Items.Add("25 - 50");
				comboBox5.SelectedIndex = 0;
				comboBox5.Enabled = false;

				comboBox1.Show();
				comboBox2.Show();
				comboBox3.Show();
				comboBox4.Show();
				comboBox5.Show();
				// The grain-size items map to Lp, Av, Gt and Gv. setScales then gives them main
				// scales of 3, 5, 7 and 10.
				label1.Text = "Грансостав";
				label2.Text = "Влажность";
				label3.Text = "Примеси";
				label4.Text = "Включения";
				label5.Text = "Количество";
				label1.Show();
				label2.Show();
				label3.Show();
				label4.Show();
				label5.Show();
				groupBox_vkl.Show();
				groupBox_sc.Show();
				btnOK.Enabled = true;

				String newhatchStr = getHatchString(Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row,0)), comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
				setScales(newhatchStr);
				enableScaleControls(comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
				drawHatch(newhatchStr);
			}
		}		

		/// <summary>
		/// Applies a stored code to the controls. It selects the tree row from the name prefix,
		/// reads braced scales, and sets list items and checkboxes from the two-letter codes. Later
		/// code families override earlier ones where they set the same list.
		/// </summary>
		public void selectItems(String hatStr)
		{
			// Called while isLoaded is still false, so the boxes get the defaults for this code.
			// Brace values read below then overwrite whichever boxes they cover.
			setScales(hatStr);
			// From here on setScales is a no-op, so handlers that run while rows and checkboxes
			// change cannot reset the parsed scales.
			isLoaded = true;
			String hatchStr = hatStr.Trim();
			// An empty code skips all parsing. It reaches drawHatch as an empty string, which
			// clears the preview.
			if (hatchStr.Length > 0)
			{
				int i;
				//-------------------------------------------------------
				if (hatchStr.Length >= 9 && hatchStr.Substring(0, 9) == "Алевролит")
				{
					// Setting Row selects the tree row. The SelectedIndex values chosen further
					// down assume the lists that c1FlexGrid1_AfterSelChange builds for that row.
					// TopRow scrolls the row into view at the top.
					c1FlexGrid1.Row = 2;
					c1FlexGrid1.TopRow = 2;
					// A bare name such as Алевролит makes Substring(9, 1) throw. The catch then
					// leaves the main scale at its setScales default.
					try
					{
						// Example: in Алевролит{20}StE1 the brace is at index 9 and the closing
						// one at 12, so the main scale box becomes Substring(10, 2) = 20.
						if (hatchStr.Substring(9, 1) == "{")
						{
							int ind = hatchStr.IndexOf('}', 10);
							// An empty pair {} gives an index equal to the start and is skipped,
							// so a box is never set to an empty text.
							if (ind > 10)
							{
								textBox_sc_osn.Text = hatchStr.Substring(10, ind - 10);
							}
						}
					} catch {}
				}
				else if (hatchStr.Length >= 8 && hatchStr.Substring(0, 8) == "Ангидрит")
				{
					c1FlexGrid1.Row = 3;
					c1FlexGrid1.TopRow = 3;
					try
					{
						if (hatchStr.Substring(8, 1) == "{")
						{
							int ind = hatchStr.IndexOf('}', 9);
							if (ind > 9)
							{
								textBox_sc_osn.Text = hatchStr.Substring(9, ind - 9);
							}
						}
					} catch {}
				}
				else if (hatchStr.Length >= 8 && hatchStr.Substring(0, 8) == "Аргиллит")
				{
					c1FlexGrid1.Row = 4;
					c1FlexGrid1.TopRow = 4;
					try
					{
						if (hatchStr.Substring(8, 1) == "{")
						{
							int ind = hatchStr.IndexOf('}', 9);
							if (ind > 9)
							{
								textBox_sc_osn.Text = hatchStr.Substring(9, ind - 9);
							}
						}
					} catch {}
				}
				else if (hatchStr.Length >= 4 && hatchStr.Substring(0, 4) == "Гипс")
				{
					c1FlexGrid1.Row = 5;
					c1FlexGrid1.TopRow = 5;
					try
					{
						if (hatchStr.Substring(4, 1) == "{")
						{
							int ind = hatchStr.IndexOf('}', 5);
							if (ind > 5)
							{
								textBox_sc_osn.Text = hatchStr.Substring(5, ind - 5);
							}
						}
					} catch {}
				}
				else if (hatchStr.Length >= 7 && hatchStr.Substring(0, 7) == "Доломит")
				{
					c1FlexGrid1.Row = 6;
					c1FlexGrid1.TopRow = 6;
					try
					{
						if (hatchStr.Substring(7, 1) == "{")
						{
							int ind = hatchStr.IndexOf('}', 8);
							if (ind > 8)
							{
								textBox_sc_osn.Text = hatchStr.Substring(8, ind - 8);
							}
						}
					} catch {}
				}
				else if (hatchStr.Length >= 9 && hatchStr.Substring(0, 9) == "Известняк")
				{
					c1FlexGrid1.Row = 7;
					c1FlexGrid1.TopRow = 7;
					try
					{
						if (hatchStr.Substring(9, 1) == "{")
						{
							int ind = hatchStr.IndexOf('}', 10);
							if (ind > 10)
							{
								textBox_sc_osn.Text = hatchStr.Substring(10, ind - 10);
							}
						}
					} catch {}
				}
				else if (hatchStr.Length >= 3 && hatchStr.Substring(0, 3) == "Мел")
				{
					// The main scale read here is shown in the box, but drawHatch draws Мел at a
					// fixed scale of 40.
					c1FlexGrid1.Row = 8;
					c1FlexGrid1.TopRow = 8;
					try
					{
						if (hatchStr.Substring(3, 1) == "{")
						{
							int ind = hatchStr.IndexOf('}', 4);
							if (ind > 4)
							{
								textBox_sc_osn.Text = hatchStr.Substring(4, ind - 4);
							}
						}
					} catch {}
				}
				else if (hatchStr.Length >= 7 && hatchStr.Substring(0, 7) == "Мергель")
				{
					c1FlexGrid1.Row = 9;
					c1FlexGrid1.TopRow = 9;
					try
					{
						if (hatchStr.Substring(7, 1) == "{")
						{
							int ind = hatchStr.IndexOf('}', 8);
							if (ind > 8)
							{
								textBox_sc_osn.Text = hatchStr.Substring(8, ind - 8);
							}
						}
					} catch {}
				}
				else if (hatchStr.Length >= 8 && hatchStr.Substring(0, 8) == "Песчаник")
				{
					c1FlexGrid1.Row = 10;
					c1FlexGrid1.TopRow = 10;
					try
					{
						if (hatchStr.Substring(8, 1) == "{")
						{
							int ind = hatchStr.IndexOf('}', 9);
							if (ind > 9)
							{
								textBox_sc_osn.Text = hatchStr.Substring(9, ind - 9);
							}
						}
					} catch {}
				}
					//-------------------------------------------------------
				else if (hatchStr.Length >= 5 && hatchStr.Substring(0, 5) == "Глина")
				{
					// For clay the consistency codes further down decide which of the three clay
					// patterns drawHatch uses.
					c1FlexGrid1.Row = 13;
					c1FlexGrid1.TopRow = 13;
					try
					{
						if (hatchStr.Substring(5, 1) == "{")
						{
							int ind = hatchStr.IndexOf('}', 6);
							if (ind > 6)
							{
								textBox_sc_osn.Text = hatchStr.Substring(6, ind - 6);
							}
						}
					} catch {}
				}
				else if (hatchStr.Length >= 8 && hatchStr.Substring(0, 8) == "Суглинок")
				{
					c1FlexGrid1.Row = 14;
					c1FlexGrid1.TopRow = 14;
					try
					{
						if (hatchStr.Substring(8, 1) == "{")
						{
							int ind = hatchStr.IndexOf('}', 9);
							if (ind > 9)
							{
								textBox_sc_osn.Text = hatchStr.Substring(9, ind - 9);
							}
						}
					} catch {}
				}
				else if (hatchStr.Length >= 6 && hatchStr.Substring(0, 6) == "Супесь")
				{
					// Супесь is row 15, so the Ts, Hs, Ff and K codes below are mapped against its
					// three-item list.
					c1FlexGrid1.Row = 15;
					c1FlexGrid1.TopRow = 15;
					try
					{
						if (hatchStr.Substring(6, 1) == "{")
						{
							int ind = hatchStr.IndexOf('}', 7);
							if (ind > 7)
							{
								textBox_sc_osn.Text = hatchStr.Substring(7, ind - 7);
							}
						}
					} catch {}
				}
					//-------------------------------------------------------
				else if (hatchStr.Length >= 20 && hatchStr.Substring(0, 20) == "Заторфованные грунты")
				{
					c1FlexGrid1.Row = 17;
					c1FlexGrid1.TopRow = 17;
					try
					{
						if (hatchStr.Substring(20, 1) == "{")
						{
							int ind = hatchStr.IndexOf('}', 21);
							if (ind > 21)
							{
								textBox_sc_osn.Text = hatchStr.Substring(21, ind - 21);
							}
						}
					} catch {}
				}
				else if (hatchStr.Length >= 3 && hatchStr.Substring(0, 3) == "Илы")
				{
					c1FlexGrid1.Row = 18;
					c1FlexGrid1.TopRow = 18;
					try
					{
						if (hatchStr.Substring(3, 1) == "{")
						{
							int ind = hatchStr.IndexOf('}', 4);
							if (ind > 4)
							{
								textBox_sc_osn.Text = hatchStr.Substring(4, ind - 4);
							}
						}
					} catch {}
				}
				else if (hatchStr.Length >= 9 && hatchStr.Substring(0, 9) == "Сапропели")
				{
					c1FlexGrid1.Row = 19;
					c1FlexGrid1.TopRow = 19;
					try
					{
						if (hatchStr.Substring(9, 1) == "{")
						{
							int ind = hatchStr.IndexOf('}', 10);
							if (ind > 10)
							{
								textBox_sc_osn.Text = hatchStr.Substring(10, ind - 10);
							}
						}
					} catch {}
				}
					//-------------------------------------------------------
				else if (hatchStr.Length >= 26 && hatchStr.Substring(0, 26) == "Почвенно-растительный слой")
				{
					c1FlexGrid1.Row = 21;
					c1FlexGrid1.TopRow = 21;
					try
					{
						if (hatchStr.Substring(26, 1) == "{")
						{
							int ind = hatchStr.IndexOf('}', 27);
							if (ind > 27)
							{
								textBox_sc_osn.Text = hatchStr.Substring(27, ind - 27);
							}
						}
					} catch {}
				}
				else if (hatchStr.Length >= 5 && hatchStr.Substring(0, 5) == "Торфы")
				{
					c1FlexGrid1.Row = 22;
					c1FlexGrid1.TopRow = 22;
					try
					{
						if (hatchStr.Substring(5, 1) == "{")
						{
							int ind = hatchStr.IndexOf('}', 6);
							if (ind > 6)
							{
								textBox_sc_osn.Text = hatchStr.Substring(6, ind - 6);
							}
						}
					} catch {}
				}
					//-------------------------------------------------------
				else if (hatchStr.Length >= 5 && hatchStr.Substring(0, 5) == "Песок")
				{
					// The sand row is the only one whose V codes go to comboBox2 rather than
					// comboBox1.
					c1FlexGrid1.Row = 23;
					c1FlexGrid1.TopRow = 23;
					try
					{
						if (hatchStr.Substring(5, 1) == "{")
						{
							int ind = hatchStr.IndexOf('}', 6);
							if (ind > 6)
							{
								textBox_sc_osn.Text = hatchStr.Substring(6, ind - 6);
							}
						}
					} catch {}
				}
					//-------------------------------------------------------
				else if (hatchStr.Length >= 22 && hatchStr.Substring(0, 22) == "Лесс и лессовидные илы")
				{
					c1FlexGrid1.Row = 25;
					c1FlexGrid1.TopRow = 25;
					try
					{
						if (hatchStr.Substring(22, 1) == "{")
						{
							int ind = hatchStr.IndexOf('}', 23);
							if (ind > 23)
							{
								textBox_sc_osn.Text = hatchStr.Substring(23, ind - 23);
							}
						}
					} catch {}
				}
				else if (hatchStr.Length >= 18 && hatchStr.Substring(0, 18) == "Лессовидная супесь")
				{
					c1FlexGrid1.Row = 26;
					c1FlexGrid1.TopRow = 26;
					try
					{
						if (hatchStr.Substring(18, 1) == "{")
						{
							int ind = hatchStr.IndexOf('}', 19);
							if (ind > 19)
							{
								textBox_sc_osn.Text = hatchStr.Substring(19, ind - 19);
							}
						}
					} catch {}
				}
				else if (hatchStr.Length >= 20 && hatchStr.Substring(0, 20) == "Лессовидный суглинок")
				{
					c1FlexGrid1.Row = 27;
					c1FlexGrid1.TopRow = 27;
					try
					{
						if (hatchStr.Substring(20, 1) == "{")
						{
							int ind = hatchStr.IndexOf('}', 21);
							if (ind > 21)
							{
								textBox_sc_osn.Text = hatchStr.Substring(21, ind - 21);
							}
						}
					} catch {}
				}
				else if (hatchStr.Length >= 6 && hatchStr.Substring(0, 6) == "Валуны")
				{
					c1FlexGrid1.Row = 29;
					c1FlexGrid1.TopRow = 29;
					try
					{
						if (hatchStr.Substring(6, 1) == "{")
						{
							int ind = hatchStr.IndexOf('}', 7);
							if (ind > 7)
							{
								textBox_sc_osn.Text = hatchStr.Substring(7, ind - 7);
							}
						}
					} catch {}
				}
				else if (hatchStr.Length >= 6 && hatchStr.Substring(0, 6) == "Галька")
				{
					c1FlexGrid1.Row = 30;
					c1FlexGrid1.TopRow = 30;
					try
					{
						if (hatchStr.Substring(6, 1) == "{")
						{
							int ind = hatchStr.IndexOf('}', 7);
							if (ind > 7)
							{
								textBox_sc_osn.Text = hatchStr.Substring(7, ind - 7);
							}
						}
					} catch {}
				}
				else if (hatchStr.Length >= 6 && hatchStr.Substring(0, 6) == "Гравий")
				{
					c1FlexGrid1.Row = 31;
					c1FlexGrid1.TopRow = 31;
					try
					{
						if (hatchStr.Substring(6, 1) == "{")
						{
							int ind = hatchStr.IndexOf('}', 7);
							if (ind > 7)
							{
								textBox_sc_osn.Text = hatchStr.Substring(7, ind - 7);
							}
						}
					} catch {}
				}
				else if (hatchStr.Length >= 6 && hatchStr.Substring(0, 6) == "Дресва")
				{
					c1FlexGrid1.Row = 32;
					c1FlexGrid1.TopRow = 32;
					try
					{
						if (hatchStr.Substring(6, 1) == "{")
						{
							int ind = hatchStr.IndexOf('}', 7);
							if (ind > 7)
							{
								textBox_sc_osn.Text = hatchStr.Substring(7, ind - 7);
							}
						}
					} catch {}
				}
				else if (hatchStr.Length >= 14 && hatchStr.Substring(0, 14) == "Обломки, глыбы")
				{
					c1FlexGrid1.Row = 33;
					c1FlexGrid1.TopRow = 33;
					try
					{
						if (hatchStr.Substring(14, 1) == "{")
						{
							int ind = hatchStr.IndexOf('}', 15);
							if (ind > 15)
							{
								textBox_sc_osn.Text = hatchStr.Substring(15, ind - 15);
							}
						}
					} catch {}
				}
				else if (hatchStr.Length >= 30 && hatchStr.Substring(0, 30) == "Щебень с супесным заполнителем")
				{
					// This branch must stay before plain Щебень, whose six letters are a prefix of
					// this name. Swapping the two would send this soil to row 34.
					c1FlexGrid1.Row = 40;
					c1FlexGrid1.TopRow = 40;
					try
					{
						if (hatchStr.Substring(30, 1) == "{")
						{
							int ind = hatchStr.IndexOf('}', 31);
							if (ind > 31)
							{
								textBox_sc_osn.Text = hatchStr.Substring(31, ind - 31);
							}
						}
					} catch {}
				}
				else if (hatchStr.Length >= 6 && hatchStr.Substring(0, 6) == "Щебень")
				{
					c1FlexGrid1.Row = 34;
					c1FlexGrid1.TopRow = 34;
					try
					{
						if (hatchStr.Substring(6, 1) == "{")
						{
							int ind = hatchStr.IndexOf('}', 7);
							if (ind > 7)
							{
								textBox_sc_osn.Text = hatchStr.Substring(7, ind - 7);
							}
						}
					} catch {}
				}
					//-------------------------------------------------------
				else if (hatchStr.Length >= 8 && hatchStr.Substring(0, 8) == "Насыпной")
				{
					c1FlexGrid1.Row = 36;
					c1FlexGrid1.TopRow = 36;
					try
					{
						if (hatchStr.Substring(8, 1) == "{")
						{
							int ind = hatchStr.IndexOf('}', 9);
							if (ind > 9)
							{
								textBox_sc_osn.Text = hatchStr.Substring(9, ind - 9);
							}
						}
					} catch {}
				}
				else if (hatchStr.Length >= 17 && hatchStr.Substring(0, 17) == "Песчаного состава")
				{
					c1FlexGrid1.Row = 37;
					c1FlexGrid1.TopRow = 37;
					try
					{
						if (hatchStr.Substring(17, 1) == "{")
						{
							int ind = hatchStr.IndexOf('}', 18);
							if (ind > 18)
							{
								textBox_sc_osn.Text = hatchStr.Substring(18, ind - 18);
							}
						}
					} catch {}
				}
				else if (hatchStr.Length >= 17 && hatchStr.Substring(0, 17) == "Песчано-гравийный")
				{
					c1FlexGrid1.Row = 38;
					c1FlexGrid1.TopRow = 38;
					try
					{
						if (hatchStr.Substring(17, 1) == "{")
						{
							int ind = hatchStr.IndexOf('}', 18);
							if (ind > 18)
							{
								textBox_sc_osn.Text = hatchStr.Substring(18, ind - 18);
							}
						}
					} catch {}
				}
				else if (hatchStr.Length >= 20 && hatchStr.Substring(0, 20) == "Суглинистого состава")
				{
					c1FlexGrid1.Row = 39;
					c1FlexGrid1.TopRow = 39;
					try
					{
						if (hatchStr.Substring(20, 1) == "{")
						{
							int ind = hatchStr.IndexOf('}', 21);
							if (ind > 21)
							{
								textBox_sc_osn.Text = hatchStr.Substring(21, ind - 21);
							}
						}
					} catch {}
				}
					//-------------------------------------------------------
				if ((i = hatchStr.IndexOf("St",0)) != -1)
				{
					// St, As and Ls give a first guess at the strength item. getHatchString always
					// writes one of them together with an E code, and the E chain below sets the
					// final index.
					comboBox1.SelectedIndex = 1;
				}
				else if ((i = hatchStr.IndexOf("As",0)) != -1)
				{
					comboBox1.SelectedIndex = 2;
					try
					{
						// In codes built by getHatchString an E code follows As or Ls, so this
						// brace test fails and the strength scale is read in the E branch instead.
						// It only applies when a brace directly follows As or Ls.
						if (hatchStr.Substring(i + 2, 1) == "{")
						{
							int end = hatchStr.IndexOf('}', i + 3);
							if (end > i + 3)
							{
								textBox_sc_proch.Text = hatchStr.Substring(i + 3, end - i - 3);
							}
						}
					}
					catch {}
				}
				else if ((i = hatchStr.IndexOf("Ls",0)) != -1)
				{
					comboBox1.SelectedIndex = 3;
					try
					{
						if (hatchStr.Substring(i + 2, 1) == "{")
						{
							int end = hatchStr.IndexOf('}', i + 3);
							if (end > i + 3)
							{
								textBox_sc_proch.Text = hatchStr.Substring(i + 3, end - i - 3);
							}
						}
					}
					catch {}
				}
				// E1 and E2 carry no braced scale, because the two strongest grades have no
				// strength overlay.
				if ((i = hatchStr.IndexOf("E1", 0)) != -1)
				{
					comboBox1.SelectedIndex = 0;
				}
				else if ((i = hatchStr.IndexOf("E2", 0)) != -1)
				{
					comboBox1.SelectedIndex = 1;
				}
				else if ((i = hatchStr.IndexOf("E3", 0)) != -1)
				{
					comboBox1.SelectedIndex = 2;
					try
					{
						if (hatchStr.Substring(i + 2, 1) == "{")
						{
							int end = hatchStr.IndexOf('}', i + 3);
							if (end > i + 3)
							{
								// Example: for AsE3{40}, i points at E3, the brace is at i+2 and
								// the text between the braces, 40, goes into the strength scale
								// box.
								textBox_sc_proch.Text = hatchStr.Substring(i + 3, end - i - 3);
							}
						}
					}
					catch {}
				}
				else if ((i = hatchStr.IndexOf("E4", 0)) != -1)
				{
					comboBox1.SelectedIndex = 3;
					try
					{
						if (hatchStr.Substring(i + 2, 1) == "{")
						{
							int end = hatchStr.IndexOf('}', i + 3);
							if (end > i + 3)
							{
								textBox_sc_proch.Text = hatchStr.Substring(i + 3, end - i - 3);
							}
						}
					}
					catch {}
				}
				else if ((i = hatchStr.IndexOf("E5", 0)) != -1)
				{
					comboBox1.SelectedIndex = 4;
					try
					{
						if (hatchStr.Substring(i + 2, 1) == "{")
						{
							int end = hatchStr.IndexOf('}', i + 3);
							if (end > i + 3)
							{
								textBox_sc_proch.Text = hatchStr.Substring(i + 3, end - i - 3);
							}
						}
					}
					catch {}
				}
				else if ((i = hatchStr.IndexOf("E6", 0)) != -1)
				{
					comboBox1.SelectedIndex = 5;
					try
					{
						if (hatchStr.Substring(i + 2, 1) == "{")
						{
							int end = hatchStr.IndexOf('}', i + 3);
							if (end > i + 3)
							{
								textBox_sc_proch.Text = hatchStr.Substring(i + 3, end - i - 3);
							}
						}
					}
					catch {}
				}
					//-------------------------------------------------------
				if ((c1FlexGrid1.Row == 15)||(c1FlexGrid1.Row == 40))
				{
					// Rows 15 and 40 have the three-item list Твердая, Пластичная, Текучая. Ts
					// maps to Пластичная, and K3 to K5 also map to index 1; for example TsK4 ends
					// at index 1 from both tests.
					if (hatchStr.IndexOf("Ts",0) != -1) 
					{
						comboBox1.SelectedIndex = 1;
					}
					else if (hatchStr.IndexOf("Hs",0) != -1) 
					{
						comboBox1.SelectedIndex = 0;
					}
					else if (hatchStr.IndexOf("Ff",0) != -1) 
					{
						comboBox1.SelectedIndex = 2;
					}
					
					// The K chain runs after Ts, Hs and Ff and overrides them. Codes from
					// getHatchString always pair one of each, so the K digit decides.
					if (hatchStr.IndexOf("K1",0) != -1) 
					{
						comboBox1.SelectedIndex = 0;
					}
					else if (hatchStr.IndexOf("K2",0) != -1) 
					{
						comboBox1.SelectedIndex = 0;
					}
					else if (hatchStr.IndexOf("K3",0) != -1) 
					{
						comboBox1.SelectedIndex = 1;
					}
					else if (hatchStr.IndexOf("K4",0) != -1) 
					{
						comboBox1.SelectedIndex = 1;
					}
					else if (hatchStr.IndexOf("K5",0) != -1) 
					{
						comboBox1.SelectedIndex = 1;
					}
					else if (hatchStr.IndexOf("K6",0) != -1) 
					{
						comboBox1.SelectedIndex = 2;
					}
					else if (hatchStr.IndexOf("K7",0) != -1) 
					{
						comboBox1.SelectedIndex = 2;
					}
				}
				else
				{
					// Seven-item list: K1 to K7 map directly to indexes 0 to 6. For example FfK6
					// sets 6 from Ff and then 5 from K6.
					if (hatchStr.IndexOf("Ts",0) != -1) 
					{
						comboBox1.SelectedIndex = 3;
					}
					else if (hatchStr.IndexOf("Hs",0) != -1) 
					{
						comboBox1.SelectedIndex = 0;
					}
					else if (hatchStr.IndexOf("Ff",0) != -1) 
					{
						comboBox1.SelectedIndex = 6;
					}
					
					if (hatchStr.IndexOf("K1",0) != -1) 
					{
						comboBox1.SelectedIndex = 0;
					}
					else if (hatchStr.IndexOf("K2",0) != -1) 
					{
						comboBox1.SelectedIndex = 1;
					}
					else if (hatchStr.IndexOf("K3",0) != -1) 
					{
						comboBox1.SelectedIndex = 2;
					}
					else if (hatchStr.IndexOf("K4",0) != -1) 
					{
						comboBox1.SelectedIndex = 3;
					}
					else if (hatchStr.IndexOf("K5",0) != -1) 
					{
						comboBox1.SelectedIndex = 4;
					}
					else if (hatchStr.IndexOf("K6",0) != -1) 
					{
						comboBox1.SelectedIndex = 5;
					}
					else if (hatchStr.IndexOf("K7",0) != -1) 
					{
						comboBox1.SelectedIndex = 6;
					}
				}
				// Only the sand row keeps moisture in comboBox2. Every other row that shows
				// moisture keeps it in comboBox1.
				if (c1FlexGrid1.Row == 23)
				{
					if (hatchStr.IndexOf("V1",0) != -1) 
					{
						comboBox2.SelectedIndex = 0;
					}
					else if (hatchStr.IndexOf("V2",0) != -1) 
					{
						comboBox2.SelectedIndex = 1;
					}
					else if (hatchStr.IndexOf("V3",0) != -1) 
					{
						comboBox2.SelectedIndex = 2;
					}
				}
				else
				{
					if (hatchStr.IndexOf("V1",0) != -1) 
					{
						comboBox1.SelectedIndex = 0;
					}
					else if (hatchStr.IndexOf("V2",0) != -1) 
					{
						comboBox1.SelectedIndex = 1;
					}
					else if (hatchStr.IndexOf("V3",0) != -1) 
					{
						comboBox1.SelectedIndex = 2;
					}
				}
				//-------------------------------------------------------
				if ((i = hatchStr.IndexOf("Sn",0)) != -1)
				{
					// Ticking checkBox2 runs its CheckedChanged handler, which enables comboBox2.
					// The brace after Sn holds the interlayer scale; for example Sn{3} sets it to
					// 3.
					checkBox2.Checked = true;
					comboBox2.SelectedIndex = 0;
					try
					{
						if (hatchStr.Substring(i + 2, 1) == "{")
						{
							int end = hatchStr.IndexOf('}', i + 3);
							if (end > i + 3)
							{
								textBox_sc_prs.Text = hatchStr.Substring(i + 3, end - i - 3);
							}
						}
					}
					catch {}
				}
				else if ((i = hatchStr.IndexOf("Cs",0)) != -1)
				{
					checkBox2.Checked = true;
					comboBox2.SelectedIndex = 1;
					try
					{
						if (hatchStr.Substring(i + 2, 1) == "{")
						{
							int end = hatchStr.IndexOf('}', i + 3);
							if (end > i + 3)
							{
								textBox_sc_prs.Text = hatchStr.Substring(i + 3, end - i - 3);
							}
						}
					}
					catch {}
				}
				
				//-------------------------------------------------------
				if ((i = hatchStr.IndexOf("Sl",0)) != -1)
				{
					// Sl and Pt tick checkBox3 and select Ил or Торф. The braced admixture scale
					// follows the code.
					checkBox3.Checked = true;
					comboBox3.SelectedIndex = 0;
					try
					{
						if (hatchStr.Substring(i + 2, 1) == "{")
						{
							int end = hatchStr.IndexOf('}', i + 3);
							if (end > i + 3)
							{
								textBox_sc_prm.Text = hatchStr.Substring(i + 3, end - i - 3);
							}
						}
					}
					catch {}
				}
				else if ((i = hatchStr.IndexOf("Pt",0)) != -1)
				{
					checkBox3.Checked = true;
					comboBox3.SelectedIndex = 1;
					try
					{
						if (hatchStr.Substring(i + 2, 1) == "{")
						{
							int end = hatchStr.IndexOf('}', i + 3);
							if (end > i + 3)
							{
								textBox_sc_prm.Text = hatchStr.Substring(i + 3, end - i - 3);
							}
						}
					}
					catch {}
				}
				
				//-------------------------------------------------------
				if ((i = hatchStr.IndexOf("Rb",0)) != -1)
				{
					// Each inclusion code ticks checkBox4, picks an item in comboBox4 and reads
					// the braced inclusion scale that follows it.
					checkBox4.Checked = true;
					comboBox4.SelectedIndex = 0;
					try
					{
						if (hatchStr.Substring(i + 2, 1) == "{")
						{
							int end = hatchStr.IndexOf('}', i + 3);
							if (end > i + 3)
							{
								textBox_sc_vkl.Text = hatchStr.Substring(i + 3, end - i - 3);
							}
						}
					}
					catch {}
				}
				else if ((i = hatchStr.IndexOf("Gr",0)) != -1)
				{
					checkBox4.Checked = true;
					comboBox4.SelectedIndex = 1;
					try
					{
						if (hatchStr.Substring(i + 2, 1) == "{")
						{
							int end = hatchStr.IndexOf('}', i + 3);
							if (end > i + 3)
							{
								textBox_sc_vkl.Text = hatchStr.Substring(i + 3, end - i - 3);
							}
						}
					}
					catch {}
				}
				else if ((i = hatchStr.IndexOf("Pb",0)) != -1)
				{
					checkBox4.Checked = true;
					comboBox4.SelectedIndex = 2;
					try
					{
						if (hatchStr.Substring(i + 2, 1) == "{")
						{
							int end = hatchStr.IndexOf('}', i + 3);
							if (end > i + 3)
							{
								textBox_sc_vkl.Text = hatchStr.Substring(i + 3, end - i - 3);
							}
						}
					}
					catch {}
				}
				else if ((i = hatchStr.IndexOf("Gs",0)) != -1)
				{
					checkBox4.Checked = true;
					comboBox4.SelectedIndex = 3;
					try
					{
						if (hatchStr.Substring(i + 2, 1) == "{")
						{
							int end = hatchStr.IndexOf('}', i + 3);
							if (end > i + 3)
							{
								textBox_sc_vkl.Text = hatchStr.Substring(i + 3, end - i - 3);
							}
						}
					}
					catch {}
				}
				else if ((i = hatchStr.IndexOf("Db",0)) != -1)
				{
					checkBox4.Checked = true;
					comboBox4.SelectedIndex = 4;
					try
					{
						if (hatchStr.Substring(i + 2, 1) == "{")
						{
							int end = hatchStr.IndexOf('}', i + 3);
							if (end > i + 3)
							{
								textBox_sc_vkl.Text = hatchStr.Substring(i + 3, end - i - 3);
							}
						}
					}
					catch {}
				}
				else if ((i = hatchStr.IndexOf("Dt",0)) != -1)
				{
					checkBox4.Checked = true;
					comboBox4.SelectedIndex = 5;
					try
					{
						if (hatchStr.Substring(i + 2, 1) == "{")
						{
							int end = hatchStr.IndexOf('}', i + 3);
							if (end > i + 3)
							{
								textBox_sc_vkl.Text = hatchStr.Substring(i + 3, end - i - 3);
							}
						}
					}
					catch {}
				}
					//-------------------------------------------------------
				if (hatchStr.IndexOf("L25",0) != -1)
				{
					// L25 and L50 are tested before L15. Each selects one of the three shares in
					// comboBox5.
					comboBox5.SelectedIndex = 1;
				}
				else if (hatchStr.IndexOf("L50",0) != -1)
				{
					comboBox5.SelectedIndex = 2;
				}
				else if (hatchStr.IndexOf("L15",0) != -1)
				{
					comboBox5.SelectedIndex = 0;
				}
				//-------------------------------------------------------
				if (hatchStr.IndexOf("Lp",0) != -1)
				{
					// The grain-size codes select the sand list item in its list order: Мелкий и
					// пылеватый, Средний, Крупный, Гравелистый.
					comboBox1.SelectedIndex = 0;
				}
				else if (hatchStr.IndexOf("Av",0) != -1)
				{
					comboBox1.SelectedIndex = 1;
				}
				else if (hatchStr.IndexOf("Gt",0) != -1)
				{
					comboBox1.SelectedIndex = 2;
				}
				else if (hatchStr.IndexOf("Gv",0) != -1)
				{
					comboBox1.SelectedIndex = 3;
				}
				//-------------------------------------------------------
				checkBox5.Checked = false;
				// checkBox5 is cleared just before this test, so a tick left from an earlier code
				// does not survive.
				if (hatchStr.IndexOf("Mz",0) != -1)
				{
					checkBox5.Checked = true;
				}
			}

			// From here on setScales works again, so later user changes reset the scales to
			// defaults.
			isLoaded = false;
			// The scale boxes are enabled from the final control state. The preview is drawn from
			// the trimmed incoming code, not from a code rebuilt from the controls.
			enableScaleControls(comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
			drawHatch(hatchStr);
		}

		/// <summary>
		/// Encodes the current choices as the soil name followed by the braced main scale and the
		/// property codes. Only visible controls contribute, except the frozen-soil flag. Every
		/// braced value is the box value multiplied by the general scale.
		/// </summary>
		private String getHatchString(String grunt, string combo1, bool check2, string combo2, bool check3, string combo3, 
			bool check4, string combo4, string combo5, bool check5)
		{
			double ot, osn, prs, prm, vkl, proch;
			// Any scale box that does not parse makes the whole result an empty string. drawHatch
			// treats that as no pattern, and btnOK stores it as it is.
			try
			{
				ot = Convert.ToDouble(textBox_sc_ob.Text);
				osn = Convert.ToDouble(textBox_sc_osn.Text);
				proch = Convert.ToDouble(textBox_sc_proch.Text);
				prs = Convert.ToDouble(textBox_sc_prs.Text);
				prm = Convert.ToDouble(textBox_sc_prm.Text);
				vkl = Convert.ToDouble(textBox_sc_vkl.Text);
			}
			catch {return "";}
			string newhatchStr = grunt;
			// Example: a general scale of 2 and a main scale of 20 give {40}. On reload
			// selectItems puts 40 in the main box and setScales resets the general scale to 1, so
			// the product is kept.
			newhatchStr += "{" + Convert.ToString(osn*ot) + "}";
			
			// Hidden lists contribute nothing. On rows 21, 26, 27 and 36 the code is just the name
			// and the main scale.
			if (comboBox1.Visible)
			{
				if (combo1 == "Прочный")
				{
					// Strength grades become St, As or Ls plus E1 to E6. The four lower grades
					// also get a braced strength scale; for example Малопрочный with scales 1 and
					// 20 gives AsE4{20}.
					newhatchStr += "StE2";
				}
				else if (combo1 == "Средней прочности")
				{
					newhatchStr += "AsE3";
					newhatchStr += "{" + Convert.ToString(proch*ot) + "}";
				}
				else if (combo1 == "Малопрочный")
				{
					newhatchStr += "AsE4";
					newhatchStr += "{" + Convert.ToString(proch*ot) + "}";
				}
				else if (combo1 == "Очень прочный")
				{
					newhatchStr += "StE1";
				}
				else if (combo1 == "Пониженной прочности")
				{
					newhatchStr += "AsE5";
					newhatchStr += "{" + Convert.ToString(proch*ot) + "}";
				}
				else if (combo1 == "Низкой прочности")
				{
					newhatchStr += "LsE6";
					newhatchStr += "{" + Convert.ToString(proch*ot) + "}";
				}
				else if (combo1=="Маловлажный")
				{
					newhatchStr += "V1";
				}
				else if (combo1 == "Влажный")
				{
					newhatchStr += "V2";
				}
				else if (combo1 == "Насыщенный водой")
				{
					newhatchStr += "V3";
				}
				else if (combo1 == "Твердая")
				{
					// Consistency grades become Hs, Ts or Ff plus K1 to K7, numbered from Твердая
					// to Текучая.
					newhatchStr += "HsK1";
				}
				else if (combo1 == "Полутвердая")
				{
					newhatchStr += "HsK2";
				}
				else if (combo1 == "Тугопластичная")
				{
					newhatchStr += "TsK3";
				}
				else if (combo1 == "Пластичная")
				{
					newhatchStr += "TsK4";
				}
				else if (combo1 == "Мягкопластичная")
				{
					newhatchStr += "TsK5";
				}
				else if (combo1 == "Текучепластичная")
				{
					newhatchStr += "FfK6";
				}
				else if (combo1 == "Текучая")
				{
					newhatchStr += "FfK7";
				}
				else if (combo1 == "Мелкий и пылеватый")
				{
					// Grain size for sand becomes Lp, Av, Gt or Gv. No brace is added; the sand
					// main scale already follows from this choice through setScales.
					newhatchStr += "Lp";
				}
				else if (combo1 == "Средний")
				{
					newhatchStr += "Av";
				}
				else if (combo1 == "Крупный")
				{
					newhatchStr += "Gt";
				}
				else if (combo1 == "Гравелистый")
				{
					newhatchStr += "Gv";
				}
			}
			// Only the sand row's moisture items match here. On clayey rows comboBox2 holds Песок
			// or Супесь, so nothing is added and the interlayer block below handles it.
			if (comboBox2.Visible)
			{
				if (combo2=="Маловлажный")
				{
					newhatchStr += "V1";
				}
				else if (combo2 == "Влажный")
				{
					newhatchStr += "V2";
				}
				else if (combo2 == "Насыщенный водой")
				{
					newhatchStr += "V3";
				}
			}
			// The braced interlayer scale is appended whenever the box is ticked, even if the list
			// text matched neither kind.
			if ((checkBox2.Visible)&&(check2))
			{
				if (combo2=="Песок")
				{
					newhatchStr += "Sn";
				}
				else if (combo2 == "Супесь")
				{
					newhatchStr += "Cs";
				}
				newhatchStr += "{" + Convert.ToString(prs*ot) + "}";
			}
			// Admixture code and its braced scale, for clayey and sand rows only, since checkBox3
			// is hidden elsewhere.
			if ((checkBox3.Visible)&&(check3))
			{
				if (combo3 == "Ил")
				{
					newhatchStr += "Sl";
				}
				else if (combo3 == "Торф")
				{
					newhatchStr += "Pt";
				}
				newhatchStr += "{" + Convert.ToString(prm*ot) + "}";
			}
			// The share code is written only inside this block, so an unticked inclusion box also
			// leaves out L15, L25 and L50.
			if ((checkBox4.Visible)&&(check4))
			{
				if (combo4 == "Валуны")
				{
					newhatchStr += "Rb";
					newhatchStr += "{" + Convert.ToString(vkl*ot) + "}";
				}
				else if (combo4 == "Гравий")
				{
					newhatchStr += "Gr";
					newhatchStr += "{" + Convert.ToString(vkl*ot) + "}";
				}
				else if (combo4 == "Галька")
				{
					newhatchStr += "Pb";
					newhatchStr += "{" + Convert.ToString(vkl*ot) + "}";
				}
				else if (combo4 == "Дресва")
				{
					newhatchStr += "Gs";
					newhatchStr += "{" + Convert.ToString(vkl*ot) + "}";
				}
				else if (combo4 == "Обломки")
				{
					newhatchStr += "Db";
					newhatchStr += "{" + Convert.ToString(vkl*ot) + "}";
				}
				else if (combo4 == "Щебень")
				{
					newhatchStr += "Dt";
					newhatchStr += "{" + Convert.ToString(vkl*ot) + "}";
				}
				if (combo5 == "15 - 25")
				{
					newhatchStr += "L25";
				}
				else if (combo5 == "25 - 50")
				{
					newhatchStr += "L50";
				}
				else if (combo5 == " 5 - 15")
				{
					newhatchStr += "L15";
				}
			}
			// The frozen-soil flag is not tied to any row and is appended last.
			if (check5)
			{
				newhatchStr += "Mz";
			}
			return newhatchStr;
		}

		/// <summary>
		/// Enables each scale box only when its layer is present in the code getHatchString builds
		/// from the same controls. Disabled boxes keep their text.
		/// </summary>
		private void enableScaleControls(string combo1, bool check2, string combo2, bool check3, string combo3, 
			bool check4, string combo4, string combo5, bool check5)
		{
			if (comboBox1.Visible)
			{
				// These are exactly the four grades that get a braced strength scale and a
				// strength overlay in drawHatch.
				if (combo1 == "Средней прочности" || combo1 == "Малопрочный" || combo1 == "Пониженной прочности" || combo1 == "Низкой прочности")
				{
					label_sc_proch.Enabled = true;
					textBox_sc_proch.Enabled = true;
				}
				else
				{
					label_sc_proch.Enabled = false;
					textBox_sc_proch.Enabled = false;
				}
			}
			else
			{
				label_sc_proch.Enabled = false;
				textBox_sc_proch.Enabled = false;
			}
			// The interlayer scale counts only when its checkbox is both visible and ticked, the
			// same test getHatchString uses.
			if ((checkBox2.Visible)&&(check2))
			{
				label_sc_prs.Enabled = true;
				textBox_sc_prs.Enabled = true;
			}
			else
			{
				label_sc_prs.Enabled = false;
				textBox_sc_prs.Enabled = false;
			}
			if ((checkBox3.Visible)&&(check3))
			{
				label_sc_prm.Enabled = true;
				textBox_sc_prm.Enabled = true;
			}
			else
			{
				label_sc_prm.Enabled = false;
				textBox_sc_prm.Enabled = false;
			}
			if ((checkBox4.Visible)&&(check4))
			{
				label_sc_vkl.Enabled = true;
				textBox_sc_vkl.Enabled = true;
			}
			else
			{
				label_sc_vkl.Enabled = false;
				textBox_sc_vkl.Enabled = false;
			}
		}

		/// <summary>
		/// Runs both on user clicks and when code sets Checked, for example in selectItems and in
		/// the selection handler. During selectItems setScales skips, so the parsed scales survive.
		/// </summary>
		private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkBox2.Checked)
			{
				comboBox2.Enabled = true;
			}
			else
			{
				comboBox2.Enabled = false;
			}

			// Same refresh chain as the list handlers: build the code, reset scales, enable boxes,
			// redraw.
			String newhatchStr = getHatchString(Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row,0)), comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
			setScales(newhatchStr);
			enableScaleControls(comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
			drawHatch(newhatchStr);
		}

		private void checkBox3_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkBox3.Checked)
			{
				comboBox3.Enabled = true;
			}
			else
			{
				comboBox3.Enabled = false;
			}

			String newhatchStr = getHatchString(Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row,0)), comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
			setScales(newhatchStr);
			enableScaleControls(comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
			drawHatch(newhatchStr);
		}

		/// <summary>
		/// One checkbox governs both the inclusion kind and its share, matching getHatchString,
		/// which writes them only together.
		/// </summary>
		private void checkBox4_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkBox4.Checked)
			{
				comboBox4.Enabled = true;
				comboBox5.Enabled = true;
			}
			else
			{
				comboBox4.Enabled = false;
				comboBox5.Enabled = false;
			}

			String newhatchStr = getHatchString(Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row,0)), comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
			setScales(newhatchStr);
			enableScaleControls(comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
			drawHatch(newhatchStr);
		}

		/// <summary>
		/// Builds the final code and writes it and the related fields to whichever caller is set.
		/// When the element number exists in the РГЭ table, it asks whether to apply the change to
		/// every record with that number, then closes the dialog.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Built from the current controls, not from the code passed in. If a scale box does
			// not parse, the stored value is an empty string.
			hatchStr = getHatchString(Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row,0)), comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);

			if (parent != null)
			{
				parent.Enabled = true;
				parent.Activate();
				// Column 10 of the caller's current row receives the code before anything that can
				// fail, so it is written even if the later steps throw.
				parent.c1FlexGrid1.SetData(parent.c1FlexGrid1.Row,10,hatchStr);
				// The chosen group name fills the short-name column only when it is blank, so a
				// name already typed is kept.
				if (Convert.ToString(parent.c1FlexGrid1.GetData(parent.c1FlexGrid1.Row,2))=="" && krName!="")
				{
					parent.c1FlexGrid1.SetData(parent.c1FlexGrid1.Row,2,krName);
				}
				
				// Any exception in the propagation below is swallowed, and the dialog still
				// closes.
				try
				{
					// The element number is read from column 3 of the caller's current row and
					// compared as a string with the Номер в ИГР field.
					string number = Convert.ToString(parent.c1FlexGrid1.GetData(parent.c1FlexGrid1.Row,3));
					bool found = false;
					for (int i=0;i<parent.parent.tmpHoleDataSet.Tables["РГЭ"].Rows.Count;i++)
					{
						if (Convert.ToString(parent.parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Номер в ИГР"])==number)
						{
							found = true;
							break;
						}
					}
					if (found)
					{
						// If the user answers No, only columns 10 and 2 written above change; the
						// table and columns 5 to 7 stay as they were.
						if (MessageBox.Show("Подтвердите изменение грунта\nво всех скважинах с данным РГЭ", "Предупреждение при изменении данных", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
						{
							for (int i=0;i<parent.parent.tmpHoleDataSet.Tables["РГЭ"].Rows.Count;i++)
							{
								if (Convert.ToString(parent.parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Номер в ИГР"])==number)
								{
									// For sand the moisture chosen in comboBox2 is stored as the
									// Консистенция value.
									if (hatchStr.Length>=5 && hatchStr.Substring(0,5)=="Песок")
									{
										parent.parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Консистенция"]=comboBox2.Text;
									}									
									else if (comboBox1.Text=="Твердая" || comboBox1.Text=="Полутвердая" ||
										comboBox1.Text=="Тугопластичная" || comboBox1.Text=="Пластичная" ||
										comboBox1.Text=="Мягкопластичная" || comboBox1.Text=="Текучепластичная" ||
										comboBox1.Text=="Текучая" || comboBox1.Text=="Маловлажный" ||
										comboBox1.Text=="Влажный" || comboBox1.Text=="Насыщенный водой")
									{
										// Only consistency or moisture words are stored. Strength
										// and grain-size choices leave the field unchanged in the
										// table.
										parent.parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Консистенция"]=comboBox1.Text;
									}
									parent.parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Строительная группа"]=text_sgg.Text;
									parent.parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Полное описание грунта"]=text_sggname.Text;
									// Every matching record gets the same code, so all holes
									// sharing this element number show the same pattern.
									parent.parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Условное обозначение штриховки"]=hatchStr;
								}
							}
							// перерисовывать всю сетку
							int curRow = parent.parent.c1FlexGrid2.Row;
							// Removes every data row but keeps header row 0. The grid is then
							// refilled from the updated table.
							parent.parent.c1FlexGrid2.Rows.RemoveRange(1,parent.parent.c1FlexGrid2.Rows.Count-1);
							int curIndex = 0;
							for (int i=0;i<parent.parent.tmpHoleDataSet.Tables["РГЭ"].Rows.Count;i++)
							{
								// Only records of the hole currently shown (holeObozn) are listed,
								// numbered from 1 in column 0.
								if (Convert.ToString(parent.parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["ОбознCкважины"]).Equals(parent.parent.holeObozn))
								{
									parent.parent.c1FlexGrid2.Rows.Add();
									// A height of -1 puts the new row back at the grid's default
									// height before it is auto-sized below.
									parent.parent.c1FlexGrid2.Rows[curIndex+1].Height=-1;
									parent.parent.c1FlexGrid2.SetData(curIndex+1,0,curIndex+1);
									parent.parent.c1FlexGrid2.SetData(curIndex+1,2,parent.parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Краткое наименование грунта"]);
									parent.parent.c1FlexGrid2.SetData(curIndex+1,3,parent.parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Номер в ИГР"]);
									parent.parent.c1FlexGrid2.SetData(curIndex+1,4,parent.parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Геологический индекс"]);
									parent.parent.c1FlexGrid2.SetData(curIndex+1,5,parent.parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Глубина от"]);
									parent.parent.c1FlexGrid2.SetData(curIndex+1,6,parent.parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Глубина до"]);
									parent.parent.c1FlexGrid2.SetData(curIndex+1,7,parent.parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Мощность"]);
									parent.parent.c1FlexGrid2.SetData(curIndex+1,8,parent.parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Отметка подошвы"]);
									parent.parent.c1FlexGrid2.SetData(curIndex+1,9,parent.parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Консистенция"]);
									parent.parent.c1FlexGrid2.SetData(curIndex+1,10,parent.parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Строительная группа"]);
									parent.parent.c1FlexGrid2.SetData(curIndex+1,11,parent.parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Полное описание грунта"]);
									parent.parent.c1FlexGrid2.SetData(curIndex+1,12,parent.parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Признак необходимости мягкой подсыпки"]);
									parent.parent.c1FlexGrid2.SetData(curIndex+1,13,parent.parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Примечание"]);
									parent.parent.c1FlexGrid2.SetData(curIndex+1,14,parent.parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Условное обозначение штриховки"]);
									parent.parent.c1FlexGrid2.SetData(curIndex+1,15,parent.parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Сопротивление"]);

									curIndex++;
								}
							}				
							// Fits row heights to the full description in column 11, with 4 pixels
							// of extra space.
							parent.parent.c1FlexGrid2.AutoSizeRows(1,11,parent.parent.c1FlexGrid2.Rows.Count-1,11,4,AutoSizeFlags.None);
							
							// restore selection
							parent.parent.c1FlexGrid2.Row = curRow;
							
							// изменяем разрез
							parent.c1FlexGrid1.SetData(parent.c1FlexGrid1.Row,5," ");
							// Column 5 was blanked first, so a rock or any row without a
							// consistency or moisture value ends with a single space there.
							if (comboBox1.Visible)
							{
								if (hatchStr.Length>=5 && hatchStr.Substring(0,5)=="Песок")
								{
									parent.c1FlexGrid1.SetData(parent.c1FlexGrid1.Row,5,comboBox2.Text);
								}									
								else if (comboBox1.Text=="Твердая" || comboBox1.Text=="Полутвердая" ||
									comboBox1.Text=="Тугопластичная" || comboBox1.Text=="Пластичная" ||
									comboBox1.Text=="Мягкопластичная" || comboBox1.Text=="Текучепластичная" ||
									comboBox1.Text=="Текучая" || comboBox1.Text=="Маловлажный" ||
									comboBox1.Text=="Влажный" || comboBox1.Text=="Насыщенный водой")
								{
									parent.c1FlexGrid1.SetData(parent.c1FlexGrid1.Row,5,comboBox1.Text);
								}
							}
							// Group code and description go to columns 6 and 7 of the caller's
							// current row.
							parent.c1FlexGrid1.SetData(parent.c1FlexGrid1.Row,6,text_sgg.Text);
							parent.c1FlexGrid1.SetData(parent.c1FlexGrid1.Row,7,text_sggname.Text);
						}
					}
					else
					{
						// изменяем разрез
						parent.c1FlexGrid1.SetData(parent.c1FlexGrid1.Row,5," ");
						if (comboBox1.Visible)
						{
							if (hatchStr.Length>=5 && hatchStr.Substring(0,5)=="Песок")
							{
								parent.c1FlexGrid1.SetData(parent.c1FlexGrid1.Row,5,comboBox2.Text);
							}									
							else if (comboBox1.Text=="Твердая" || comboBox1.Text=="Полутвердая" ||
								comboBox1.Text=="Тугопластичная" || comboBox1.Text=="Пластичная" ||
								comboBox1.Text=="Мягкопластичная" || comboBox1.Text=="Текучепластичная" ||
								comboBox1.Text=="Текучая" || comboBox1.Text=="Маловлажный" ||
								comboBox1.Text=="Влажный" || comboBox1.Text=="Насыщенный водой")
							{
								parent.c1FlexGrid1.SetData(parent.c1FlexGrid1.Row,5,comboBox1.Text);
							}
						}
						parent.c1FlexGrid1.SetData(parent.c1FlexGrid1.Row,6,text_sgg.Text);
						parent.c1FlexGrid1.SetData(parent.c1FlexGrid1.Row,7,text_sggname.Text);
					}

					// When the edited row is the last one and is not empty, a new blank row is
					// added so that the caller always ends with a free row.
					if ((parent.c1FlexGrid1.Row == parent.c1FlexGrid1.Rows.Count-1)&&(!parent.rowIsEmpty(parent.c1FlexGrid1.Row)))
					{
						parent.c1FlexGrid1.Rows.Add();
						int lastRow = parent.c1FlexGrid1.Rows.Count-1;
						parent.c1FlexGrid1.Rows[lastRow].Height=-1;
					}
					// Called after any added row so that the caller's row numbers stay continuous.
					parent.renumberRows();	
				} catch {}
			}
			// Same sequence for the second kind of caller, using its holeDataSet. No second grid
			// is rebuilt.
			if (parent2 != null)
			{
				parent2.Enabled = true;
				parent2.Activate();
				parent2.c1FlexGrid1.SetData(parent2.c1FlexGrid1.Row,10,hatchStr);
				if (Convert.ToString(parent2.c1FlexGrid1.GetData(parent2.c1FlexGrid1.Row,2))=="" && krName!="")
				{
					parent2.c1FlexGrid1.SetData(parent2.c1FlexGrid1.Row,2,krName);
				}
				
				try
				{
					string number = Convert.ToString(parent2.c1FlexGrid1.GetData(parent2.c1FlexGrid1.Row,3));
					bool found = false;
					for (int i=0;i<parent2.holeDataSet.Tables["РГЭ"].Rows.Count;i++)
					{
						if (Convert.ToString(parent2.holeDataSet.Tables["РГЭ"].Rows[i]["Номер в ИГР"])==number)
						{
							found = true;
							break;
						}
					}
					if (found)
					{
						if (MessageBox.Show("Подтвердите изменение грунта\nво всех скважинах с данным РГЭ", "Предупреждение при изменении данных", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
						{
							for (int i=0;i<parent2.holeDataSet.Tables["РГЭ"].Rows.Count;i++)
							{
								if (Convert.ToString(parent2.holeDataSet.Tables["РГЭ"].Rows[i]["Номер в ИГР"])==number)
								{
									if (hatchStr.Length>=5 && hatchStr.Substring(0,5)=="Песок")
									{
										parent2.holeDataSet.Tables["РГЭ"].Rows[i]["Консистенция"]=comboBox2.Text;
									}									
									else if (comboBox1.Text=="Твердая" || comboBox1.Text=="Полутвердая" ||
										comboBox1.Text=="Тугопластичная" || comboBox1.Text=="Пластичная" ||
										comboBox1.Text=="Мягкопластичная" || comboBox1.Text=="Текучепластичная" ||
										comboBox1.Text=="Текучая" || comboBox1.Text=="Маловлажный" ||
										comboBox1.Text=="Влажный" || comboBox1.Text=="Насыщенный водой")
									{
										parent2.holeDataSet.Tables["РГЭ"].Rows[i]["Консистенция"]=comboBox1.Text;
									}
									parent2.holeDataSet.Tables["РГЭ"].Rows[i]["Строительная группа"]=text_sgg.Text;
									parent2.holeDataSet.Tables["РГЭ"].Rows[i]["Полное описание грунта"]=text_sggname.Text;
									parent2.holeDataSet.Tables["РГЭ"].Rows[i]["Условное обозначение штриховки"]=hatchStr;
								}
							}
							
							// изменяем разрез
							parent2.c1FlexGrid1.SetData(parent2.c1FlexGrid1.Row,5," ");
							if (comboBox1.Visible)
							{
								if (hatchStr.Length>=5 && hatchStr.Substring(0,5)=="Песок")
								{
									parent2.c1FlexGrid1.SetData(parent2.c1FlexGrid1.Row,5,comboBox2.Text);
								}									
								else if (comboBox1.Text=="Твердая" || comboBox1.Text=="Полутвердая" ||
									comboBox1.Text=="Тугопластичная" || comboBox1.Text=="Пластичная" ||
									comboBox1.Text=="Мягкопластичная" || comboBox1.Text=="Текучепластичная" ||
									comboBox1.Text=="Текучая" || comboBox1.Text=="Маловлажный" ||
									comboBox1.Text=="Влажный" || comboBox1.Text=="Насыщенный водой")
								{
									parent2.c1FlexGrid1.SetData(parent2.c1FlexGrid1.Row,5,comboBox1.Text);
								}
							}
							parent2.c1FlexGrid1.SetData(parent2.c1FlexGrid1.Row,6,text_sgg.Text);
							parent2.c1FlexGrid1.SetData(parent2.c1FlexGrid1.Row,7,text_sggname.Text);
						}
					}
					else
					{
						// изменяем разрез
						parent2.c1FlexGrid1.SetData(parent2.c1FlexGrid1.Row,5," ");
						if (comboBox1.Visible)
						{
							if (hatchStr.Length>=5 && hatchStr.Substring(0,5)=="Песок")
							{
								parent2.c1FlexGrid1.SetData(parent2.c1FlexGrid1.Row,5,comboBox2.Text);
							}									
							else if (comboBox1.Text=="Твердая" || comboBox1.Text=="Полутвердая" ||
								comboBox1.Text=="Тугопластичная" || comboBox1.Text=="Пластичная" ||
								comboBox1.Text=="Мягкопластичная" || comboBox1.Text=="Текучепластичная" ||
								comboBox1.Text=="Текучая" || comboBox1.Text=="Маловлажный" ||
								comboBox1.Text=="Влажный" || comboBox1.Text=="Насыщенный водой")
							{
								parent2.c1FlexGrid1.SetData(parent2.c1FlexGrid1.Row,5,comboBox1.Text);
							}
						}
						parent2.c1FlexGrid1.SetData(parent2.c1FlexGrid1.Row,6,text_sgg.Text);
						parent2.c1FlexGrid1.SetData(parent2.c1FlexGrid1.Row,7,text_sggname.Text);
					}

					if ((parent2.c1FlexGrid1.Row == parent2.c1FlexGrid1.Rows.Count-1)&&(!parent2.rowIsEmpty(parent2.c1FlexGrid1.Row)))
					{
						parent2.c1FlexGrid1.Rows.Add();
						int lastRow = parent2.c1FlexGrid1.Rows.Count-1;
						parent2.c1FlexGrid1.Rows[lastRow].Height=-1;
					}
					parent2.renumberRows();	
				} catch {}
			}
			// Closing runs RGE_Closing, which re-enables the caller again; that is harmless after
			// the steps above.
			Close();
		}

		/// <summary>
		/// Leaves hatchStr as it was passed in and only hands control back to the caller.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			if (parent != null)
			{
				parent.Enabled = true;
				parent.Activate();
			}
			if (parent2 != null)
			{
				parent2.Enabled = true;
				parent2.Activate();
			}
			Close();
		}

		/// <summary>
		/// Turns a code into hatchList: one base pattern picked by the name prefix, then overlays
		/// for strength, admixtures, interlayers and inclusions. It then repaints the panel. Scales
		/// come from the text boxes, not from the braces in the code.
		/// </summary>
		private void drawHatch(string hatchStr)
		{
			string hat = "";
			double sc = 1;
			// An empty code keeps the old hatchList but sets isHatch to false, so hatch_Paint only
			// clears the panel.
			if (hatchStr == "")
			{
				isHatch = false;
			}
			else
			{
				// The list is rebuilt from scratch each time, so layers from the previous
				// selection do not remain.
				hatchList.Clear();
				// state records whether the current group chose a pattern, so a layer is added
				// only when one of its tests matched.
				bool state = false;
				//основная штриховка
				if (hatchStr.Length >= 9 && hatchStr.Substring(0, 9) == "Алевролит")
				{
					hat = "Алевролит";
					// Example: general scale 1 and main scale 20 give a stored scale of 20, and
					// hatch_Paint draws it at 40.
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
					state = true;
				}
				else if (hatchStr.Length >= 8 && hatchStr.Substring(0, 8) == "Ангидрит")
				{
					hat = "Ангидрит";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
					state = true;
				}
				else if (hatchStr.Length >= 8 && hatchStr.Substring(0, 8) == "Аргиллит")
				{
					hat = "Аргиллит";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
					state = true;
				}
				else if (hatchStr.Length >= 4 && hatchStr.Substring(0, 4) == "Гипс")
				{
					hat = "Гипс";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
					state = true;
				}
				else if (hatchStr.Length >= 7 && hatchStr.Substring(0, 7) == "Доломит")
				{
					hat = "Доломит";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
					state = true;
				}
				else if (hatchStr.Length >= 9 && hatchStr.Substring(0, 9) == "Известняк")
				{
					hat = "Известняк";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
					state = true;
				}
				else if (hatchStr.Length >= 3 && hatchStr.Substring(0, 3) == "Мел")
				{
					hat = "Мел";
					// Мел ignores both scale boxes and always uses 40.
					sc = 40;
					state = true;
				}
				else if (hatchStr.Length >= 7 && hatchStr.Substring(0, 7) == "Мергель")
				{
					hat = "Мергель";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
					state = true;
				}
				else if (hatchStr.Length >= 8 && hatchStr.Substring(0, 8) == "Песчаник")
				{
					hat = "Песчаник";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
					state = true;
				}
				else if (hatchStr.Length >= 5 && hatchStr.Substring(0, 5) == "Глина")
				{
					// Ts, Hs and Ff pick a clay pattern, and the K chain below overrides them. A
					// code like TsK3 gives Глина_мягк from both.
					if (hatchStr.IndexOf("Ts", 0) != -1)
					{
						hat = "Глина_мягк";
						sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
						state = true;
					}
					else if (hatchStr.IndexOf("Hs") != -1)
					{
						hat = "Глина_полутв";
						sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
						state = true;
					}
					else if (hatchStr.IndexOf("Ff") != -1)
					{
						hat = "Глина_тек";
						sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
						state = true;
					}
					if (hatchStr.IndexOf("K1", 0) != -1)
					{
						hat = "Глина_полутв";
						sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
						state = true;
					}
					else if (hatchStr.IndexOf("K2") != -1)
					{
						hat = "Глина_полутв";
						sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
						state = true;
					}
					else if (hatchStr.IndexOf("K3") != -1)
					{
						hat = "Глина_мягк";
						sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
						state = true;
					}
					else if (hatchStr.IndexOf("K4") != -1)
					{
						hat = "Глина_мягк";
						sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
						state = true;
					}
					else if (hatchStr.IndexOf("K5") != -1)
					{
						hat = "Глина_мягк";
						sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
						state = true;
					}
					else if (hatchStr.IndexOf("K6") != -1)
					{
						hat = "Глина_тек";
						sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
						state = true;
					}
					else if (hatchStr.IndexOf("K7") != -1)
					{
						hat = "Глина_тек";
						sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
						state = true;
					}
				}
				else if (hatchStr.Length >= 8 && hatchStr.Substring(0, 8) == "Суглинок")
				{
					hat = "Суглинок";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
					state = true;
					// An interlayer of Супесь changes the Суглинок base pattern itself, not an
					// overlay.
					if (hatchStr.IndexOf("Cs") != -1)
					{
						hat = "Суглинок_суп";
					}
				}
				else if (hatchStr.Length >= 6 && hatchStr.Substring(0, 6) == "Супесь")
				{
					hat = "Супесь";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
					state = true;
				}
				else if (hatchStr.Length >= 20 && hatchStr.Substring(0, 20) == "Заторфованные грунты")
				{
					hat = "Торф";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
					state = true;
				}
				else if (hatchStr.Length >= 3 && hatchStr.Substring(0, 3) == "Илы")
				{
					hat = "Ил";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
					state = true;
				}
				else if (hatchStr.Length >= 9 && hatchStr.Substring(0, 9) == "Сапропели")
				{
					hat = "Сапропель";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
					state = true;
				}
				else if (hatchStr.Length >= 5 && hatchStr.Substring(0, 5) == "Торфы")
				{
					hat = "Торф";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
					state = true;
				}
				else if (hatchStr.Length >= 5 && hatchStr.Substring(0, 5) == "Песок")
				{
					// The three finer grain sizes share one pattern and Гравелистый has its own. A
					// sand code without a grain code gets no base layer.
					if (hatchStr.IndexOf("Lp") != -1)
					{
						hat = "Песок_прослои";
						sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
						state = true;
					}
					else if (hatchStr.IndexOf("Av") != -1)
					{
						hat = "Песок_прослои";
						sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
						state = true;
					}
					else if (hatchStr.IndexOf("Gt") != -1)
					{
						hat = "Песок_прослои";
						sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
						state = true;
					}
					else if (hatchStr.IndexOf("Gv") != -1)
					{
						hat = "Песок_гр";
						sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
						state = true;
					}
				}
				else if (hatchStr.Length >= 22 && hatchStr.Substring(0, 22) == "Лесс и лессовидные илы")
				{
					hat = "Лесс";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
					state = true;
				}
				else if (hatchStr.Length >= 18 && hatchStr.Substring(0, 18) == "Лессовидная супесь")
				{
					hat = "Лесс_супесь";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
					state = true;
				}
				else if (hatchStr.Length >= 20 && hatchStr.Substring(0, 20) == "Лессовидный суглинок")
				{
					hat = "Лесс_суглинок";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
					state = true;
				}
				else if (hatchStr.Length >= 6 && hatchStr.Substring(0, 6) == "Валуны")
				{
					hat = "Валуны50";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
					state = true;
				}
				else if (hatchStr.Length >= 6 && hatchStr.Substring(0, 6) == "Галька")
				{
					hat = "Галька50";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
					state = true;
				}
				else if (hatchStr.Length >= 6 && hatchStr.Substring(0, 6) == "Гравий")
				{
					hat = "Гравий50";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
					state = true;
				}
				else if (hatchStr.Length >= 6 && hatchStr.Substring(0, 6) == "Дресва")
				{
					hat = "Дресва50";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
					state = true;
				}
				else if (hatchStr.Length >= 14 && hatchStr.Substring(0, 14) == "Обломки, глыбы")
				{
					hat = "Обломки50";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
					state = true;
				}
				else if (hatchStr.Length >= 8 && hatchStr.Substring(0, 8) == "Насыпной")
				{
					hat = "Насыпной";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
					state = true;
				}
				else if (hatchStr.Length >= 17 && hatchStr.Substring(0, 17) == "Песчаного состава")
				{
					hat = "Тех_песок";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
					state = true;
				}
				else if (hatchStr.Length >= 17 && hatchStr.Substring(0, 17) == "Песчано-гравийный")
				{
					hat = "Тех_песок_гравий";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
					state = true;
				}
				else if (hatchStr.Length >= 20 && hatchStr.Substring(0, 20) == "Суглинистого состава")
				{
					hat = "Тех_суглинок";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
					state = true;
				}
				else if (hatchStr.Length >= 30 && hatchStr.Substring(0, 30) == "Щебень с супесным заполнителем")
				{
					hat = "Щебень_супесь";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
					state = true;
				}
				else if (hatchStr.Length >= 6 && hatchStr.Substring(0, 6) == "Щебень")
				{
					hat = "Щебень50";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_osn.Text);
					state = true;
				}
				// The base layer is added first, so hatch_Paint draws it under every overlay.
				if (state)
				{
					hatchData.name = hat;
					hatchData.scale = sc;
					hatchList.Add(hatchData);
				}
				//дополнительные штриховки
				//--------------------------------------------------------
				state = false;
				//прочность
				if (hatchStr.IndexOf("As") != -1)
				{
					// As and Ls give a first pattern, which the E chain below overrides. E1 and E2
					// match nothing, so the two strongest grades get no overlay.
					hat = "Средней_прочности";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_proch.Text);
					state = true;
				}
				else if (hatchStr.IndexOf("Ls") != -1)
				{
					hat = "Малопрочный";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_proch.Text);
					state = true;
				}
				if (hatchStr.IndexOf("E3") != -1)
				{
					hat = "Средней_прочности";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_proch.Text);
					state = true;
				}
				else if (hatchStr.IndexOf("E4") != -1)
				{
					hat = "Малопрочный";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_proch.Text);
					state = true;
				}
				else if (hatchStr.IndexOf("E5") != -1)
				{
					hat = "Малопрочный";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_proch.Text);
					state = true;
				}
				else if (hatchStr.IndexOf("E6") != -1)
				{
					hat = "Малопрочный";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_proch.Text);
					state = true;
				}
				if (state)
				{
					hatchData.name = hat;
					hatchData.scale = sc;
					hatchList.Add(hatchData);
				}
				//--------------------------------------------------------
				//примеси
				state = false;
				// Ил admixture overlay, drawn at the general scale times the admixture scale.
				if (hatchStr.IndexOf("Sl") != -1)
				{
					hat = "Ил_примеси";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_prm.Text);
					state = true;
				}
				if (state)
				{
					hatchData.name = hat;
					hatchData.scale = sc;
					hatchList.Add(hatchData);
				}
				//--------------------------------------------------------
				//прослои
				state = false;
				// The Песок interlayer overlay uses the interlayer scale. Its default of 3 comes
				// from setScales.
				if (hatchStr.IndexOf("Sn") != -1)
				{
					hat = "Песок_прослои";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_prs.Text);
					state = true;
				}
				if (state)
				{
					hatchData.name = hat;
					hatchData.scale = sc;
					hatchList.Add(hatchData);
				}
				//--------------------------------------------------------
				//примеси
				state = false;
				// Торф admixture overlay, sharing the admixture scale with Ил.
				if (hatchStr.IndexOf("Pt") != -1)
				{
					hat = "Торф_примеси";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_prm.Text);
					state = true;
				}
				if (state)
				{
					hatchData.name = hat;
					hatchData.scale = sc;
					hatchList.Add(hatchData);
				}
				//--------------------------------------------------------
				//дополнительные штриховки для некоторых грунтов
				//--------------------------------------------------------
				state = false;
				if (hatchStr.IndexOf("Sp") != -1)
				{
					hat = "Сапропель";
					sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_prs.Text);
					state = true;
				}
				if (state)
				{
					hatchData.name = hat;
					hatchData.scale = sc;
					hatchList.Add(hatchData);
				}
				//--------------------------------------------------------
				if (hatchStr.Length >= 5 && hatchStr.Substring(0, 5) == "Глина")
				{
					//--------------------------------------------------------
					//супесь в глине
					state = false;
					// Over clay a Супесь interlayer is drawn as a separate overlay at the
					// interlayer scale. Over Суглинок the same code changed the base pattern
					// instead.
					if (hatchStr.IndexOf("Cs") != -1)
					{
						hat = "Супесь";
						sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_prs.Text);
						state = true;
					}
					if (state)
					{
						hatchData.name = hat;
						hatchData.scale = sc;
						hatchList.Add(hatchData);
					}
					//--------------------------------------------------------
				}
				//дополнительные включения
				state = false;
				// Only the first inclusion code found, in the order Rb, Gr, Pb, Gs, Db, Dt,
				// becomes a layer. The share code chooses its 15, 25 or 50 variant, and without a
				// share code no inclusion layer is added.
				if (hatchStr.IndexOf("Rb") != -1)
				{
					if (hatchStr.IndexOf("L25") != -1)
					{
						hat = "Валуны25";
						sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_vkl.Text);
						state = true;
					}
					else if (hatchStr.IndexOf("L50") != -1)
					{
						hat = "Валуны50";
						sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_vkl.Text);
						state = true;
					}
					else if (hatchStr.IndexOf("L15") != -1)
					{
						hat = "Валуны15";
						sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_vkl.Text);
						state = true;
					}
				}
				else if (hatchStr.IndexOf("Gr") != -1)
				{
					if (hatchStr.IndexOf("L25") != -1)
					{
						hat = "Гравий25";
						sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_vkl.Text);
						state = true;
					}
					else if (hatchStr.IndexOf("L50") != -1)
					{
						hat = "Гравий50";
						sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_vkl.Text);
						state = true;
					}
					else if (hatchStr.IndexOf("L15") != -1)
					{
						hat = "Гравий15";
						sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_vkl.Text);
						state = true;
					}
				}
				else if (hatchStr.IndexOf("Pb") != -1)
				{
					if (hatchStr.IndexOf("L25") != -1)
					{
						hat = "Галька25";
						sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_vkl.Text);
						state = true;
					}
					else if (hatchStr.IndexOf("L50") != -1)
					{
						hat = "Галька50";
						sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_vkl.Text);
						state = true;
					}
					else if (hatchStr.IndexOf("L15") != -1)
					{
						hat = "Галька15";
						sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_vkl.Text);
						state = true;
					}
				}
				else if (hatchStr.IndexOf("Gs") != -1)
				{
					if (hatchStr.IndexOf("L25") != -1)
					{
						hat = "Дресва25";
						sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_vkl.Text);
						state = true;
					}
					else if (hatchStr.IndexOf("L50") != -1)
					{
						hat = "Дресва50";
						sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_vkl.Text);
						state = true;
					}
					else if (hatchStr.IndexOf("L15") != -1)
					{
						hat = "Дресва15";
						sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_vkl.Text);
						state = true;
					}
				}
				else if (hatchStr.IndexOf("Db") != -1)
				{
					if (hatchStr.IndexOf("L25") != -1)
					{
						hat = "Обломки25";
						sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_vkl.Text);
						state = true;
					}
					else if (hatchStr.IndexOf("L50") != -1)
					{
						hat = "Обломки50";
						sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_vkl.Text);
						state = true;
					}
					else if (hatchStr.IndexOf("L15") != -1)
					{
						hat = "Обломки15";
						sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_vkl.Text);
						state = true;
					}
				}
				else if (hatchStr.IndexOf("Dt") != -1)
				{
					if (hatchStr.IndexOf("L25") != -1)
					{
						hat = "Щебень25";
						sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_vkl.Text);
						state = true;
					}
					else if (hatchStr.IndexOf("L50") != -1)
					{
						hat = "Щебень50";
						sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_vkl.Text);
						state = true;
					}
					else if (hatchStr.IndexOf("L15") != -1)
					{
						hat = "Щебень15";
						sc = Convert.ToDouble(textBox_sc_ob.Text) * Convert.ToDouble(textBox_sc_vkl.Text);
						state = true;
					}
				}
				if (state)
				{
					hatchData.name = hat;
					hatchData.scale = sc;
					hatchList.Add(hatchData);
				}
				// Set only after the list is complete, so a repaint sees the full set of layers.
				isHatch = true;
			}
			// Refresh invalidates the panel and repaints it at once through hatch_Paint.
			hatch.Refresh();
		}

		/// <summary>
		/// Resets all six scale boxes to defaults suited to the code: general 1 and the rest 20.
		/// The main scale differs for some sand kinds, as does the strength or interlayer scale for
		/// some codes. It does nothing while selectItems is loading.
		/// </summary>
		private void setScales(string hatchStr)
		{
			// Returning here is what keeps the scales parsed by selectItems.
			if (isLoaded)
			{
				return;
			}
			// Defaults are written first. Most branches below restate 20, so only the differing
			// cases change the result.
			textBox_sc_ob.Text = "1";
			textBox_sc_osn.Text = "20";
			textBox_sc_proch.Text = "20";
			textBox_sc_prs.Text = "20";
			textBox_sc_prm.Text = "20";
			textBox_sc_vkl.Text = "20";
			if (hatchStr != "")
			{
				if (hatchStr.Length >= 9 && hatchStr.Substring(0, 9) == "Алевролит")
				{
					textBox_sc_osn.Text = "20";
				}
				else if (hatchStr.Length >= 8 && hatchStr.Substring(0, 8) == "Ангидрит")
				{
					textBox_sc_osn.Text = "20";
				}
				else if (hatchStr.Length >= 8 && hatchStr.Substring(0, 8) == "Аргиллит")
				{
					textBox_sc_osn.Text = "20";
				}
				else if (hatchStr.Length >= 4 && hatchStr.Substring(0, 4) == "Гипс")
				{
					textBox_sc_osn.Text = "20";
				}
				else if (hatchStr.Length >= 7 && hatchStr.Substring(0, 7) == "Доломит")
				{
					textBox_sc_osn.Text = "20";
				}
				else if (hatchStr.Length >= 9 && hatchStr.Substring(0, 9) == "Известняк")
				{
					textBox_sc_osn.Text = "20";
				}
				else if (hatchStr.Length >= 3 && hatchStr.Substring(0, 3) == "Мел")
				{
					textBox_sc_osn.Text = "20";
				}
				else if (hatchStr.Length >= 7 && hatchStr.Substring(0, 7) == "Мергель")
				{
					textBox_sc_osn.Text = "20";
				}
				else if (hatchStr.Length >= 8 && hatchStr.Substring(0, 8) == "Песчаник")
				{
					textBox_sc_osn.Text = "20";
				}
				else if (hatchStr.Length >= 5 && hatchStr.Substring(0, 5) == "Глина")
				{
					if (hatchStr.IndexOf("Ts", 0) != -1)
					{
						textBox_sc_osn.Text = "20";
					}
					else if (hatchStr.IndexOf("Hs") != -1)
					{
						textBox_sc_osn.Text = "20";
					}
					else if (hatchStr.IndexOf("Ff") != -1)
					{
						textBox_sc_osn.Text = "20";
					}
					if (hatchStr.IndexOf("K1", 0) != -1)
					{
						textBox_sc_osn.Text = "20";
					}
					else if (hatchStr.IndexOf("K2") != -1)
					{
						textBox_sc_osn.Text = "20";
					}
					else if (hatchStr.IndexOf("K3") != -1)
					{
						textBox_sc_osn.Text = "20";
					}
					else if (hatchStr.IndexOf("K4") != -1)
					{
						textBox_sc_osn.Text = "20";
					}
					else if (hatchStr.IndexOf("K5") != -1)
					{
						textBox_sc_osn.Text = "20";
					}
					else if (hatchStr.IndexOf("K6") != -1)
					{
						textBox_sc_osn.Text = "20";
					}
					else if (hatchStr.IndexOf("K7") != -1)
					{
						textBox_sc_osn.Text = "20";
					}
				}
				else if (hatchStr.Length >= 8 && hatchStr.Substring(0, 8) == "Суглинок")
				{
					textBox_sc_osn.Text = "20";
				}
				else if (hatchStr.Length >= 6 && hatchStr.Substring(0, 6) == "Супесь")
				{
					textBox_sc_osn.Text = "20";
				}
				else if (hatchStr.Length >= 20 && hatchStr.Substring(0, 20) == "Заторфованные грунты")
				{
					textBox_sc_osn.Text = "20";
				}
				else if (hatchStr.Length >= 3 && hatchStr.Substring(0, 3) == "Илы")
				{
					textBox_sc_osn.Text = "20";
				}
				else if (hatchStr.Length >= 9 && hatchStr.Substring(0, 9) == "Сапропели")
				{
					textBox_sc_osn.Text = "20";
				}
				else if (hatchStr.Length >= 5 && hatchStr.Substring(0, 5) == "Торфы")
				{
					textBox_sc_osn.Text = "20";
				}
				else if (hatchStr.Length >= 5 && hatchStr.Substring(0, 5) == "Песок")
				{
					// Sand main scales depend on grain size: 3, 5, 7 and 10 from finest to
					// gravelly.
					if (hatchStr.IndexOf("Lp") != -1)
					{
						textBox_sc_osn.Text = "3";
					}
					else if (hatchStr.IndexOf("Av") != -1)
					{
						textBox_sc_osn.Text = "5";
					}
					else if (hatchStr.IndexOf("Gt") != -1)
					{
						textBox_sc_osn.Text = "7";
					}
					else if (hatchStr.IndexOf("Gv") != -1)
					{
						textBox_sc_osn.Text = "10";
					}
				}
				else if (hatchStr.Length >= 22 && hatchStr.Substring(0, 22) == "Лесс и лессовидные илы")
				{
					textBox_sc_osn.Text = "20";
				}
				else if (hatchStr.Length >= 18 && hatchStr.Substring(0, 18) == "Лессовидная супесь")
				{
					textBox_sc_osn.Text = "20";
				}
				else if (hatchStr.Length >= 20 && hatchStr.Substring(0, 20) == "Лессовидный суглинок")
				{
					textBox_sc_osn.Text = "20";
				}
				else if (hatchStr.Length >= 6 && hatchStr.Substring(0, 6) == "Валуны")
				{
					textBox_sc_osn.Text = "20";
				}
				else if (hatchStr.Length >= 6 && hatchStr.Substring(0, 6) == "Галька")
				{
					textBox_sc_osn.Text = "20";
				}
				else if (hatchStr.Length >= 6 && hatchStr.Substring(0, 6) == "Гравий")
				{
					textBox_sc_osn.Text = "20";
				}
				else if (hatchStr.Length >= 6 && hatchStr.Substring(0, 6) == "Дресва")
				{
					textBox_sc_osn.Text = "20";
				}
				else if (hatchStr.Length >= 14 && hatchStr.Substring(0, 14) == "Обломки, глыбы")
				{
					textBox_sc_osn.Text = "20";
				}
				else if (hatchStr.Length >= 8 && hatchStr.Substring(0, 8) == "Насыпной")
				{
					textBox_sc_osn.Text = "20";
				}
				else if (hatchStr.Length >= 17 && hatchStr.Substring(0, 17) == "Песчаного состава")
				{
					// Fill of sandy composition uses a main scale of 5. Every other fill and
					// coarse soil keeps 20.
					textBox_sc_osn.Text = "5";
				}
				else if (hatchStr.Length >= 17 && hatchStr.Substring(0, 17) == "Песчано-гравийный")
				{
					textBox_sc_osn.Text = "20";
				}
				else if (hatchStr.Length >= 20 && hatchStr.Substring(0, 20) == "Суглинистого состава")
				{
					textBox_sc_osn.Text = "20";
				}
				else if (hatchStr.Length >= 30 && hatchStr.Substring(0, 30) == "Щебень с супесным заполнителем")
				{
					textBox_sc_osn.Text = "20";
				}
				else if (hatchStr.Length >= 6 && hatchStr.Substring(0, 6) == "Щебень")
				{
					textBox_sc_osn.Text = "20";
				}
				//----------------------------------------------------
				if (hatchStr.IndexOf("As") != -1)
				{
					// The E chain runs after this and decides. For example AsE5 sets 40 from As,
					// then 20 from E5, so the result is 20.
					textBox_sc_proch.Text = "40";
				}
				else if (hatchStr.IndexOf("Ls") != -1)
				{
					textBox_sc_proch.Text = "20";
				}
				//----------------------------------------------------
				if (hatchStr.IndexOf("E3") != -1)
				{
					textBox_sc_proch.Text = "40";
				}
				else if (hatchStr.IndexOf("E4") != -1)
				{
					textBox_sc_proch.Text = "20";
				}
				else if (hatchStr.IndexOf("E5") != -1)
				{
					textBox_sc_proch.Text = "20";
				}
				else if (hatchStr.IndexOf("E6") != -1)
				{
					textBox_sc_proch.Text = "20";
				}
				//----------------------------------------------------
				if (hatchStr.IndexOf("Sl") != -1)
				{
					textBox_sc_prm.Text = "20";
				}
				//----------------------------------------------------
				if (hatchStr.IndexOf("Pt") != -1)
				{
					textBox_sc_prm.Text = "20";
				}
				//----------------------------------------------------
				if (hatchStr.IndexOf("Sn") != -1)
				{
					// A Песок interlayer defaults to 3. A Cs code tested next sets 20.
					textBox_sc_prs.Text = "3";
				}
				//----------------------------------------------------
				if (hatchStr.IndexOf("Cs") != -1)
				{
					textBox_sc_prs.Text = "20";
				}
				//----------------------------------------------------
				if (hatchStr.IndexOf("Sp") != -1)
				{
					textBox_sc_prs.Text = "20";
				}
				//----------------------------------------------------
				if (hatchStr.IndexOf("Rb") != -1)
				{
					// Every inclusion kind and share defaults to 20, the same value as the initial
					// default.
					if (hatchStr.IndexOf("L25") != -1)
					{
						textBox_sc_vkl.Text = "20";
					}
					else if (hatchStr.IndexOf("L50") != -1)
					{
						textBox_sc_vkl.Text = "20";
					}
					else if (hatchStr.IndexOf("L15") != -1)
					{
						textBox_sc_vkl.Text = "20";
					}
				}
				else if (hatchStr.IndexOf("Gr") != -1)
				{
					if (hatchStr.IndexOf("L25") != -1)
					{
						textBox_sc_vkl.Text = "20";
					}
					else if (hatchStr.IndexOf("L50") != -1)
					{
						textBox_sc_vkl.Text = "20";
					}
					else if (hatchStr.IndexOf("L15") != -1)
					{
						textBox_sc_vkl.Text = "20";
					}
				}
				else if (hatchStr.IndexOf("Pb") != -1)
				{
					if (hatchStr.IndexOf("L25") != -1)
					{
						textBox_sc_vkl.Text = "20";
					}
					else if (hatchStr.IndexOf("L50") != -1)
					{
						textBox_sc_vkl.Text = "20";
					}
					else if (hatchStr.IndexOf("L15") != -1)
					{
						textBox_sc_vkl.Text = "20";
					}
				}
				else if (hatchStr.IndexOf("Gs") != -1)
				{
					if (hatchStr.IndexOf("L25") != -1)
					{
						textBox_sc_vkl.Text = "20";
					}
					else if (hatchStr.IndexOf("L50") != -1)
					{
						textBox_sc_vkl.Text = "20";
					}
					else if (hatchStr.IndexOf("L15") != -1)
					{
						textBox_sc_vkl.Text = "20";
					}
				}
				else if (hatchStr.IndexOf("Db") != -1)
				{
					if (hatchStr.IndexOf("L25") != -1)
					{
						textBox_sc_vkl.Text = "20";
					}
					else if (hatchStr.IndexOf("L50") != -1)
					{
						textBox_sc_vkl.Text = "20";
					}
					else if (hatchStr.IndexOf("L15") != -1)
					{
						textBox_sc_vkl.Text = "20";
					}
				}
				else if (hatchStr.IndexOf("Dt") != -1)
				{
					if (hatchStr.IndexOf("L25") != -1)
					{
						textBox_sc_vkl.Text = "20";
					}
					else if (hatchStr.IndexOf("L50") != -1)
					{
						textBox_sc_vkl.Text = "20";
					}
					else if (hatchStr.IndexOf("L15") != -1)
					{
						textBox_sc_vkl.Text = "20";
					}
				}
				//----------------------------------------------------
			}
		}

		/// <summary>
		/// Draws each layer of hatchList in order into the clip rectangle, with the panel's
		/// foreground colour.
		/// </summary>
		private void hatch_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (isHatch)
			{
				// Bounds of the area being repainted. The pattern lines are generated to fill
				// exactly this rectangle.
				Rectangle r = e.ClipRectangle;
				int r_left = r.Left;
				int r_top = r.Top;
				int r_right = r.Right;
				int r_bottom = r.Bottom;
				// The panel is cleared before drawing, so the layers overlap only each other and
				// nothing left from the previous preview.
				e.Graphics.Clear(hatch.BackColor);
				Pen pen = new Pen(hatch.ForeColor);
				// draw hatch
				for (int i=0;i<hatchList.Count;i++)
				{
					string str = ((hatch_Data)hatchList[i]).name;
					// Drawing uses twice the stored scale: a stored 20 is passed as 40.
					double sc = ((hatch_Data)hatchList[i]).scale*2;
					
					// GetHatchCount prepares the lines of one pattern for the rectangle and
					// returns how many there are. GetHatchLine is then read for indexes below that
					// count, and CloseHatch follows before the next pattern starts.
					int n2 = DatabaseExtensions.GetHatchCount(str, sc, r_left, r_top, r_right, r_bottom);
					
					for (int j = 0; j < n2; j++)
					{
						double x1, y1, x2, y2;
						DatabaseExtensions.GetHatchLine(j, out x1, out y1, out x2, out y2);

						// A zero-length line is stretched by one pixel to the right so that a
						// point in the pattern still shows.
						if ((x1 == x2) && (y1 == y2))
							x2 = x1 + 1;

						// Pattern y coordinates grow upwards, so they are subtracted from the
						// rectangle bottom to get screen coordinates.
						e.Graphics.DrawLine(pen, Convert.ToInt32(x1) , r.Bottom-Convert.ToInt32(y1) , Convert.ToInt32(x2) , r.Bottom-Convert.ToInt32(y2));
					}

					DatabaseExtensions.CloseHatch();
				}
				// The pen is created per paint and released here.
				pen.Dispose();
			}
			else
			{
				e.Graphics.Clear(hatch.BackColor);
			}
		}

		/// <summary>
		/// A committed list choice runs the full refresh chain, which also resets any scales the
		/// user typed to the defaults for the new code.
		/// </summary>
		private void comboBox1_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			String newhatchStr = getHatchString(Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row,0)), comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
			setScales(newhatchStr);
			enableScaleControls(comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
			drawHatch(newhatchStr);
		}

		private void comboBox2_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			String newhatchStr = getHatchString(Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row,0)), comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
			setScales(newhatchStr);
			enableScaleControls(comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
			drawHatch(newhatchStr);
		}

		private void comboBox3_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			String newhatchStr = getHatchString(Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row,0)), comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
			setScales(newhatchStr);
			enableScaleControls(comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
			drawHatch(newhatchStr);
		}

		private void comboBox4_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			String newhatchStr = getHatchString(Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row,0)), comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
			setScales(newhatchStr);
			enableScaleControls(comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
			drawHatch(newhatchStr);
		}

		private void comboBox5_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			String newhatchStr = getHatchString(Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row,0)), comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
			setScales(newhatchStr);
			enableScaleControls(comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
			drawHatch(newhatchStr);
		}

		private void checkBox5_CheckedChanged(object sender, System.EventArgs e)
		{
			String newhatchStr = getHatchString(Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row,0)), comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
		}

		/// <summary>
		/// Copies the read-only group text into the editable description so it can be adjusted
		/// before OK.
		/// </summary>
		private void textCopy_Click(object sender, System.EventArgs e)
		{
			text_sggname.Text = msg_sggname.Text;
		}

		/// <summary>
		/// Rejects a general scale that does not parse or is zero or less, and keeps focus in the
		/// box by cancelling validation. A valid value only redraws; calling setScales here would
		/// overwrite the value just entered.
		/// </summary>
		private void textBox_sc_ob_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if (Convert.ToDouble(textBox_sc_ob.Text) <= 0)
				{
					MessageBox.Show("Ошибка ввода общего масштаба штриховок", "Ошибка ввода данных", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					e.Cancel = true;
				}
				else
				{
					String newhatchStr = getHatchString(Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row,0)), comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
					drawHatch(newhatchStr);
					e.Cancel = false;
				}
			}
			catch
			{
				MessageBox.Show("Ошибка ввода общего масштаба штриховок", "Ошибка ввода данных", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Same check for the main scale. A valid value redraws the preview at once.
		/// </summary>
		private void textBox_sc_osn_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if (Convert.ToDouble(textBox_sc_osn.Text) <= 0)
				{
					MessageBox.Show("Ошибка ввода масштаба основной штриховки грунта", "Ошибка ввода данных", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					e.Cancel = true;
				}
				else
				{
					String newhatchStr = getHatchString(Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row,0)), comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
					drawHatch(newhatchStr);
					e.Cancel = false;
				}
			}
			catch
			{
				MessageBox.Show("Ошибка ввода масштаба основной штриховки грунта", "Ошибка ввода данных", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Same check for the strength scale, which only matters for the four lower strength
		/// grades.
		/// </summary>
		private void textBox_sc_proch_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if (Convert.ToDouble(textBox_sc_proch.Text) <= 0)
				{
					MessageBox.Show("Ошибка ввода масштаба штриховки прочности", "Ошибка ввода данных", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					e.Cancel = true;
				}
				else
				{
					String newhatchStr = getHatchString(Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row,0)), comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
					drawHatch(newhatchStr);
					e.Cancel = false;
				}
			}
			catch
			{
				MessageBox.Show("Ошибка ввода масштаба штриховки прочности", "Ошибка ввода данных", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Same check for the interlayer scale.
		/// </summary>
		private void textBox_sc_prs_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if (Convert.ToDouble(textBox_sc_prs.Text) <= 0)
				{
					MessageBox.Show("Ошибка ввода масштаба штриховок прослоев", "Ошибка ввода данных", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					e.Cancel = true;
				}
				else
				{
					String newhatchStr = getHatchString(Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row,0)), comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
					drawHatch(newhatchStr);
					e.Cancel = false;
				}
			}
			catch
			{
				MessageBox.Show("Ошибка ввода масштаба штриховок прослоев", "Ошибка ввода данных", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Same check for the admixture scale, shared by Ил and Торф.
		/// </summary>
		private void textBox_sc_prm_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if (Convert.ToDouble(textBox_sc_prm.Text) <= 0)
				{
					MessageBox.Show("Ошибка ввода масштаба штриховок примесей", "Ошибка ввода данных", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					e.Cancel = true;
				}
				else
				{
					String newhatchStr = getHatchString(Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row,0)), comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
					drawHatch(newhatchStr);
					e.Cancel = false;
				}
			}
			catch
			{
				MessageBox.Show("Ошибка ввода масштаба штриховок примесей", "Ошибка ввода данных", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Same check for the inclusion scale. Once it succeeds the inclusion layer is redrawn at
		/// the new scale.
		/// </summary>
		private void textBox_sc_vkl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if (Convert.ToDouble(textBox_sc_vkl.Text) <= 0)
				{
					MessageBox.Show("Ошибка ввода масштаба штриховок включений", "Ошибка ввода данных", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					e.Cancel = true;
				}
				else
				{
					String newhatchStr = getHatchString(Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row,0)), comboBox1.Text, checkBox2.Checked, comboBox2.Text, checkBox3.Checked, comboBox3.Text, checkBox4.Checked, comboBox4.Text, comboBox5.Text, checkBox5.Checked);
					drawHatch(newhatchStr);
					e.Cancel = false;
				}
			}
			catch
			{
				MessageBox.Show("Ошибка ввода масштаба штриховок включений", "Ошибка ввода данных", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				e.Cancel = true;
			}
		}
	}
}
