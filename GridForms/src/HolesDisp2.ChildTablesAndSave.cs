/*
 * Merges hole records held in the vez_* arrays into the hole grid (c1FlexGrid1) and fills three
 * child grids (c1FlexGrid2–4) from the РГЭ, УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД and ОТБОР_ГРУНТОВ tables of
 * holeDataSet for one hole designation. It also writes the grids back through the copyGridTo*Tmp
 * and copyTmpTo* helpers. Every save path commits pending edits on all four grids first, copies
 * the hole grid, and then copies the child grids for the hole at the current row. invalidData
 * rejects blank or duplicate designations and coordinates that coincide within 0.01. Grid Enter
 * handlers track the focused grid in the shared activeTable field, and the tab handlers route
 * focus to the grids.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace GridForms
{
  public partial class HolesDisp2 : Form
  {
    /// <summary>
    /// For each index i this reads vez_holeXArray, vez_holeYArray and vez_holeZArray at the same
    /// index, so those arrays must be at least as long as vez_holeOboznArray.
    /// </summary>
    private void addVEZHoleRecords()
    {
      int pos, i;
      int record_shift;
      double x, y;
      DialogResult result;

      for (i = 0; i < vez_holeOboznArray.Length; i++)
      {
        pos = 0;
        record_shift = -1;
        // Row 0 is the header, so the scan starts at 1 and stops at the first row matching by name
        // (pos 1) or by position (pos 2). A position match on an earlier row therefore hides a
        // name match further down.
        for (int r = 1; r < c1FlexGrid1.Rows.Count; r++)
        {
          string holeObozn = Convert.ToString(c1FlexGrid1.GetData(r, 1));
          x = Convert.ToDouble(c1FlexGrid1.GetData(r, 10));
          y = Convert.ToDouble(c1FlexGrid1.GetData(r, 11));

          // The name comparison is exact, so case or surrounding spaces make "B1" and "b1 "
          // different holes. A null cell converts to an empty string for the name and to 0 for the
          // coordinates.
          if (holeObozn == vez_holeOboznArray[i])
          {
            pos = 1;
            record_shift = r;

            break;
          }
          else if ((x > (vez_holeXArray[i] - 0.01)) && (x < (vez_holeXArray[i] + 0.01)) &&
                   (y > (vez_holeYArray[i] - 0.01)) && (y < (vez_holeYArray[i] + 0.01)))
          {
            // Both axes must lie strictly inside ±0.01. For example, grid X 100.000 matches an
            // input of 100.005, but not one of 100.010 or more.
            pos = 2;

            break;
          }
        }
        // Yes is the default, so a hole with no match is added without asking.
        result = DialogResult.Yes;
        switch (pos)
        {
          case 1:
            result = MessageBox.Show("Скважина " + vez_holeOboznArray[i] + " уже существует.\nВыполнять ввод?", "Предупреждение при вводе данных", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            break;

          case 2:
            result = MessageBox.Show("Скважина с координатами (" + vez_holeXArray[i].ToString("0.000") + ", " + vez_holeYArray[i].ToString("0.000") + ") уже существует.\nВыполнять ввод?", "Предупреждение при вводе данных", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            break;
        }
        // Answering No skips this input hole entirely.
        if (result != DialogResult.Yes)
        {
          continue;
        }

        // A confirmed name match only overwrites X and Y in the existing row and adds nothing. A
        // confirmed position match falls through and adds a new row at the same coordinates.
        if ((pos == 1) && (record_shift >= 0))
        {
          c1FlexGrid1.SetData(record_shift, 10, vez_holeXArray[i]);
          c1FlexGrid1.SetData(record_shift, 11, vez_holeYArray[i]);

          continue;
        }

        c1FlexGrid1.Rows.Add();

        int rows_count = c1FlexGrid1.Rows.Count - 1;

        // The new row is the last one. Height -1 gives it the grid's default row height.
        c1FlexGrid1.Rows[rows_count].Height = -1;

        // Column 2 is left unset. Columns 4 and 5 get fixed values 0.0 and 1.0, column 6 gets the
        // type text, flags 7–9 get false, and column 14 gets a single space.
        c1FlexGrid1.SetData(rows_count, 1, vez_holeOboznArray[i]);
        c1FlexGrid1.SetData(rows_count, 3, vez_holeZArray[i]);
        c1FlexGrid1.SetData(rows_count, 4, 0.0);
        c1FlexGrid1.SetData(rows_count, 5, 1.0);
        c1FlexGrid1.SetData(rows_count, 6, "ВЭЗ");
        c1FlexGrid1.SetData(rows_count, 7, false);
        c1FlexGrid1.SetData(rows_count, 8, false);
        c1FlexGrid1.SetData(rows_count, 9, false);
        c1FlexGrid1.SetData(rows_count, 10, vez_holeXArray[i]);
        c1FlexGrid1.SetData(rows_count, 11, vez_holeYArray[i]);
        // Convert.ToDateTime parses "01.01.05" with the current culture, so the stored date
        // follows that culture's day, month and year order.
        c1FlexGrid1.SetData(rows_count, 12, Convert.ToDateTime("01.01.05"));
        c1FlexGrid1.SetData(rows_count, 13, Convert.ToDateTime("01.01.05"));
        c1FlexGrid1.SetData(rows_count, 14, " ");
      }
    }

    /// <summary>
    /// Matching rows are written to grid row i+1, which assumes the grid holds only its header row
    /// when this is called. Column 0 gets a 1-based sequence number and column 1 is not filled. The
    /// designation match is exact; a DBNull field converts to an empty string.
    /// </summary>
    private void loadRGEtable(string holeObozn)
    {
      int i = 0;

      for (int r = 0; r < holeDataSet.Tables["РГЭ"].Rows.Count; r++)
      {
        if (Convert.ToString(holeDataSet.Tables["РГЭ"].Rows[r]["ОбознCкважины"]).Equals(holeObozn))
        {
          c1FlexGrid2.Rows.Add();
          c1FlexGrid2.Rows[i + 1].Height = -1;

          c1FlexGrid2.SetData(i + 1, 0, i + 1);
          c1FlexGrid2.SetData(i + 1, 2, holeDataSet.Tables["РГЭ"].Rows[r]["Краткое наименование грунта"]);
          c1FlexGrid2.SetData(i + 1, 3, holeDataSet.Tables["РГЭ"].Rows[r]["Номер в ИГР"]);
          c1FlexGrid2.SetData(i + 1, 4, holeDataSet.Tables["РГЭ"].Rows[r]["Геологический индекс"]);
          c1FlexGrid2.SetData(i + 1, 5, holeDataSet.Tables["РГЭ"].Rows[r]["Глубина от"]);
          c1FlexGrid2.SetData(i + 1, 6, holeDataSet.Tables["РГЭ"].Rows[r]["Глубина до"]);
          c1FlexGrid2.SetData(i + 1, 7, holeDataSet.Tables["РГЭ"].Rows[r]["Мощность"]);
          c1FlexGrid2.SetData(i + 1, 8, holeDataSet.Tables["РГЭ"].Rows[r]["Отметка подошвы"]);
          c1FlexGrid2.SetData(i + 1, 9, holeDataSet.Tables["РГЭ"].Rows[r]["Консистенция"]);
          c1FlexGrid2.SetData(i + 1, 10, holeDataSet.Tables["РГЭ"].Rows[r]["Строительная группа"]);
          c1FlexGrid2.SetData(i + 1, 11, holeDataSet.Tables["РГЭ"].Rows[r]["Полное описание грунта"]);
          c1FlexGrid2.SetData(i + 1, 12, holeDataSet.Tables["РГЭ"].Rows[r]["Признак необходимости мягкой подсыпки"]);
          c1FlexGrid2.SetData(i + 1, 13, holeDataSet.Tables["РГЭ"].Rows[r]["Примечание"]);
          c1FlexGrid2.SetData(i + 1, 14, holeDataSet.Tables["РГЭ"].Rows[r]["Условное обозначение штриховки"]);
          c1FlexGrid2.SetData(i + 1, 15, holeDataSet.Tables["РГЭ"].Rows[r]["Сопротивление"]);

          i++;
        }
      }

      //добавляется дополниельная строка, если это новая запись, либо последняя не пустая
      if ((c1FlexGrid2.Rows.Count <= 1) || ((c1FlexGrid2.Rows.Count > 1) && (!rowIsEmpty_1(c1FlexGrid2.Rows.Count - 1))))
      {
        // The added blank row becomes the current row so entry can continue there. Save paths that
        // call deleteEmptyRows_1 run it before copying the grid.
        c1FlexGrid2.Rows.Add();
        int rows_count = c1FlexGrid2.Rows.Count - 1;
        c1FlexGrid2.Rows[rows_count].Height = -1;

        c1FlexGrid2.Row = rows_count;
      }

      if (menu_rh_txt.Checked == true)
      {
        // Rows 1 to the last are sized by the contents of column 11 alone, with 4 pixels of extra
        // space. This only happens when menu_rh_txt is checked.
        c1FlexGrid2.AutoSizeRows(1, 11, c1FlexGrid2.Rows.Count - 1, 11, 4, C1.Win.C1FlexGrid.AutoSizeFlags.None);
      }

      return;
    }

    /// <summary>
    /// Uses the same load pattern as loadRGEtable, writing to row i+1 after the header, with a
    /// sequence number in column 0.
    /// </summary>
    private void loadUPWtable(string holeObozn)
    {
      int i = 0;

      for (int r = 0; r < holeDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows.Count; r++)
      {
        if (Convert.ToString(holeDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows[r]["ОбознCкважины"]).Equals(holeObozn))
        {
          c1FlexGrid3.Rows.Add();
          c1FlexGrid3.Rows[i + 1].Height = -1;

          c1FlexGrid3.SetData(i + 1, 0, i + 1);
          c1FlexGrid3.SetData(i + 1, 1, holeDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows[r]["Глубина появления"]);
          c1FlexGrid3.SetData(i + 1, 2, holeDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows[r]["Дата замера ГП"]);
          c1FlexGrid3.SetData(i + 1, 3, holeDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows[r]["Глубина установившаяся"]);
          c1FlexGrid3.SetData(i + 1, 4, holeDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows[r]["Дата замера ГУ"]);
          c1FlexGrid3.SetData(i + 1, 5, holeDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows[r]["Примечание"]);

          i++;
        }
      }

      //добавляется дополниельная строка, если это новая запись, либо последняя не пустая
      if ((c1FlexGrid3.Rows.Count <= 1) || ((c1FlexGrid3.Rows.Count > 1) && (!rowIsEmpty_2(c1FlexGrid3.Rows.Count - 1))))
      {
        // The new blank row is prefilled from the "Begin" column of the selected hole row, so the
        // two date columns start from that hole's date.
        C1.Win.C1FlexGrid.Row nr = c1FlexGrid3.Rows.Add();

        // Row is checked to lie past the header and inside the grid, so no selection or an
        // out-of-range index skips the prefill.
        if ((c1FlexGrid1.Row > 0) && (c1FlexGrid1.Row < c1FlexGrid1.Rows.Count))
        {
          C1.Win.C1FlexGrid.Row rw = c1FlexGrid1.Rows[c1FlexGrid1.Row];

          // The grid's new-row placeholder has no Begin value to copy, so it is excluded.
          if (!rw.IsNew)
          {
            nr[2] = rw["Begin"];
            nr[4] = rw["Begin"];

            if (nr[2] != null)
            {
              // The cast assumes Begin holds a DateTime whenever it is not null. For example,
              // Begin 10 March gives column 2 as 10 March and column 4 as 11 March. If Begin is
              // null, both columns stay null.
              DateTime dt = (DateTime)nr[2];

              dt += new TimeSpan(1, 0, 0, 0);

              nr[4] = dt;
            }
          }
        }

        int rows_count = c1FlexGrid3.Rows.Count - 1;
        c1FlexGrid3.Rows[rows_count].Height = -1;

        c1FlexGrid3.Row = rows_count;
      }

      return;
    }

    /// <summary>
    /// Uses the same load pattern for the sample table, without row autosizing or date prefill.
    /// </summary>
    private void loadOtbortable(string holeObozn)
    {
      int i = 0;

      for (int r = 0; r < holeDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows.Count; r++)
      {
        if (Convert.ToString(holeDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows[r]["ОбознCкважины"]).Equals(holeObozn))
        {
          c1FlexGrid4.Rows.Add();
          c1FlexGrid4.Rows[i + 1].Height = -1;

          c1FlexGrid4.SetData(i + 1, 0, i + 1);
          c1FlexGrid4.SetData(i + 1, 1, holeDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows[r]["Вид образца"]);
          c1FlexGrid4.SetData(i + 1, 2, holeDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows[r]["Глубина отбора"]);
          c1FlexGrid4.SetData(i + 1, 3, holeDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows[r]["Номер"]);
          c1FlexGrid4.SetData(i + 1, 4, holeDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows[r]["Примечание"]);

          i++;
        }
      }

      //добавляется дополниельная строка, если это новая запись, либо последняя не пустая
      if ((c1FlexGrid4.Rows.Count <= 1) || ((c1FlexGrid4.Rows.Count > 1) && (!rowIsEmpty_3(c1FlexGrid4.Rows.Count - 1))))
      {
        c1FlexGrid4.Rows.Add();
        int rows_count = c1FlexGrid4.Rows.Count - 1;
        c1FlexGrid4.Rows[rows_count].Height = -1;

        c1FlexGrid4.Row = rows_count;
      }


      return;
    }

    /// <summary>
    /// FinishEditing must come first so a cell still being edited is committed before empty rows
    /// are judged and data is copied.
    /// </summary>
    private void saveGrid()
    {
      c1FlexGrid1.FinishEditing();
      c1FlexGrid2.FinishEditing();
      c1FlexGrid3.FinishEditing();
      c1FlexGrid4.FinishEditing();

      // The current hole row is recorded before the empty-row deletions, which may change which
      // row is current.
      int holes_row = c1FlexGrid1.Row;

      deleteEmptyRows();
      deleteEmptyRows_1();
      deleteEmptyRows_2();
      deleteEmptyRows_3();

      copyGridToHolesTmp();

      // If the current row ends up below the recorded one, the child grids are not copied. For
      // example, recorded row 5 and current row 4 after deletion means no child grid is copied.
      if (c1FlexGrid1.Row >= holes_row)
      {
        string holeObozn;
        try
        {
          holeObozn = Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row, 1));
        }
        catch
        {
          // An exception while reading the designation ends the save. The hole grid has already
          // been copied by then, but the child grids have not.
          return;
        }

        copyGridToLytoTmp(holeObozn);
        copyGridToUPWTmp(holeObozn);
        copyGridToOtborTmp(holeObozn);
      }
    }

    /// <summary>
    /// Unlike saveGrid, this copies without deleting empty rows, so blank entry rows stay in the
    /// grids. It also copies the child grids without comparing the current row.
    /// </summary>
    private void saveGridNoClear()
    {
      c1FlexGrid1.FinishEditing();
      c1FlexGrid2.FinishEditing();
      c1FlexGrid3.FinishEditing();
      c1FlexGrid4.FinishEditing();

      copyGridToHolesTmp();

      string holeObozn;
      try
      {
        holeObozn = Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row, 1));
      }
      catch
      {
        return;
      }

      copyGridToLytoTmp(holeObozn);
      copyGridToUPWTmp(holeObozn);
      copyGridToOtborTmp(holeObozn);

      return;
    }

    /// <summary>
    /// This extends saveGrid: holes go to the Tmp copy and then on through copyTmpToHoles before
    /// the child grids are handled. The child grids go to their Tmp copies before copyTmpToLyto,
    /// copyTmpToUPW and copyTmpToOtbor run.
    /// </summary>
    private void saveGrid_OK()
    {
      c1FlexGrid1.FinishEditing();
      c1FlexGrid2.FinishEditing();
      c1FlexGrid3.FinishEditing();
      c1FlexGrid4.FinishEditing();

      int holes_row = c1FlexGrid1.Row;

      deleteEmptyRows();
      deleteEmptyRows_1();
      deleteEmptyRows_2();
      deleteEmptyRows_3();

      copyGridToHolesTmp();

      copyTmpToHoles();

      if (c1FlexGrid1.Row >= holes_row)
      {
        string holeObozn;
        try
        {
          holeObozn = Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row, 1));
        }
        catch
        {
          // A failed read here does not return early. The child Tmp copies are skipped, but the
          // three final copyTmpTo* calls still run.
          holeObozn = null;
        }

        if (holeObozn != null)
        {
          copyGridToLytoTmp(holeObozn);
          copyGridToUPWTmp(holeObozn);
          copyGridToOtborTmp(holeObozn);
        }
      }

      copyTmpToLyto();
      copyTmpToUPW();
      copyTmpToOtbor();
    }

    /// <summary>
    /// Returns true after showing a warning when the hole grid fails a check, and false otherwise.
    /// Only the first problem found is reported. Each non-empty row is compared with every later
    /// row, so the work grows with the square of the row count.
    /// </summary>
    private bool invalidData()
    {
      string holeObozn;
      string str;
      double dx1, dy1, dx2, dy2;
      int find_result = 0;

      for (int r1 = 1; r1 < c1FlexGrid1.Rows.Count; r1++)
      {
        if (rowIsEmpty(r1))
        {
          continue;
        }

        holeObozn = Convert.ToString(c1FlexGrid1.GetData(r1, 1));
        holeObozn = holeObozn.Trim();
        // Designations are trimmed and uppercased before comparing, so " b1" and "B1" count as
        // duplicates.
        holeObozn = holeObozn.ToUpper();

        dx1 = Convert.ToDouble(c1FlexGrid1.GetData(r1, 10));
        dy1 = Convert.ToDouble(c1FlexGrid1.GetData(r1, 11));

        // A blank designation is reported before any duplicate check for that row.
        if (holeObozn == "")
        {
          find_result = 1;

          break;
        }

        for (int r2 = r1 + 1; r2 < c1FlexGrid1.Rows.Count; r2++)
        {
          str = Convert.ToString(c1FlexGrid1.GetData(r2, 1));
          str = str.Trim();
          str = str.ToUpper();

          dx2 = Convert.ToDouble(c1FlexGrid1.GetData(r2, 10));
          dy2 = Convert.ToDouble(c1FlexGrid1.GetData(r2, 11));

          if (holeObozn == str)
          {
            find_result = 2;

            break;
          }
          else if ((dx1 > (dx2 - 0.01)) && (dx1 < (dx2 + 0.01)) && (dy1 > (dy2 - 0.01)) && (dy1 < (dy2 + 0.01)))
          {
            find_result = 3;

            break;
          }
        }

        if (find_result > 0)
        {
          break;
        }
      }

      switch (find_result)
      {
        case 0:
          return false;

        case 1:
          str = "Не все обозначения скважин заполнены";

          break;

        case 2:
          str = "Есть совпадения обозначений скважин";

          break;

        case 3:
          str = "Есть совпадения координат скважин";

          break;

        default:
          return false;
      }

      MessageBox.Show(str, "Ошибка ввода данных", MessageBoxButtons.OK, MessageBoxIcon.Warning);

      return true;
    }


    /// <summary>
    /// The focused grid gets the normal highlight and window background, and the other three are
    /// dimmed. activeTable records the focused grid as 1–4. check_mulselect is enabled only while
    /// the hole grid has focus.
    /// </summary>
    private void c1FlexGrid1_Enter(object sender, EventArgs e)
    {
      c1FlexGrid1.Styles["Highlight"].BackColor = SystemColors.Highlight;
      c1FlexGrid2.Styles["Highlight"].BackColor = SystemColors.InactiveCaption;
      c1FlexGrid3.Styles["Highlight"].BackColor = SystemColors.InactiveCaption;
      c1FlexGrid4.Styles["Highlight"].BackColor = SystemColors.InactiveCaption;

      c1FlexGrid1.Styles["Normal"].BackColor = SystemColors.Window;
      c1FlexGrid2.Styles["Normal"].BackColor = SystemColors.Control;
      c1FlexGrid3.Styles["Normal"].BackColor = SystemColors.Control;
      c1FlexGrid4.Styles["Normal"].BackColor = SystemColors.Control;

      activeTable = 1;

      check_mulselect.Enabled = true;
    }

    private void c1FlexGrid1_Leave(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Uses the same color scheme as the other Enter handlers, with activeTable set to 2.
    /// </summary>
    private void c1FlexGrid2_Enter(object sender, EventArgs e)
    {
      c1FlexGrid2.Styles["Highlight"].BackColor = SystemColors.Highlight;
      c1FlexGrid1.Styles["Highlight"].BackColor = SystemColors.InactiveCaption;
      c1FlexGrid3.Styles["Highlight"].BackColor = SystemColors.InactiveCaption;
      c1FlexGrid4.Styles["Highlight"].BackColor = SystemColors.InactiveCaption;

      c1FlexGrid2.Styles["Normal"].BackColor = SystemColors.Window;
      c1FlexGrid1.Styles["Normal"].BackColor = SystemColors.Control;
      c1FlexGrid3.Styles["Normal"].BackColor = SystemColors.Control;
      c1FlexGrid4.Styles["Normal"].BackColor = SystemColors.Control;

      activeTable = 2;

      check_mulselect.Enabled = false;
    }

    private void c1FlexGrid2_Leave(object sender, EventArgs e)
    {
    }

    private void c1FlexGrid3_Enter(object sender, EventArgs e)
    {
      c1FlexGrid3.Styles["Highlight"].BackColor = SystemColors.Highlight;
      c1FlexGrid2.Styles["Highlight"].BackColor = SystemColors.InactiveCaption;
      c1FlexGrid1.Styles["Highlight"].BackColor = SystemColors.InactiveCaption;
      c1FlexGrid4.Styles["Highlight"].BackColor = SystemColors.InactiveCaption;

      c1FlexGrid3.Styles["Normal"].BackColor = SystemColors.Window;
      c1FlexGrid2.Styles["Normal"].BackColor = SystemColors.Control;
      c1FlexGrid1.Styles["Normal"].BackColor = SystemColors.Control;
      c1FlexGrid4.Styles["Normal"].BackColor = SystemColors.Control;

      activeTable = 3;

      check_mulselect.Enabled = false;
    }

    private void c1FlexGrid3_Leave(object sender, EventArgs e)
    {
    }

    private void c1FlexGrid4_Enter(object sender, EventArgs e)
    {
      c1FlexGrid4.Styles["Highlight"].BackColor = SystemColors.Highlight;
      c1FlexGrid2.Styles["Highlight"].BackColor = SystemColors.InactiveCaption;
      c1FlexGrid3.Styles["Highlight"].BackColor = SystemColors.InactiveCaption;
      c1FlexGrid1.Styles["Highlight"].BackColor = SystemColors.InactiveCaption;

      c1FlexGrid4.Styles["Normal"].BackColor = SystemColors.Window;
      c1FlexGrid2.Styles["Normal"].BackColor = SystemColors.Control;
      c1FlexGrid3.Styles["Normal"].BackColor = SystemColors.Control;
      c1FlexGrid1.Styles["Normal"].BackColor = SystemColors.Control;

      activeTable = 4;

      check_mulselect.Enabled = false;
    }

    private void c1FlexGrid4_Leave(object sender, EventArgs e)
    {
    }

    private void tab_holes_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The hole tab control is forced back to its first page whatever page was chosen, and focus
      // returns to the hole grid.
      tab_holes.SelectedIndex = 0;
      c1FlexGrid1.Focus();
    }

    private void tab_lyto_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Page indexes 0, 1 and 2 map to grids 2, 3 and 4. Any other index leaves focus unchanged.
      switch (tab_lyto.SelectedIndex)
      {
        case 0:
          c1FlexGrid2.Focus();

          break;

        case 1:
          c1FlexGrid3.Focus();

          break;

        case 2:
          c1FlexGrid4.Focus();

          break;
      }
    }

    private void tab_holes_Enter(object sender, EventArgs e)
    {
      // Passing focus to the grid raises that grid's Enter handler, which updates the colors and
      // activeTable.
      c1FlexGrid1.Focus();
    }

    private void tab_lyto_Enter(object sender, EventArgs e)
    {
      // Entering the tab control focuses the grid of the current page, using the same mapping as
      // the selection handler.
      switch (tab_lyto.SelectedIndex)
      {
        case 0:
          c1FlexGrid2.Focus();

          break;

        case 1:
          c1FlexGrid3.Focus();

          break;

        case 2:
          c1FlexGrid4.Focus();

          break;
      }
    }

    private Hatch GetHatch(string hatchName)
    {
      // The name is passed to allHatchList.findHatch unchanged, without trimming.
      return allHatchList.findHatch(hatchName);
    }

    private void drawHatch(string hatchStr)
    {
      // A null hatchStr would throw here.
      string hatchName = hatchStr.Trim();

      if (hatchName.Length > 0)
      {
        // Only a trimmed name starting with '|' goes to drawNewHatch, which receives the trimmed
        // text. Everything else, including empty or whitespace-only input, goes to drawOldHatch
        // with the original untrimmed string.
        if (hatchName[0] == '|')
        {
          drawNewHatch(hatchName);

          return;
        }
      }

      //Когда нужно было рисовать старую штриховку
      drawOldHatch(hatchStr);
    }
  }

}
