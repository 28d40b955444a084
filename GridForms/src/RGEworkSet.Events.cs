using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GeoDataBase;

namespace GridForms
{
	/// <summary>
	/// Загрузка перечня в грид, кнопки, сортировка, команды строк и проверка перечня.
	/// </summary>
	public partial class RGEworkSet : System.Windows.Forms.Form
	{
		/// <summary>
		/// The working soils of the drawing go to the grid in their order, with one empty row at the
		/// end for a new soil. Without a borehole manager behind it the buttons that put a soil into
		/// a hole are hidden.
		/// </summary>
		private void RGEworkSet_Load(object sender, EventArgs e)
		{
			DataTable table = rgeDataSet.Tables["Текущие_РГЭ"];
			c1FlexGrid1.Rows.Count = 1;
			for (int i = 0; i < table.Rows.Count; i++)
			{
				Row row = c1FlexGrid1.Rows.Add();
				row.Height = -1;
				row["Naimen"] = Convert.ToString(table.Rows[i]["Краткое наименование грунта"]).Trim();
				row["Number"] = Convert.ToString(table.Rows[i]["Номер РГЭ"]).Trim();
				row["GIndex"] = Convert.ToString(table.Rows[i]["Геологический индекс"]).Trim();
				row["Cons"] = Convert.ToString(table.Rows[i]["Консистенция"]).Trim();
				row["SGG"] = Convert.ToString(table.Rows[i]["Строительная группа"]).Trim();
				row["Designation"] = Convert.ToString(table.Rows[i]["Полное описание  грунта"]).Trim();
				row["Pods"] = table.Rows[i]["Признак необходимости мягкой подсыпки"] != DBNull.Value && Convert.ToBoolean(table.Rows[i]["Признак необходимости мягкой подсыпки"]);
				row["Prim"] = Convert.ToString(table.Rows[i]["Примечание"]).Trim();
				row["Hatch"] = Convert.ToString(table.Rows[i]["Условное обозначение штриховки"]).Trim();
				row["GIcomment"] = Convert.ToString(table.Rows[i]["ГИописание"]).Trim();
			}
			c1FlexGrid1.Rows.Add().Height = -1;
			renumberRows();
			c1FlexGrid1.Row = 1;
			bool withHoles = parent != null;
			btnInsert.Visible = withHoles;
			btnReplace.Visible = withHoles;
			btn_insert.Visible = withHoles;
			btn_replace.Visible = withHoles;
			groupBox.Visible = withHoles;
		}

		/// <summary>
		/// The layers of the holes the list works on: the manager's working table, or without a
		/// manager (RGELIST) the drawing's holes that RGEworkSet2 holds.
		/// </summary>
		private DataTable holeLayers()
		{
			return parent != null ? parent.tmpHoleDataSet.Tables["РГЭ"] : ((RGEworkSet2)this).holeDataSet.Tables["РГЭ"];
		}

		private void RGEworkSet_Layout(object sender, LayoutEventArgs e)
		{
			if (formHeight == 0)
			{
				return;
			}
			int dh = Height - formHeight;
			int dw = Width - formWidth;
			c1FlexGrid1.Width = c1FlexGrid1Width + dw;
			c1FlexGrid1.Height = c1FlexGrid1Height + dh;
			btnInsert.Top = btnInsertTop + dh;
			btnReplace.Top = btnReplaceTop + dh;
			btnSave.Top = btnSaveTop + dh;
			btnCancel.Top = btnCancelTop + dh;
			groupBox.Top = groupBoxTop + dh;
		}

		/// <summary>
		/// The borehole manager behind the list is enabled again, whichever way the list closes.
		/// </summary>
		private void RGEworkSet_Closing(object sender, CancelEventArgs e)
		{
			if (parent != null)
			{
				parent.Enabled = true;
				parent.Activate();
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void btnInsert_Click(object sender, EventArgs e)
		{
			insertRecord();
		}

		private void btn_insert_Click(object sender, EventArgs e)
		{
			insertRecord();
		}

		private void btnReplace_Click(object sender, EventArgs e)
		{
			replaceRecord();
		}

		private void btn_replace_Click(object sender, EventArgs e)
		{
			replaceRecord();
		}

		/// <summary>
		/// Saves the list to the drawing; the borehole manager behind it gets the new list and names.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			c1FlexGrid1.FinishEditing();
			if (c1FlexGrid1.Editor != null && c1FlexGrid1.Editor.CausesValidation)
				return;
			deleteEmptyRows();
			if (invalidData())
			{
				c1FlexGrid1.Rows.Add().Height = -1;
				return;
			}
			DataTable table = rgeDataSet.Tables["Текущие_РГЭ"];
			table.Rows.Clear();
			for (int i = 1; i < c1FlexGrid1.Rows.Count; i++)
			{
				DataRow row = table.NewRow();
				row["ID"] = i;
				row["ID_строительной группы грунта"] = 0;
				row["Краткое наименование грунта"] = cellText(i, "Naimen");
				row["Номер РГЭ"] = cellText(i, "Number");
				row["Геологический индекс"] = cellText(i, "GIndex");
				row["Консистенция"] = cellText(i, "Cons");
				row["Строительная группа"] = cellText(i, "SGG");
				row["Полное описание  грунта"] = cellText(i, "Designation");
				row["Признак необходимости мягкой подсыпки"] = Convert.ToBoolean(c1FlexGrid1.GetData(i, "Pods"));
				row["Примечание"] = cellText(i, "Prim");
				row["Условное обозначение штриховки"] = cellText(i, "Hatch");
				row["ГИописание"] = cellText(i, "GIcomment");
				table.Rows.Add(row);
			}
			IGroundInterface groundInterface = new GroundInterface();
			groundInterface.SaveDataSet(rgeDataSet);
			if (parent != null)
			{
				string strcombolist = "";
				parent.rgeDataSet.Tables["Текущие_РГЭ"].Rows.Clear();
				for (int i = 0; i < table.Rows.Count; i++)
				{
					parent.rgeDataSet.Tables["Текущие_РГЭ"].ImportRow(table.Rows[i]);
					strcombolist += (i > 0 ? "|" : "") + Convert.ToString(table.Rows[i]["Краткое наименование грунта"]);
				}
				parent.c1FlexGrid2.Cols[2].ComboList = strcombolist;
				parent.WorkSetEdited = true;
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// As the table keeps text: an empty cell as a single space.
		/// </summary>
		private string cellText(int row, string col)
		{
			string cell = Convert.ToString(c1FlexGrid1.GetData(row, col));
			return cell == "" ? " " : cell;
		}

		private void btn_grunt_Click(object sender, EventArgs e)
		{
			showDialog();
		}

		private void menu_grunt_Click(object sender, EventArgs e)
		{
			showDialog();
		}

		/// <summary>
		/// The hatch column shows the hatches of the soil's code from the loaded patterns.
		/// </summary>
		private void c1FlexGrid1_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
		{
			if (e.Row < 1 || e.Col != c1FlexGrid1.Cols["Hat"].Index || !showHatch)
				return;
			e.DrawCell(DrawCellFlags.Background | DrawCellFlags.Border);
			drawHatch(Convert.ToString(c1FlexGrid1.GetData(e.Row, "Hatch")));
			if (isHatch)
			{
				foreach (hatch_Data hd in hatchList)
				{
					Hatch hatch = GetHatch(hd.name);
					if (hatch != null)
						Utilities.DrawHatchInField(ref e, ref hatch, (float)hd.scale);
				}
			}
			e.Handled = true;
		}

		private void c1FlexGrid1_AfterSort(object sender, SortColEventArgs e)
		{
			moveEmptyRows();
			renumberRows();
		}

		private void c1FlexGrid1_AfterSelChange(object sender, RangeEventArgs e)
		{
			// The hatch column of the row just left and of the new row is drawn again.
			c1FlexGrid1.Invalidate();
		}

		private void menu_sort_name_Click(object sender, EventArgs e)
		{
			c1FlexGrid1.FinishEditing();
			c1FlexGrid1.Sort(SortFlags.Ascending | SortFlags.IgnoreCase, c1FlexGrid1.Cols["Naimen"].Index);
			moveEmptyRows();
			renumberRows();
		}

		private void menu_sort_num_Click(object sender, EventArgs e)
		{
			c1FlexGrid1.FinishEditing();
			c1FlexGrid1.Sort(SortFlags.Ascending | SortFlags.IgnoreCase, c1FlexGrid1.Cols["Number"].Index);
			moveEmptyRows();
			renumberRows();
		}

		private void menu_row_copy_Click(object sender, EventArgs e)
		{
			copyRow();
		}

		private void menu_row_del_Click(object sender, EventArgs e)
		{
			delRow();
		}

		private void menu_row_paste_Click(object sender, EventArgs e)
		{
			pasteRow();
		}

		private void menu_row_add_Click(object sender, EventArgs e)
		{
			insRow();
		}

		private void menu_gindex_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Every soil of the list needs a short name and a number, and neither may repeat; the first
		/// fault is shown and the cursor put on its row.
		/// </summary>
		private bool invalidData()
		{
			for (int i = 1; i < c1FlexGrid1.Rows.Count; i++)
			{
				if (rowIsEmpty(i))
					continue;
				string name = Convert.ToString(c1FlexGrid1.GetData(i, "Naimen")).Trim();
				string number = Convert.ToString(c1FlexGrid1.GetData(i, "Number")).Trim();
				string msg = null;
				if (name == "")
					msg = "Не введено краткое имя";
				else if (number == "")
					msg = "Не введен номер РГЭ";
				for (int j = i + 1; j < c1FlexGrid1.Rows.Count && msg == null; j++)
				{
					if (name == Convert.ToString(c1FlexGrid1.GetData(j, "Naimen")).Trim())
						msg = "Краткое имя уже существует";
					else if (number == Convert.ToString(c1FlexGrid1.GetData(j, "Number")).Trim())
						msg = "Номер РГЭ уже существует";
				}
				if (msg != null)
				{
					MessageBox.Show(msg + "\n(строка " + i.ToString() + ")", "Ошибка ввода данных", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					c1FlexGrid1.Row = i;
					return true;
				}
			}
			return false;
		}
	}
}
