/*
 * Shows holes with one date each and lets the date of the selected hole be changed through a date
 * editor beside the grid. Choosing a row copies its Date cell into the editor, and a change in the
 * editor writes back into the Date cell of the current row. The loading flag keeps the copy made
 * on selection from being written back as an edit. The grid and the editor are public, so the
 * caller fills the rows and reads the dates back from them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;

namespace GridForms
{
	/// <summary>
	/// Даты бурения скважин: список скважин с датой (начала или окончания) и поле даты текущей скважины.
	/// Дата в поле пишется в текущую строку; OK возвращает список в журнал.
	/// </summary>
	public class BurDataForm : Form
	{
		public C1FlexGrid c1FlexGrid1;
		public C1DateEdit c1DateEdit1;
		private Button btnOK;
		private Button btnCancel;
		/// <summary>
		/// True only while a row's date is being copied into the editor, so
		/// c1DateEdit1_ValueChanged ignores that change.
		/// </summary>
		private bool loading;

		public BurDataForm()
		{
			c1FlexGrid1 = new C1FlexGrid();
			c1DateEdit1 = new C1DateEdit();
			btnOK = new Button();
			btnCancel = new Button();
			((System.ComponentModel.ISupportInitialize)(c1FlexGrid1)).BeginInit();
			// No column allows editing, so the date editor is the only way to change a date here.
			c1FlexGrid1.ColumnInfo = "3, 1, 0, 0, 0, 85, Columns: 0{Width:19;AllowEditing:False;}\t1{Width:110;Name:\"Obozn\";Caption:\"Скважина\";AllowEditing:False;DataType:System.String;TextAlign:LeftCenter;}\t2{Width:100;Name:\"Date\";Caption:\"Начата\";AllowEditing:False;DataType:System.DateTime;Format:\"dd.MM.yy\";}";
			c1FlexGrid1.Rows.Count = 1;
			c1FlexGrid1.SelectionMode = SelectionModeEnum.Row;
			c1FlexGrid1.AllowDragging = AllowDraggingEnum.None;
			c1FlexGrid1.Location = new Point(8, 8);
			c1FlexGrid1.Size = new Size(250, 260);
			c1FlexGrid1.AfterSelChange += new RangeEventHandler(c1FlexGrid1_AfterSelChange);
			((System.ComponentModel.ISupportInitialize)(c1FlexGrid1)).EndInit();
			c1DateEdit1.Location = new Point(268, 8);
			c1DateEdit1.Size = new Size(130, 20);
			c1DateEdit1.Format = DateTimePickerFormat.Short;
			c1DateEdit1.ValueChanged += new EventHandler(c1DateEdit1_ValueChanged);
			btnOK.Text = "OK";
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Location = new Point(268, 214);
			btnCancel.Text = "Отмена";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(268, 244);
			Controls.Add(c1FlexGrid1);
			Controls.Add(c1DateEdit1);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(408, 276);
			Text = "Даты бурения";
		}

		private void c1FlexGrid1_AfterSelChange(object sender, RangeEventArgs e)
		{
			// Row 0 is the header, so a row below 1 means there is no hole row to show.
			if (c1FlexGrid1.Row < 1) return;
			loading = true;
			c1DateEdit1.Value = c1FlexGrid1.Rows[c1FlexGrid1.Row]["Date"];
			loading = false;
		}

		private void c1DateEdit1_ValueChanged(object sender, EventArgs e)
		{
			if (loading || c1FlexGrid1.Row < 1) return;
			c1FlexGrid1.Rows[c1FlexGrid1.Row]["Date"] = c1DateEdit1.Value;
		}
	}
}
