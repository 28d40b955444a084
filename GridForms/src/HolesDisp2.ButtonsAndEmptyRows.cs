/*
 * Button handlers for a hole-editing form, plus helpers that find, remove, move and number empty
 * rows in its four grids. Most action buttons follow one sequence: commit or check input, set a
 * numeric exitCode, call saveGrid, record savedTopRow and savedRow, then Close, so whatever reads
 * the form afterwards sees which action was chosen. OK and Apply instead pass invalidData and
 * invalidDepth and then call saveGrid_OK. Each rowIsEmpty variant defines "empty" for one grid by
 * its columns, and the delete, move and renumber helpers depend on it; row 0 is treated as the
 * header and is skipped.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
namespace GridForms
{

	public partial class HolesDisp2 : Form
	{
		private void btn_zap_hole_Click(object sender, EventArgs e)
		{
			exitCode = 2;
			// Rows.Count includes header row 0, so ">= 3" means at least two data rows; only then
			// is the selection reset to row 1, which makes savedRow 1. With one data row or none,
			// the current row is kept.
			if (c1FlexGrid1.Rows.Count >= 3)
			{
				c1FlexGrid1.Row = 1;
			}
			saveGrid();
			// The position is read after saveGrid, just before Close, and left in the fields for
			// use after the form closes.
			savedTopRow = c1FlexGrid1.TopRow;
			savedRow = c1FlexGrid1.Row;
			Close();
		}

		/// <summary>
		/// Same sequence as btn_zap_hole_Click, but the exit code is 5.
		/// </summary>
		private void btn_cr_holes_Click(object sender, EventArgs e)
		{
			exitCode = 5;
			if (c1FlexGrid1.Rows.Count >= 3)
			{
				c1FlexGrid1.Row = 1;
			}
			saveGrid();
			savedTopRow = c1FlexGrid1.TopRow;
			savedRow = c1FlexGrid1.Row;
			Close();
		}

		/// <summary>
		/// Same sequence again, with exit code 6.
		/// </summary>
		private void btn_del_holes_Click(object sender, EventArgs e)
		{
			exitCode = 6;
			if (c1FlexGrid1.Rows.Count >= 3)
			{
				c1FlexGrid1.Row = 1;
			}
			saveGrid();
			savedTopRow = c1FlexGrid1.TopRow;
			savedRow = c1FlexGrid1.Row;
			Close();
		}

		/// <summary>
		/// Returns silently if the current row is empty or getProjData reports failure. Only then
		/// are obozn, from column 1, and dist, from the projected distance, set with exit code 3.
		/// </summary>
		private void btn_getotm_Click(object sender, EventArgs e)
		{
			if (rowIsEmpty(c1FlexGrid1.Row))
			{
				return;
			}
			string projPicket = "";
			double projPlus = 0.0;
			bool inCorridor = false;
			bool inGeo = false;
			double projDist = 0.0;
			double projOtm = 0.0;
			// getProjData fills every ref value, but only projDist is used after this call.
			if (!getProjData(Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row, 1)), ref projDist, ref projPicket, ref projPlus, ref inCorridor, ref inGeo, ref projOtm))
			{
				return;
			}
			obozn = Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row, 1));
			dist = projDist;
			exitCode = 3;
			saveGrid();
			savedTopRow = c1FlexGrid1.TopRow;
			savedRow = c1FlexGrid1.Row;
			Close();
		}

		private void btn_getallotm_Click(object sender, EventArgs e)
		{
			// FinishEditing on all four grids commits any cell still being edited, so the checks
			// and saves below see the typed values.
			c1FlexGrid1.FinishEditing();
			c1FlexGrid2.FinishEditing();
			c1FlexGrid3.FinishEditing();
			c1FlexGrid4.FinishEditing();
			// A count of 1 or less means only the header row exists.
			if (c1FlexGrid1.Rows.Count <= 1)
			{
				return;
			}
			// An empty current row moves the selection up by one, for example Row 5 to Row 4. Row
			// 1 stays selected even when it is empty.
			if (rowIsEmpty(c1FlexGrid1.Row) && c1FlexGrid1.Row > 1)
			{
				int row = c1FlexGrid1.Row;
				row--;
				c1FlexGrid1.Row = row;
			}
			exitCode = 4;
			saveGrid();
			savedTopRow = c1FlexGrid1.TopRow;
			savedRow = c1FlexGrid1.Row;
			Close();
		}

		/// <summary>
		/// After invalidData passes, copies column 4 into column 3 for each visible data row;
		/// filtered-out rows keep their column 3. The form stays open and exitCode is not changed.
		/// </summary>
		private void btn_eqotm_Click(object sender, EventArgs e)
		{
			c1FlexGrid1.FinishEditing();
			c1FlexGrid2.FinishEditing();
			c1FlexGrid3.FinishEditing();
			c1FlexGrid4.FinishEditing();
			if (c1FlexGrid1.Rows.Count <= 1)
			{
				return;
			}
			if (invalidData())
			{
				return;
			}
			for (int i = 1; i < c1FlexGrid1.Rows.Count; i++)
			{
				if (c1FlexGrid1.Rows[i].Visible)
				{
					c1FlexGrid1.SetData(i, 3, c1FlexGrid1.GetData(i, 4));
				}
			}
		}

		private void btn_holetoigr_Click(object sender, EventArgs e)
		{
			c1FlexGrid1.FinishEditing();
			c1FlexGrid2.FinishEditing();
			c1FlexGrid3.FinishEditing();
			c1FlexGrid4.FinishEditing();
			if (c1FlexGrid1.Rows.Count <= 1)
			{
				return;
			}
			if (rowIsEmpty(c1FlexGrid1.Row))
			{
				return;
			}
			if (invalidData())
			{
				return;
			}
			int row = c1FlexGrid1.Row;
			obozn = Convert.ToString(c1FlexGrid1.GetData(row, 1));
			holeX = Convert.ToDouble(c1FlexGrid1.GetData(row, 10));
			holeY = Convert.ToDouble(c1FlexGrid1.GetData(row, 11));
			holeZ = Convert.ToDouble(c1FlexGrid1.GetData(row, 3));
			// Column 6 equal to this fixed text gives holeType 0; any other value, blank included,
			// gives 1.
			if (Convert.ToString(c1FlexGrid1.GetData(row, 6)) == "скважина")
			{
				holeType = 0;
			}
			else
			{
				holeType = 1;
			}
			exitCode = 7;
			saveGrid();
			savedTopRow = c1FlexGrid1.TopRow;
			savedRow = c1FlexGrid1.Row;
			Close();
		}

		private void btn_workset_Click(object sender, EventArgs e)
		{
			showDialog();
		}


		/// <summary>
		/// Swaps which of c1FlexGrid2's columns 6 and 7 is editable. When btn_depth is checked,
		/// column 6 takes the Normal_D style and is editable while column 7 takes ReadOnly_D and is
		/// locked; otherwise the roles reverse. Both columns stay double with "0.00" format.
		/// </summary>
		private void btn_depth_CheckedChanged(object sender, EventArgs e)
		{
			c1FlexGrid2.FinishEditing();
			// If an editor with CausesValidation is still present after FinishEditing, the layout
			// is left unchanged.
			if (c1FlexGrid2.Editor != null && c1FlexGrid2.Editor.CausesValidation)
			{
				return;
			}
			if (btn_depth.Checked)
			{
				c1FlexGrid2.Cols[6].Style = c1FlexGrid2.Styles["Normal_D"];
				c1FlexGrid2.Cols[6].DataType = typeof(double);
				c1FlexGrid2.Cols[6].Style.Format = "0.00";
				c1FlexGrid2.Cols[7].Style = c1FlexGrid2.Styles["ReadOnly_D"];
				c1FlexGrid2.Cols[7].DataType = typeof(double);
				c1FlexGrid2.Cols[7].Style.Format = "0.00";
				c1FlexGrid2.Cols[6].AllowEditing = true;
				c1FlexGrid2.Cols[7].AllowEditing = false;
			}
			else
			{
				c1FlexGrid2.Cols[6].Style = c1FlexGrid2.Styles["ReadOnly_D"];
				c1FlexGrid2.Cols[6].DataType = typeof(double);
				c1FlexGrid2.Cols[6].Style.Format = "0.00";
				c1FlexGrid2.Cols[7].Style = c1FlexGrid2.Styles["Normal_D"];
				c1FlexGrid2.Cols[7].DataType = typeof(double);
				c1FlexGrid2.Cols[7].Style.Format = "0.00";
				c1FlexGrid2.Cols[6].AllowEditing = false;
				c1FlexGrid2.Cols[7].AllowEditing = true;
			}
		
		}

		/// <summary>
		/// Same body as btn_depth_CheckedChanged, and it also reads btn_depth.Checked, so the
		/// resulting layout depends only on btn_depth's state.
		/// </summary>
		private void btn_thick_CheckedChanged(object sender, EventArgs e)
		{
			c1FlexGrid2.FinishEditing();
			if (c1FlexGrid2.Editor != null && c1FlexGrid2.Editor.CausesValidation)
			{
				return;
			}
			if (btn_depth.Checked)
			{
				c1FlexGrid2.Cols[6].Style = c1FlexGrid2.Styles["Normal_D"];
				c1FlexGrid2.Cols[6].DataType = typeof(double);
				c1FlexGrid2.Cols[6].Style.Format = "0.00";
				c1FlexGrid2.Cols[7].Style = c1FlexGrid2.Styles["ReadOnly_D"];
				c1FlexGrid2.Cols[7].DataType = typeof(double);
				c1FlexGrid2.Cols[7].Style.Format = "0.00";
				c1FlexGrid2.Cols[6].AllowEditing = true;
				c1FlexGrid2.Cols[7].AllowEditing = false;
			}
			else
			{
				c1FlexGrid2.Cols[6].Style = c1FlexGrid2.Styles["ReadOnly_D"];
				c1FlexGrid2.Cols[6].DataType = typeof(double);
				c1FlexGrid2.Cols[6].Style.Format = "0.00";
				c1FlexGrid2.Cols[7].Style = c1FlexGrid2.Styles["Normal_D"];
				c1FlexGrid2.Cols[7].DataType = typeof(double);
				c1FlexGrid2.Cols[7].Style.Format = "0.00";
				c1FlexGrid2.Cols[6].AllowEditing = false;
				c1FlexGrid2.Cols[7].AllowEditing = true;
			}
		
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			c1FlexGrid1.FinishEditing();
			c1FlexGrid2.FinishEditing();
			c1FlexGrid3.FinishEditing();
			c1FlexGrid4.FinishEditing();
			// Row is set to 1 before validation runs.
			c1FlexGrid1.Row = 1;
			if (invalidData())
			{
				return;
			}
			if (invalidDepth())
			{
				// A depth problem switches tab_lyto to its first tab and focuses c1FlexGrid2, and
				// the form stays open.
				tab_lyto.SelectedIndex = 0;
				c1FlexGrid2.Focus();
				return;
			}
			saveGrid_OK();
			// OK uses exit code 100 and Apply uses 101; neither stores savedTopRow or savedRow.
			exitCode = 100;
			Close();
		}

		private void btnApply_Click(object sender, EventArgs e)
		{
			c1FlexGrid1.FinishEditing();
			c1FlexGrid2.FinishEditing();
			c1FlexGrid3.FinishEditing();
			c1FlexGrid4.FinishEditing();
			c1FlexGrid1.Row = 1;
			if (invalidData())
			{
				return;
			}
			if (invalidDepth())
			{
				tab_lyto.SelectedIndex = 0;
				c1FlexGrid2.Focus();
				return;
			}
			saveGrid_OK();
			exitCode = 101;
			Close();
		}
		/// <summary>
		/// Cancel commits edits and closes without saving, so exitCode keeps whatever value it
		/// already had.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			c1FlexGrid1.FinishEditing();
			c1FlexGrid2.FinishEditing();
			c1FlexGrid3.FinishEditing();
			c1FlexGrid4.FinishEditing();
			Close();
		}

		/// <summary>
		/// A row counts as empty when columns 1 and 6 are blank after trimming, columns 3, 4, 5, 10
		/// and 11 are zero, and flags 7, 8 and 9 are false. Null cells convert to "", 0 and false.
		/// An index outside 1..Count-1, header row 0 included, returns true.
		/// </summary>
		public bool rowIsEmpty(int i)
		{
			if (i > 0 && i < c1FlexGrid1.Rows.Count)
			{
				if (Convert.ToString(c1FlexGrid1.GetData(i, 1)).Trim() != "")
				{
					return false;
				}
				if (Convert.ToDouble(c1FlexGrid1.GetData(i, 3)) != 0.0)
				{
					return false;
				}
				if (Convert.ToDouble(c1FlexGrid1.GetData(i, 4)) != 0.0)
				{
					return false;
				}
				if (Convert.ToDouble(c1FlexGrid1.GetData(i, 5)) != 0.0)
				{
					return false;
				}
				if (Convert.ToString(c1FlexGrid1.GetData(i, 6)).Trim() != "")
				{
					return false;
				}
				if (Convert.ToBoolean(c1FlexGrid1.GetData(i, 7)))
				{
					return false;
				}
				if (Convert.ToBoolean(c1FlexGrid1.GetData(i, 8)))
				{
					return false;
				}
				if (Convert.ToBoolean(c1FlexGrid1.GetData(i, 9)))
				{
					return false;
				}
				if (Convert.ToDouble(c1FlexGrid1.GetData(i, 10)) != 0.0)
				{
					return false;
				}
				if (Convert.ToDouble(c1FlexGrid1.GetData(i, 11)) != 0.0)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// For c1FlexGrid2, columns 2–4, 9–11, 13 and 14 are checked as text, 5–8 and 15 as
		/// numbers, and 12 as a flag.
		/// </summary>
		public bool rowIsEmpty_1(int i)
		{
			if (i > 0 && i < c1FlexGrid2.Rows.Count)
			{
				if (Convert.ToString(c1FlexGrid2.GetData(i, 2)).Trim() != "")
				{
					return false;
				}
				if (Convert.ToString(c1FlexGrid2.GetData(i, 3)).Trim() != "")
				{
					return false;
				}
				if (Convert.ToString(c1FlexGrid2.GetData(i, 4)).Trim() != "")
				{
					return false;
				}
				if (Convert.ToDouble(c1FlexGrid2.GetData(i, 5)) != 0.0)
				{
					return false;
				}
				if (Convert.ToDouble(c1FlexGrid2.GetData(i, 6)) != 0.0)
				{
					return false;
				}
				if (Convert.ToDouble(c1FlexGrid2.GetData(i, 7)) != 0.0)
				{
					return false;
				}
				if (Convert.ToDouble(c1FlexGrid2.GetData(i, 8)) != 0.0)
				{
					return false;
				}
				if (Convert.ToString(c1FlexGrid2.GetData(i, 9)).Trim() != "")
				{
					return false;
				}
				if (Convert.ToString(c1FlexGrid2.GetData(i, 10)).Trim() != "")
				{
					return false;
				}
				if (Convert.ToString(c1FlexGrid2.GetData(i, 11)).Trim() != "")
				{
					return false;
				}
				if (Convert.ToBoolean(c1FlexGrid2.GetData(i, 12)))
				{
					return false;
				}
				if (Convert.ToString(c1FlexGrid2.GetData(i, 13)).Trim() != "")
				{
					return false;
				}
				if (Convert.ToString(c1FlexGrid2.GetData(i, 14)).Trim() != "")
				{
					return false;
				}
				if (Convert.ToDouble(c1FlexGrid2.GetData(i, 15)) != 0.0)
				{
					return false;
				}
			}
			return true;
		}

		public bool rowIsEmpty_2(int i)
		{
			if (i > 0 && i < c1FlexGrid3.Rows.Count)
			{
				// Columns 1 and 3 are tested for null only, so any stored value, even 0 or "",
				// makes the row non-empty.
				if (c1FlexGrid3.GetData(i, 1) != null)
				{
					return false;
				}
				if (c1FlexGrid3.GetData(i, 3) != null)
				{
					return false;
				}
				if (Convert.ToString(c1FlexGrid3.GetData(i, 5)).Trim() != "")
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// For c1FlexGrid4, columns 1, 3 and 4 are checked as text and column 2 as a number.
		/// </summary>
		public bool rowIsEmpty_3(int i)
		{
			if (i > 0 && i < c1FlexGrid4.Rows.Count)
			{
				if (Convert.ToString(c1FlexGrid4.GetData(i, 1)).Trim() != "")
				{
					return false;
				}
				if (Convert.ToDouble(c1FlexGrid4.GetData(i, 2)) != 0.0)
				{
					return false;
				}
				if (Convert.ToString(c1FlexGrid4.GetData(i, 3)).Trim() != "")
				{
					return false;
				}
				if (Convert.ToString(c1FlexGrid4.GetData(i, 4)).Trim() != "")
				{
					return false;
				}
			}
			return true;
		}

		private void deleteEmptyRows()
		{
			for (int i = 1; i < c1FlexGrid1.Rows.Count; i++)
			{
				if (rowIsEmpty(i))
				{
					c1FlexGrid1.Rows.Remove(i);
					// After Remove, the next row shifts into index i, so i is stepped back to
					// check it. Example: rows 2 and 3 empty; row 2 is removed, old row 3 becomes
					// row 2, and it is checked next.
					i--;
				}
			}
		}

		private void deleteEmptyRows_1()
		{
			for (int i = 1; i < c1FlexGrid2.Rows.Count; i++)
			{
				if (rowIsEmpty_1(i))
				{
					c1FlexGrid2.Rows.Remove(i);
					i--;
				}
			}
		}

		private void deleteEmptyRows_2()
		{
			for (int i = 1; i < c1FlexGrid3.Rows.Count; i++)
			{
				if (rowIsEmpty_2(i))
				{
					c1FlexGrid3.Rows.Remove(i);
					i--;
				}
			}
		}

		private void deleteEmptyRows_3()
		{
			for (int i = 1; i < c1FlexGrid4.Rows.Count; i++)
			{
				if (rowIsEmpty_3(i))
				{
					c1FlexGrid4.Rows.Remove(i);
					i--;
				}
			}
		}

		private void moveEmptyRows()
		{
			// The walk runs from the bottom up, moving each empty row to the end; rows already
			// moved lie behind the cursor. Example: Count 5 with row 2 empty; row 2 moves to index
			// 4, rows 3 and 4 shift up, and the loop goes on at row 1. Non-empty rows keep their
			// order.
			for (int row = c1FlexGrid1.Rows.Count - 1; row > 0; row--)
			{
				// An empty row already at the last index is not moved.
				if (rowIsEmpty(row) && row < c1FlexGrid1.Rows.Count - 1)
				{
					c1FlexGrid1.Rows.Move(row, c1FlexGrid1.Rows.Count - 1);
				}
			}
		}

		private void moveEmptyRows_1()
		{
			for (int row = c1FlexGrid2.Rows.Count - 1; row > 0; row--)
			{
				if (rowIsEmpty_1(row) && row < c1FlexGrid2.Rows.Count - 1)
				{
					c1FlexGrid2.Rows.Move(row, c1FlexGrid2.Rows.Count - 1);
				}
			}
		}

		private void moveEmptyRows_2()
		{
			for (int row = c1FlexGrid3.Rows.Count - 1; row > 0; row--)
			{
				if (rowIsEmpty_2(row) && row < c1FlexGrid3.Rows.Count - 1)
				{
					c1FlexGrid3.Rows.Move(row, c1FlexGrid3.Rows.Count - 1);
				}
			}
		}

		private void moveEmptyRows_3()
		{
			for (int row = c1FlexGrid4.Rows.Count - 1; row > 0; row--)
			{
				if (rowIsEmpty_3(row) && row < c1FlexGrid4.Rows.Count - 1)
				{
					c1FlexGrid4.Rows.Move(row, c1FlexGrid4.Rows.Count - 1);
				}
			}
		}

		/// <summary>
		/// Numbers column 0 from 1 upward for visible, non-empty rows. Hidden and empty rows keep
		/// their old column 0. Example: visible rows 1 filled, 2 empty, 3 filled give 1, unchanged,
		/// 2.
		/// </summary>
		private void renumberRows()
		{
			int number = 1;
			for (int i = 1; i < c1FlexGrid1.Rows.Count; i++)
			{
				if (!menu_filter.Checked || c1FlexGrid1.Rows[i].Visible)
				{
					if (!rowIsEmpty(i) && c1FlexGrid1.Rows[i].Visible)
					{
						c1FlexGrid1.SetData(i, 0, number);
						number++;
					}
				}
			}
		}

		/// <summary>
		/// The same numbering for c1FlexGrid2, without any visibility check.
		/// </summary>
		public void renumberRows_1()
		{
			int number = 1;
			for (int i = 1; i < c1FlexGrid2.Rows.Count; i++)
			{
				if (!rowIsEmpty_1(i))
				{
					c1FlexGrid2.SetData(i, 0, number);
					number++;
				}
			}
		}

	}

}
