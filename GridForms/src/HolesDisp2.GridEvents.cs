using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GeoDataBase;

namespace GridForms
{
	/// <summary>
	/// Загрузка и закрытие формы, обработчики гридов, команды строк и литологии, перенос рабочих
	/// таблиц (tmpHoleDataSet) в таблицы скважин (holeDataSet).
	/// </summary>
	public partial class HolesDisp2 : Form
	{
		/// <summary>
		/// The first start (exit code 0, or 99 to put the cursor on a hole) builds the holes grid from
		/// the drawing's holes; a start after a host action builds it from the working tables. The
		/// child grids show the current hole; every grid keeps one empty row at the end for entry.
		/// </summary>
		private void HolesDisp2_Load(object sender, EventArgs e)
		{
			firstLoad = true;
			string strcombolist = "";
			for (int i = 0; i < rgeDataSet.Tables["Текущие_РГЭ"].Rows.Count; i++)
			{
				if (i > 0)
				{
					strcombolist += "|";
				}
				strcombolist += Convert.ToString(rgeDataSet.Tables["Текущие_РГЭ"].Rows[i]["Краткое наименование грунта"]);
			}
			c1FlexGrid2.Cols[2].ComboList = strcombolist;

			holeObozn = null;
			if (exitCode == 0 || exitCode == 99)
			{
				holesFirstLoad();
			}
			else
			{
				copyTmpToLyto();
				copyTmpToUPW();
				copyTmpToOtbor();
				holesNextLoad();
			}
			if (c1FlexGrid1.Rows.Count <= 1 || !rowIsEmpty(c1FlexGrid1.Rows.Count - 1))
			{
				c1FlexGrid1.Rows.Add();
				c1FlexGrid1.Rows[c1FlexGrid1.Rows.Count - 1].Height = -1;
			}
			renumberRows();
			if (c1FlexGrid1.Row < 1)
			{
				c1FlexGrid1.Row = 1;
			}
			loadHoleTables();
			btn_depth_CheckedChanged(this, EventArgs.Empty);
			activeTable = 1;
		}

		/// <summary>
		/// Keeps the buttons and the depth-mode box where they were relative to the bottom of the
		/// form, and the panel as wide as the form grew.
		/// </summary>
		private void HolesDisp2_Layout(object sender, LayoutEventArgs e)
		{
			if (formHeight == 0)
			{
				return;
			}
			int dh = Height - formHeight;
			int dw = Width - formWidth;
			panel1.Width = panelWidth + dw;
			panel1.Height = panelHeight + dh;
			btnOK.Top = btnOKTop + dh;
			btnOK.Left = btnOKLeft;
			btnApply.Top = btnApplyTop + dh;
			btnApply.Left = btnApplyLeft;
			btnCancel.Top = btnCancelTop + dh;
			btnCancel.Left = btnCancelLeft;
			box_dtype.Top = box_dtypeTop + dh;
			box_dtype.Left = box_dtypeLeft;
		}

		/// <summary>
		/// Remembers the column widths of the holes grid for the layout file. Unless the form is left
		/// with Cancel (exit code 0), the working tables go to the drawing's working store, where the
		/// host reads them (OK/Apply) or the next start takes them (host actions).
		/// </summary>
		private void HolesDisp2_Closing(object sender, CancelEventArgs e)
		{
			colWidths.Clear();
			for (int i = 0; i < c1FlexGrid1.Cols.Count; i++)
			{
				colWidths.Add(c1FlexGrid1.Cols[i].Width);
			}
			if (exitCode != 0 && tmpHoleDataSet != null)
			{
				ITmpHoleInterface tmpHoleInterface = new TmpHoleInterface();
				tmpHoleInterface.SaveDataSet(tmpHoleDataSet);
			}
		}

		private void HolesDisp2_Activated(object sender, EventArgs e)
		{
			if (firstLoad)
			{
				firstLoad = false;
				c1FlexGrid1.Focus();
			}
		}

		/// <summary>
		/// Импорт скважин из Access: делает хост (код 45), как и остальной обмен с Access.
		/// </summary>
		private void menu_imp_access_Click(object sender, EventArgs e)
		{
			openFileDialog.Title = "Импорт скважин из Access";
			if (openFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			DBfile = openFileDialog.FileName;
			exitCode = 45;
			saveGrid();
			savedTopRow = c1FlexGrid1.TopRow;
			savedRow = c1FlexGrid1.Row;
			Close();
		}

		#region Текущая скважина

		/// <summary>
		/// Fills the three child grids with the rows of the current hole; holeObozn names the hole
		/// they show (null while they show none).
		/// </summary>
		private void loadHoleTables()
		{
			c1FlexGrid2.Rows.Count = 1;
			c1FlexGrid3.Rows.Count = 1;
			c1FlexGrid4.Rows.Count = 1;
			holeObozn = null;
			if (c1FlexGrid1.Row < 1 || c1FlexGrid1.Row >= c1FlexGrid1.Rows.Count)
			{
				return;
			}
			string obozn = Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row, 1));
			loadRGEtable(obozn);
			loadUPWtable(obozn);
			loadOtbortable(obozn);
			holeObozn = obozn;
		}

		/// <summary>
		/// The child grids are written to the working tables under the hole they show, then the tables
		/// of the holes are brought up to date so that the next hole is read with all edits.
		/// </summary>
		private void storeHoleTables()
		{
			if (string.IsNullOrEmpty(holeObozn) || holeObozn.Trim() == "")
			{
				return;
			}
			copyGridToLytoTmp(holeObozn);
			copyGridToUPWTmp(holeObozn);
			copyGridToOtborTmp(holeObozn);
			copyTmpToLyto();
			copyTmpToUPW();
			copyTmpToOtbor();
		}

		#endregion

		#region Грид журнала скважин

		/// <summary>
		/// A new designation must not be empty or repeat another hole's; the layers, water levels and
		/// samples of the hole follow the new designation.
		/// </summary>
		private void c1FlexGrid1_ValidateEdit(object sender, ValidateEditEventArgs e)
		{
			if (e.Col != 1 || c1FlexGrid1.Editor == null)
			{
				return;
			}
			string oldname = Convert.ToString(c1FlexGrid1.GetData(e.Row, 1));
			string name = c1FlexGrid1.Editor.Text.Trim();
			if (name == oldname.Trim())
			{
				return;
			}
			if (name == "")
			{
				if (oldname.Trim() == "")
				{
					return;
				}
				MessageBox.Show("Не все обозначения скважин заполнены", "Ошибка ввода данных", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				e.Cancel = true;
				return;
			}
			for (int i = 1; i < c1FlexGrid1.Rows.Count; i++)
			{
				if (i != e.Row && Convert.ToString(c1FlexGrid1.GetData(i, 1)).Trim().ToUpper() == name.ToUpper())
				{
					MessageBox.Show("Есть совпадения обозначений скважин", "Ошибка ввода данных", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					e.Cancel = true;
					return;
				}
			}
			c1FlexGrid1.Editor.Text = name;
			if (oldname.Trim() == "")
			{
				return;
			}
			foreach (DataSet ds in new DataSet[] { tmpHoleDataSet, holeDataSet })
			{
				foreach (string table in new string[] { "РГЭ", "УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД", "ОТБОР_ГРУНТОВ" })
				{
					foreach (DataRow row in ds.Tables[table].Rows)
					{
						if (Convert.ToString(row["ОбознCкважины"]) == oldname)
						{
							row["ОбознCкважины"] = name;
						}
					}
				}
			}
			if (holeObozn == oldname)
			{
				holeObozn = name;
			}
		}

		/// <summary>
		/// Before the cursor leaves a hole its layers, water levels and samples are kept.
		/// </summary>
		private void c1FlexGrid1_BeforeSelChange(object sender, RangeEventArgs e)
		{
			if (e.NewRange.TopRow != c1FlexGrid1.Row)
			{
				c1FlexGrid2.FinishEditing();
				c1FlexGrid3.FinishEditing();
				c1FlexGrid4.FinishEditing();
				storeHoleTables();
			}
		}

		private void c1FlexGrid1_AfterSelChange(object sender, RangeEventArgs e)
		{
			if (e.OldRange.TopRow != e.NewRange.TopRow || holeObozn == null)
			{
				loadHoleTables();
			}
		}

		private void c1FlexGrid1_AfterSort(object sender, SortColEventArgs e)
		{
			moveEmptyRows();
			renumberRows();
			showHoleRow();
		}

		/// <summary>
		/// After a sort the cursor goes back to the hole the child grids show: the empty rows moved
		/// to the end shift the rows under a cursor that keeps its index.
		/// </summary>
		private void showHoleRow()
		{
			for (int i = 1; i < c1FlexGrid1.Rows.Count && holeObozn != null; i++)
			{
				if (Convert.ToString(c1FlexGrid1.GetData(i, 1)) == holeObozn)
				{
					c1FlexGrid1.Row = i;
					return;
				}
			}
		}

		private void c1FlexGrid1_AfterEdit(object sender, RowColEventArgs e)
		{
			if (e.Row == c1FlexGrid1.Rows.Count - 1 && !rowIsEmpty(e.Row))
			{
				c1FlexGrid1.Rows.Add();
				c1FlexGrid1.Rows[c1FlexGrid1.Rows.Count - 1].Height = -1;
			}
			if (e.Col == 1 && e.Row == c1FlexGrid1.Row && holeObozn != null && holeObozn.Trim() == "")
			{
				holeObozn = Convert.ToString(c1FlexGrid1.GetData(e.Row, 1));
			}
			if (e.Col == 4)
			{
				// Profile elevation changed: the layer bottoms of the hole follow it.
				menu_syncotm_Click(this, EventArgs.Empty);
			}
			renumberRows();
		}

		private void c1FlexGrid1_KeyPress(object sender, KeyPressEventArgs e)
		{
			rowKey(e.KeyChar, 1);
		}

		/// <summary>
		/// Ctrl+C, Tab, Ctrl+V and Ctrl+X on a grid copy, insert, paste and delete its row; Ctrl+A in
		/// the layers grid opens the working soil list.
		/// </summary>
		private void rowKey(char c, int table)
		{
			activeTable = table;
			if (c == (char)1 && table == 2)
				showDialog();
			else if (c == (char)3)
				menu_row_copy_Click(this, EventArgs.Empty);
			else if (c == (char)9)
				menu_row_add_Click(this, EventArgs.Empty);
			else if (c == (char)22)
				menu_row_paste_Click(this, EventArgs.Empty);
			else if (c == (char)24)
				menu_row_del_Click(this, EventArgs.Empty);
		}

		#endregion

		#region Грид литологии

		private void c1FlexGrid2_BeforeDragRow(object sender, DragRowColEventArgs e)
		{
			if (rowIsEmpty_1(e.Row))
				e.Cancel = true;
		}

		private void c1FlexGrid2_AfterDragRow(object sender, DragRowColEventArgs e)
		{
			if (e.Position == c1FlexGrid2.Rows.Count - 1)
				moveEmptyRows_1();
			calcDepths();
			renumberRows_1();
		}

		/// <summary>
		/// The hatch column shows the hatches of the layer's code (column 14) from the loaded
		/// patterns; the cell stays blank for codes without a known pattern.
		/// </summary>
		private void c1FlexGrid2_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
		{
			if (e.Col != 1 || e.Row < 1 || !showHatch)
			{
				return;
			}
			e.DrawCell(DrawCellFlags.Background | DrawCellFlags.Border);
			drawHatch(Convert.ToString(c1FlexGrid2.GetData(e.Row, 14)));
			if (isHatch)
			{
				foreach (RGEworkSet.hatch_Data hd in hatchList)
				{
					Hatch hatch = GetHatch(hd.name);
					if (hatch != null)
					{
						Utilities.DrawHatchInField(ref e, ref hatch, (float)hd.scale);
					}
				}
			}
			e.Handled = true;
		}

		/// <summary>
		/// The depth entered ("до" or the thickness, by the depth mode) must be a number, and with the
		/// depth check on the layer must not end below the hole's depth.
		/// </summary>
		private void c1FlexGrid2_ValidateEdit(object sender, ValidateEditEventArgs e)
		{
			if (c1FlexGrid2.Editor == null || !((e.Col == 6 && btn_depth.Checked) || (e.Col == 7 && !btn_depth.Checked)))
			{
				return;
			}
			string text = c1FlexGrid2.Editor.Text.Trim();
			double value;
			if (text == "")
			{
				if (rowIsEmpty_1(e.Row))
				{
					return;
				}
				MessageBox.Show("Не задана глубина РГЭ.\n(строка " + e.Row.ToString() + ")");
				e.Cancel = true;
				return;
			}
			if (!double.TryParse(text.Replace('.', ','), NumberStyles.Float, CultureInfo.CurrentCulture, out value)
				&& !double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
			{
				MessageBox.Show("Глубина РГЭ задана неверно.\n(строка " + e.Row.ToString() + ")");
				e.Cancel = true;
				return;
			}
			double from = 0;
			for (int i = 1; i < e.Row; i++)
			{
				if (!rowIsEmpty_1(i))
				{
					from = Convert.ToDouble(c1FlexGrid2.GetData(i, 6));
				}
			}
			double to = e.Col == 6 ? value : from + value;
			double holeDepth = Convert.ToDouble(c1FlexGrid1.GetData(c1FlexGrid1.Row, 5));
			if (needDepthCheck && holeDepth > 0 && to > holeDepth + 0.001)
			{
				MessageBox.Show("Нижняя граница РГЭ глубже скважины (" + holeDepth.ToString("0.00") + ").\n(строка " + e.Row.ToString() + ")");
				e.Cancel = true;
			}
		}

		/// <summary>
		/// A soil chosen by its short name brings its data from the working soil list; a depth or a
		/// thickness puts the layers one under another again.
		/// </summary>
		private void c1FlexGrid2_AfterEdit(object sender, RowColEventArgs e)
		{
			if (e.Col == 2)
			{
				string name = Convert.ToString(c1FlexGrid2.GetData(e.Row, 2));
				foreach (DataRow row in rgeDataSet.Tables["Текущие_РГЭ"].Rows)
				{
					if (Convert.ToString(row["Краткое наименование грунта"]) == name)
					{
						c1FlexGrid2.SetData(e.Row, 3, row["Номер РГЭ"]);
						c1FlexGrid2.SetData(e.Row, 4, row["Геологический индекс"]);
						c1FlexGrid2.SetData(e.Row, 9, row["Консистенция"]);
						c1FlexGrid2.SetData(e.Row, 10, row["Строительная группа"]);
						c1FlexGrid2.SetData(e.Row, 11, row["Полное описание  грунта"]);
						c1FlexGrid2.SetData(e.Row, 12, row["Признак необходимости мягкой подсыпки"] == DBNull.Value ? false : row["Признак необходимости мягкой подсыпки"]);
						c1FlexGrid2.SetData(e.Row, 14, row["Условное обозначение штриховки"]);
						break;
					}
				}
			}
			if (e.Col == 2 || e.Col == 6 || e.Col == 7)
			{
				calcDepths();
			}
			if (e.Row == c1FlexGrid2.Rows.Count - 1 && !rowIsEmpty_1(e.Row))
			{
				c1FlexGrid2.Rows.Add();
				c1FlexGrid2.Rows[c1FlexGrid2.Rows.Count - 1].Height = -1;
			}
			renumberRows_1();
		}

		/// <summary>
		/// Each layer starts where the one above ends (the first at 0); in depth mode the thickness
		/// follows from "до", in thickness mode "до" follows from the thickness.
		/// </summary>
		private void calcDepths()
		{
			double prevTo = 0;
			for (int i = 1; i < c1FlexGrid2.Rows.Count; i++)
			{
				if (rowIsEmpty_1(i))
				{
					continue;
				}
				c1FlexGrid2.SetData(i, 5, prevTo);
				if (btn_depth.Checked)
				{
					c1FlexGrid2.SetData(i, 7, Convert.ToDouble(c1FlexGrid2.GetData(i, 6)) - prevTo);
				}
				else
				{
					c1FlexGrid2.SetData(i, 6, prevTo + Convert.ToDouble(c1FlexGrid2.GetData(i, 7)));
				}
				prevTo = Convert.ToDouble(c1FlexGrid2.GetData(i, 6));
			}
		}

		private void c1FlexGrid2_AfterSelChange(object sender, RangeEventArgs e)
		{
			// The hatch column of the row just left and of the new row is drawn again.
			c1FlexGrid2.Invalidate();
		}

		private void c1FlexGrid2_KeyPress(object sender, KeyPressEventArgs e)
		{
			rowKey(e.KeyChar, 2);
		}

		#endregion

		#region Гриды уровней воды и опробования

		private void c1FlexGrid3_BeforeDragRow(object sender, DragRowColEventArgs e)
		{
			if (rowIsEmpty_2(e.Row))
				e.Cancel = true;
		}

		private void c1FlexGrid3_AfterDragRow(object sender, DragRowColEventArgs e)
		{
			if (e.Position == c1FlexGrid3.Rows.Count - 1)
				moveEmptyRows_2();
			renumberRows_2();
		}

		private void c1FlexGrid3_AfterEdit(object sender, RowColEventArgs e)
		{
			if (e.Row == c1FlexGrid3.Rows.Count - 1 && !rowIsEmpty_2(e.Row))
			{
				c1FlexGrid3.Rows.Add();
				c1FlexGrid3.Rows[c1FlexGrid3.Rows.Count - 1].Height = -1;
			}
			renumberRows_2();
		}

		private void c1FlexGrid3_KeyPress(object sender, KeyPressEventArgs e)
		{
			rowKey(e.KeyChar, 3);
		}

		private void c1FlexGrid4_BeforeDragRow(object sender, DragRowColEventArgs e)
		{
			if (rowIsEmpty_3(e.Row))
				e.Cancel = true;
		}

		private void c1FlexGrid4_AfterDragRow(object sender, DragRowColEventArgs e)
		{
			if (e.Position == c1FlexGrid4.Rows.Count - 1)
				moveEmptyRows_3();
			renumberRows_3();
		}

		private void c1FlexGrid4_AfterEdit(object sender, RowColEventArgs e)
		{
			if (e.Row == c1FlexGrid4.Rows.Count - 1 && !rowIsEmpty_3(e.Row))
			{
				c1FlexGrid4.Rows.Add();
				c1FlexGrid4.Rows[c1FlexGrid4.Rows.Count - 1].Height = -1;
			}
			renumberRows_3();
		}

		private void c1FlexGrid4_KeyPress(object sender, KeyPressEventArgs e)
		{
			rowKey(e.KeyChar, 4);
		}

		#endregion

		#region Команды строк

		/// <summary>
		/// Copies the current row of a grid into its buffer, inserts an empty row above the current
		/// one, pastes the buffer over the current row, or deletes the current row. The trailing empty
		/// row is never deleted or copied.
		/// </summary>
		private bool rowCommandAllowed(C1FlexGrid grid)
		{
			grid.FinishEditing();
			if (grid.Editor != null && grid.Editor.CausesValidation)
				return false;
			return grid.Rows.Count > 1 && grid.Row > 0 && grid.Row < grid.Rows.Count;
		}

		private void copyRow_1()
		{
			if (!rowCommandAllowed(c1FlexGrid1) || rowIsEmpty(c1FlexGrid1.Row))
				return;
			int row = c1FlexGrid1.Row;
			dataBuffer.obozn = Convert.ToString(c1FlexGrid1.GetData(row, 1));
			dataBuffer.picket = Convert.ToString(c1FlexGrid1.GetData(row, 2));
			dataBuffer.otm = Convert.ToDouble(c1FlexGrid1.GetData(row, 3));
			dataBuffer.otmProf = Convert.ToDouble(c1FlexGrid1.GetData(row, 4));
			dataBuffer.depth = Convert.ToDouble(c1FlexGrid1.GetData(row, 5));
			dataBuffer.type = Convert.ToString(c1FlexGrid1.GetData(row, 6));
			dataBuffer.zap = Convert.ToBoolean(c1FlexGrid1.GetData(row, 7));
			dataBuffer.inCor = Convert.ToBoolean(c1FlexGrid1.GetData(row, 8));
			dataBuffer.inIGR = Convert.ToBoolean(c1FlexGrid1.GetData(row, 9));
			dataBuffer.X = Convert.ToDouble(c1FlexGrid1.GetData(row, 10));
			dataBuffer.Y = Convert.ToDouble(c1FlexGrid1.GetData(row, 11));
			dataBuffer.begin = Convert.ToDateTime(c1FlexGrid1.GetData(row, 12));
			dataBuffer.end = Convert.ToDateTime(c1FlexGrid1.GetData(row, 13));
			dataBuffer.prim = Convert.ToString(c1FlexGrid1.GetData(row, 14));
		}

		/// <summary>
		/// The pasted hole keeps the designation of the row it lands on (a new name is typed), so two
		/// holes never share one.
		/// </summary>
		private void pasteRow_1()
		{
			if (!rowCommandAllowed(c1FlexGrid1) || dataBuffer.type == null)
				return;
			int row = c1FlexGrid1.Row;
			c1FlexGrid1.SetData(row, 3, dataBuffer.otm);
			c1FlexGrid1.SetData(row, 4, dataBuffer.otmProf);
			c1FlexGrid1.SetData(row, 5, dataBuffer.depth);
			c1FlexGrid1.SetData(row, 6, dataBuffer.type);
			c1FlexGrid1.SetData(row, 7, dataBuffer.zap);
			c1FlexGrid1.SetData(row, 8, dataBuffer.inCor);
			c1FlexGrid1.SetData(row, 9, dataBuffer.inIGR);
			c1FlexGrid1.SetData(row, 10, dataBuffer.X);
			c1FlexGrid1.SetData(row, 11, dataBuffer.Y);
			c1FlexGrid1.SetData(row, 12, dataBuffer.begin);
			c1FlexGrid1.SetData(row, 13, dataBuffer.end);
			c1FlexGrid1.SetData(row, 14, dataBuffer.prim);
			if (row == c1FlexGrid1.Rows.Count - 1 && !rowIsEmpty(row))
			{
				c1FlexGrid1.Rows.Add();
				c1FlexGrid1.Rows[c1FlexGrid1.Rows.Count - 1].Height = -1;
			}
			renumberRows();
		}

		private void addRow_1()
		{
			if (!rowCommandAllowed(c1FlexGrid1))
				return;
			int row = c1FlexGrid1.Row;
			c1FlexGrid1.Rows.Insert(row);
			c1FlexGrid1.Rows[row].Height = -1;
			c1FlexGrid1.Row = row;
			renumberRows();
		}

		/// <summary>
		/// A hole is deleted with its layers, water levels and samples, after the user agrees.
		/// </summary>
		private void delRow_1()
		{
			if (!rowCommandAllowed(c1FlexGrid1))
				return;
			int row = c1FlexGrid1.Row;
			if (rowIsEmpty(row) && row == c1FlexGrid1.Rows.Count - 1)
				return;
			string obozn = Convert.ToString(c1FlexGrid1.GetData(row, 1));
			if (MessageBox.Show("Удалить скважину " + obozn + "?", "Предупреждение при изменении данных", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
				return;
			foreach (DataSet ds in new DataSet[] { tmpHoleDataSet, holeDataSet })
			{
				foreach (string table in new string[] { "РГЭ", "УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД", "ОТБОР_ГРУНТОВ" })
				{
					for (int i = ds.Tables[table].Rows.Count - 1; i >= 0; i--)
					{
						if (Convert.ToString(ds.Tables[table].Rows[i]["ОбознCкважины"]) == obozn)
							ds.Tables[table].Rows.RemoveAt(i);
					}
				}
			}
			holeObozn = null;
			c1FlexGrid1.Rows.Remove(row);
			if (row >= c1FlexGrid1.Rows.Count)
				row--;
			if (row >= 1)
				c1FlexGrid1.Row = row;
			loadHoleTables();
			renumberRows();
		}

		private void copyRow_2()
		{
			if (!rowCommandAllowed(c1FlexGrid2) || rowIsEmpty_1(c1FlexGrid2.Row))
				return;
			int row = c1FlexGrid2.Row;
			dataBufferRGE.name = Convert.ToString(c1FlexGrid2.GetData(row, 2));
			dataBufferRGE.num = Convert.ToString(c1FlexGrid2.GetData(row, 3));
			dataBufferRGE.gi = Convert.ToString(c1FlexGrid2.GetData(row, 4));
			dataBufferRGE.depfrom = Convert.ToDouble(c1FlexGrid2.GetData(row, 5));
			dataBufferRGE.depto = Convert.ToDouble(c1FlexGrid2.GetData(row, 6));
			dataBufferRGE.thick = Convert.ToDouble(c1FlexGrid2.GetData(row, 7));
			dataBufferRGE.otm = Convert.ToDouble(c1FlexGrid2.GetData(row, 8));
			dataBufferRGE.cons = Convert.ToString(c1FlexGrid2.GetData(row, 9));
			dataBufferRGE.sgg = Convert.ToString(c1FlexGrid2.GetData(row, 10));
			dataBufferRGE.fullop = Convert.ToString(c1FlexGrid2.GetData(row, 11));
			dataBufferRGE.pods = Convert.ToBoolean(c1FlexGrid2.GetData(row, 12));
			dataBufferRGE.prim = Convert.ToString(c1FlexGrid2.GetData(row, 13));
			dataBufferRGE.hatch = Convert.ToString(c1FlexGrid2.GetData(row, 14));
			dataBufferRGE.resist = Convert.ToDouble(c1FlexGrid2.GetData(row, 15));
		}

		/// <summary>
		/// The pasted layer keeps its thickness and goes under the layer above it.
		/// </summary>
		private void pasteRow_2()
		{
			if (!rowCommandAllowed(c1FlexGrid2) || dataBufferRGE.name == null)
				return;
			int row = c1FlexGrid2.Row;
			c1FlexGrid2.SetData(row, 2, dataBufferRGE.name);
			c1FlexGrid2.SetData(row, 3, dataBufferRGE.num);
			c1FlexGrid2.SetData(row, 4, dataBufferRGE.gi);
			c1FlexGrid2.SetData(row, 5, dataBufferRGE.depfrom);
			c1FlexGrid2.SetData(row, 6, dataBufferRGE.depto);
			c1FlexGrid2.SetData(row, 7, dataBufferRGE.thick);
			c1FlexGrid2.SetData(row, 8, dataBufferRGE.otm);
			c1FlexGrid2.SetData(row, 9, dataBufferRGE.cons);
			c1FlexGrid2.SetData(row, 10, dataBufferRGE.sgg);
			c1FlexGrid2.SetData(row, 11, dataBufferRGE.fullop);
			c1FlexGrid2.SetData(row, 12, dataBufferRGE.pods);
			c1FlexGrid2.SetData(row, 13, dataBufferRGE.prim);
			c1FlexGrid2.SetData(row, 14, dataBufferRGE.hatch);
			c1FlexGrid2.SetData(row, 15, dataBufferRGE.resist);
			bool depthMode = btn_depth.Checked;
			btn_depth.Checked = false;
			calcDepths();
			btn_depth.Checked = depthMode;
			if (row == c1FlexGrid2.Rows.Count - 1)
			{
				c1FlexGrid2.Rows.Add();
				c1FlexGrid2.Rows[c1FlexGrid2.Rows.Count - 1].Height = -1;
			}
			renumberRows_1();
		}

		private void addRow_2()
		{
			if (!rowCommandAllowed(c1FlexGrid2))
				return;
			int row = c1FlexGrid2.Row;
			c1FlexGrid2.Rows.Insert(row);
			c1FlexGrid2.Rows[row].Height = -1;
			c1FlexGrid2.Row = row;
			renumberRows_1();
		}

		private void delRow_2()
		{
			if (!rowCommandAllowed(c1FlexGrid2))
				return;
			int row = c1FlexGrid2.Row;
			if (rowIsEmpty_1(row) && row == c1FlexGrid2.Rows.Count - 1)
				return;
			copyRow_2();
			c1FlexGrid2.Rows.Remove(row);
			if (row >= c1FlexGrid2.Rows.Count)
				row--;
			if (row >= 1)
				c1FlexGrid2.Row = row;
			calcDepths();
			renumberRows_1();
		}

		private void copyRow_3()
		{
			if (!rowCommandAllowed(c1FlexGrid3) || rowIsEmpty_2(c1FlexGrid3.Row))
				return;
			int row = c1FlexGrid3.Row;
			dataBufferUPW.depth_P = Convert.ToDouble(c1FlexGrid3.GetData(row, 1));
			dataBufferUPW.data_P = Convert.ToDateTime(c1FlexGrid3.GetData(row, 2));
			dataBufferUPW.depth_U = Convert.ToDouble(c1FlexGrid3.GetData(row, 3));
			dataBufferUPW.data_U = Convert.ToDateTime(c1FlexGrid3.GetData(row, 4));
			dataBufferUPW.prim = Convert.ToString(c1FlexGrid3.GetData(row, 5));
		}

		private void pasteRow_3()
		{
			if (!rowCommandAllowed(c1FlexGrid3) || dataBufferUPW.prim == null)
				return;
			int row = c1FlexGrid3.Row;
			c1FlexGrid3.SetData(row, 1, dataBufferUPW.depth_P);
			c1FlexGrid3.SetData(row, 2, dataBufferUPW.data_P);
			c1FlexGrid3.SetData(row, 3, dataBufferUPW.depth_U);
			c1FlexGrid3.SetData(row, 4, dataBufferUPW.data_U);
			c1FlexGrid3.SetData(row, 5, dataBufferUPW.prim);
			if (row == c1FlexGrid3.Rows.Count - 1)
			{
				c1FlexGrid3.Rows.Add();
				c1FlexGrid3.Rows[c1FlexGrid3.Rows.Count - 1].Height = -1;
			}
			renumberRows_2();
		}

		private void addRow_3()
		{
			if (!rowCommandAllowed(c1FlexGrid3))
				return;
			int row = c1FlexGrid3.Row;
			c1FlexGrid3.Rows.Insert(row);
			c1FlexGrid3.Rows[row].Height = -1;
			c1FlexGrid3.Row = row;
			renumberRows_2();
		}

		private void delRow_3()
		{
			if (!rowCommandAllowed(c1FlexGrid3))
				return;
			int row = c1FlexGrid3.Row;
			if (rowIsEmpty_2(row) && row == c1FlexGrid3.Rows.Count - 1)
				return;
			copyRow_3();
			c1FlexGrid3.Rows.Remove(row);
			if (row >= c1FlexGrid3.Rows.Count)
				row--;
			if (row >= 1)
				c1FlexGrid3.Row = row;
			renumberRows_2();
		}

		private void copyRow_4()
		{
			if (!rowCommandAllowed(c1FlexGrid4) || rowIsEmpty_3(c1FlexGrid4.Row))
				return;
			int row = c1FlexGrid4.Row;
			dataBufferOtbor.type = Convert.ToString(c1FlexGrid4.GetData(row, 1));
			dataBufferOtbor.depth = Convert.ToDouble(c1FlexGrid4.GetData(row, 2));
			dataBufferOtbor.number = Convert.ToString(c1FlexGrid4.GetData(row, 3));
			dataBufferOtbor.prim = Convert.ToString(c1FlexGrid4.GetData(row, 4));
		}

		private void pasteRow_4()
		{
			if (!rowCommandAllowed(c1FlexGrid4) || dataBufferOtbor.type == null)
				return;
			int row = c1FlexGrid4.Row;
			c1FlexGrid4.SetData(row, 1, dataBufferOtbor.type);
			c1FlexGrid4.SetData(row, 2, dataBufferOtbor.depth);
			c1FlexGrid4.SetData(row, 3, dataBufferOtbor.number);
			c1FlexGrid4.SetData(row, 4, dataBufferOtbor.prim);
			if (row == c1FlexGrid4.Rows.Count - 1)
			{
				c1FlexGrid4.Rows.Add();
				c1FlexGrid4.Rows[c1FlexGrid4.Rows.Count - 1].Height = -1;
			}
			renumberRows_3();
		}

		private void addRow_4()
		{
			if (!rowCommandAllowed(c1FlexGrid4))
				return;
			int row = c1FlexGrid4.Row;
			c1FlexGrid4.Rows.Insert(row);
			c1FlexGrid4.Rows[row].Height = -1;
			c1FlexGrid4.Row = row;
			renumberRows_3();
		}

		private void delRow_4()
		{
			if (!rowCommandAllowed(c1FlexGrid4))
				return;
			int row = c1FlexGrid4.Row;
			if (rowIsEmpty_3(row) && row == c1FlexGrid4.Rows.Count - 1)
				return;
			copyRow_4();
			c1FlexGrid4.Rows.Remove(row);
			if (row >= c1FlexGrid4.Rows.Count)
				row--;
			if (row >= 1)
				c1FlexGrid4.Row = row;
			renumberRows_3();
		}

		#endregion

		#region Литология скважины

		/// <summary>
		/// Remembers the current hole as the source of its lithology.
		/// </summary>
		private void copyLyto()
		{
			if (rowIsEmpty(c1FlexGrid1.Row))
				return;
			saveGridNoClear();
			copyLytoObozn = Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row, 1));
		}

		/// <summary>
		/// The layers of the copied hole replace those of the current hole; with the depth check on
		/// they must fit in the current hole's depth.
		/// </summary>
		private void repLyto()
		{
			if (rowIsEmpty(c1FlexGrid1.Row) || string.IsNullOrEmpty(copyLytoObozn))
				return;
			string obozn = Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row, 1));
			if (obozn == copyLytoObozn)
				return;
			saveGridNoClear();
			DataTable table = tmpHoleDataSet.Tables["РГЭ"];
			List<DataRow> source = new List<DataRow>();
			double bottom = 0;
			foreach (DataRow row in table.Rows)
			{
				if (Convert.ToString(row["ОбознCкважины"]) == copyLytoObozn)
				{
					source.Add(row);
					bottom = Math.Max(bottom, Convert.ToDouble(row["Глубина до"]));
				}
			}
			double holeDepth = Convert.ToDouble(c1FlexGrid1.GetData(c1FlexGrid1.Row, 5));
			if (needDepthCheck && holeDepth > 0 && bottom > holeDepth + 0.001)
			{
				MessageBox.Show("Литология скважины " + copyLytoObozn + " глубже скважины " + obozn + " (" + holeDepth.ToString("0.00") + ").");
				return;
			}
			if (MessageBox.Show("Заменить литологию скважины " + obozn + " литологией скважины " + copyLytoObozn + "?", "Предупреждение при изменении данных", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
				return;
			for (int i = table.Rows.Count - 1; i >= 0; i--)
			{
				if (Convert.ToString(table.Rows[i]["ОбознCкважины"]) == obozn)
					table.Rows.RemoveAt(i);
			}
			foreach (DataRow row in source)
			{
				DataRow copy = table.NewRow();
				foreach (DataColumn col in table.Columns)
				{
					if (col.ColumnName != "ID")
						copy[col] = row[col];
				}
				copy["ОбознCкважины"] = obozn;
				table.Rows.Add(copy);
			}
			copyTmpToLyto();
			holeObozn = null;
			loadHoleTables();
			menu_syncotm_Click(this, EventArgs.Empty);
		}

		private void delLyto()
		{
			if (rowIsEmpty(c1FlexGrid1.Row))
				return;
			string obozn = Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row, 1));
			if (MessageBox.Show("Удалить литологию скважины " + obozn + "?", "Предупреждение при изменении данных", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
				return;
			c1FlexGrid2.FinishEditing();
			c1FlexGrid2.Rows.Count = 1;
			c1FlexGrid2.Rows.Add();
			c1FlexGrid2.Rows[1].Height = -1;
			copyGridToLytoTmp(obozn);
			copyTmpToLyto();
		}

		/// <summary>
		/// Opens the working soil list over this form; it inserts or replaces layers of the current
		/// hole and enables this form again when it closes.
		/// </summary>
		private void showDialog()
		{
			c1FlexGrid1.FinishEditing();
			c1FlexGrid2.FinishEditing();
			// The list changes layers in the working tables and shows them again from there.
			storeHoleTables();
			RGEworkSet rws = new RGEworkSet(DBRGEfile, projectPath);
			rws.parent = this;
			Enabled = false;
			rws.Show();
		}

		#endregion

		#region Рабочие таблицы и таблицы скважин

		/// <summary>
		/// Replaces a table of the holes with the rows of the working table of the same name (every
		/// column both have, the row numbers ID given anew).
		/// </summary>
		private void copyTmpTable(string name)
		{
			DataTable from = tmpHoleDataSet.Tables[name];
			DataTable to = holeDataSet.Tables[name];
			to.Rows.Clear();
			foreach (DataRow row in from.Rows)
			{
				addTmpRow(row, to);
			}
		}

		private static void addTmpRow(DataRow row, DataTable to)
		{
			DataRow newRow = to.NewRow();
			foreach (DataColumn col in row.Table.Columns)
			{
				if (col.ColumnName != "ID" && to.Columns.Contains(col.ColumnName))
				{
					newRow[col.ColumnName] = row[col];
				}
			}
			to.Rows.Add(newRow);
		}

		private void copyTmpToHoles()
		{
			copyTmpTable("СКВАЖИНЫ");
		}

		private void copyTmpToLyto()
		{
			copyTmpTable("РГЭ");
		}

		private void copyTmpToUPW()
		{
			copyTmpTable("УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД");
		}

		private void copyTmpToOtbor()
		{
			copyTmpTable("ОТБОР_ГРУНТОВ");
		}

		/// <summary>
		/// Appends the working holes whose designation the holes do not have yet; returns the
		/// designations that were there already.
		/// </summary>
		private List<string> addTmpToHoles()
		{
			List<string> dubs = new List<string>();
			DataTable to = holeDataSet.Tables["СКВАЖИНЫ"];
			foreach (DataRow row in tmpHoleDataSet.Tables["СКВАЖИНЫ"].Rows)
			{
				string obozn = Convert.ToString(row["Обозначение"]);
				if (Array.Exists(to.Select(), r => Convert.ToString(r["Обозначение"]) == obozn))
				{
					dubs.Add(obozn);
					continue;
				}
				addTmpRow(row, to);
			}
			return dubs;
		}

		private void addTmpToTable(string name, List<string> dubs)
		{
			DataTable to = holeDataSet.Tables[name];
			foreach (DataRow row in tmpHoleDataSet.Tables[name].Rows)
			{
				if (!dubs.Contains(Convert.ToString(row["ОбознCкважины"])))
				{
					addTmpRow(row, to);
				}
			}
		}

		private void addTmpToLyto(List<string> dubs)
		{
			addTmpToTable("РГЭ", dubs);
		}

		private void addTmpToOtbor(List<string> dubs)
		{
			addTmpToTable("ОТБОР_ГРУНТОВ", dubs);
		}

		private void addTmpToUPW(List<string> dubs)
		{
			addTmpToTable("УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД", dubs);
		}

		#endregion
	}
}
