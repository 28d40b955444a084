/*
 * Checks and recomputes the interval rows of c1FlexGrid2 for the hole selected in c1FlexGrid1, and
 * handles related grid, menu and button events. Each interval row holds its top in column 5, its
 * bottom in column 6 and its thickness in column 7. invalidDepth walks the non-empty interval rows
 * and stops at the first inconsistency. The sync handlers subtract thicknesses from the hole's
 * column 4 value to fill column 8, either for the current hole or for each c1FlexGrid1 row in
 * turn. The date cell buttons of c1FlexGrid1 round-trip Begin and End through a BurDataForm dialog
 * whose rows line up by index with the grid's rows. HoleComparer replaces the grid's own sort on
 * Obozn with a prefix, number and suffix comparison that keeps empty rows last.
 */
#region Using directives

using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using GridForms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

#endregion

namespace GridForms
{
  public partial class HolesDisp2 : Form
  {
    #region Работа с геологией скважин

    #region Проверки

    /// <summary>
    /// Проверка корректности глубин и мощностей РГЭ
    /// </summary>
    private bool invalidDepth()
    {
      // Bottom of the previous non-empty row; starting at 0 means the first non-empty row must
      // begin at depth 0 (within 0.001).
      double prevTo = 0;
      // Row 0 is the header; empty rows are skipped and do not advance prevTo, so gaps of empty
      // rows do not break the adjacency check.
      for (int i = 1; i < this.c1FlexGrid2.Rows.Count; i++)
      {
        if (rowIsEmpty_1(i) == false)
        {
          // Column 5 is the top, column 6 the bottom and column 7 the thickness; all comparisons
          // below allow a 0.001 tolerance.
          double curFrom = Convert.ToDouble(this.c1FlexGrid2.GetData(i, 5));
          double curTo = Convert.ToDouble(this.c1FlexGrid2.GetData(i, 6));
          double curThick = Convert.ToDouble(this.c1FlexGrid2.GetData(i, 7));

          // Checks run in this order and only the first failing one is reported; the return value
          // true means invalid.
          if (curFrom < -0.001)
          {
            MessageBox.Show("Глубина верхней границы РГЭ менее 0.\n(строка " + i.ToString() + ")");
            return true;
          }
          if (curTo <= 0)
          {
            MessageBox.Show("Глубина нижней границы РГЭ менее или равна 0.\n(строка " + i.ToString() + ")");
            return true;
          }
          if (curThick <= 0)
          {
            MessageBox.Show("Мощность РГЭ менее или равна 0.\n(строка " + i.ToString() + ")");
            return true;
          }
          // Each row must start where the previous one ended: after 0–2.5, a row starting at 2.6
          // fails here, while 2.5005 passes.
          if (curFrom < prevTo - 0.001 || curFrom > prevTo + 0.001)
          {
            MessageBox.Show("Не совпадают глубины соседних РГЭ.\n(строка " + i.ToString() + ")");
            return true;
          }
          if (curFrom > curTo - 0.001 && curFrom < curTo + 0.001)
          {
            MessageBox.Show("Совпадают глубины верхней и нижней границ РГЭ.\n(строка " + i.ToString() + ")");
            return true;
          }
          if (curFrom > curTo + 0.001)
          {
            MessageBox.Show("Глубина верхней границы РГЭ больше глубины нижней границы.\n(строка " + i.ToString() + ")");
            return true;
          }
          // Thickness must equal bottom minus top: a row 2.5–4.0 needs a thickness between 1.499
          // and 1.501.
          if (curTo - curFrom < curThick - 0.001 || curTo - curFrom > curThick + 0.001)
          {
            MessageBox.Show("Мощность РГЭ расчитана неверно.\n(строка " + i.ToString() + ")");
            return true;
          }
          // Only rows that passed every check update prevTo, which is safe because any failure has
          // already returned.
          prevTo = curTo;
        }
      }
      return false;
    }

    private void page_route_Click(object sender, EventArgs e)
    {
      c1FlexGrid1.Focus();
    }

    private void page_site_Click(object sender, EventArgs e)
    {
      c1FlexGrid1.Focus();
    }
    /// <summary>
    /// Only the Obozn column gets custom sorting; sorts on other columns fall through to the grid's
    /// default behaviour.
    /// </summary>
    private void c1FlexGrid1_BeforeSort(object sender, SortColEventArgs e)
    {
      if (c1FlexGrid1.Cols[e.Col].Name == "Obozn")
      {
        this.Cursor = Cursors.WaitCursor;
        // HoleComparer reads the sort direction from e.Order, so one comparer handles both
        // ascending and descending.
        c1FlexGrid1.Sort(new HoleComparer(c1FlexGrid1, e.Order));
        this.Cursor = null;
        // Marking the event handled stops the grid from running its own sort after the custom one,
        // and the AfterSort handler is then invoked directly for this path.
        e.Handled = true;
        c1FlexGrid1_AfterSort(sender, e);
      }
    }
    #endregion

    #region Дополнительная информация

    #region Описание структур

    /// <summary>
    /// Описание строки таблицы исторической геологии
    /// </summary>
    public struct HD_RowData
    {
      public string obozn;
      public string picket;
      public double otm;
      public double otmProf;
      public double depth;
      public string type;
      public bool zap;
      public bool inCor;
      public bool inIGR;
      public double X;
      public double Y;
      public DateTime begin;
      public DateTime end;
      public string prim;
    }

    /// <summary>
    /// Описание строки таблицы РГЭ
    /// </summary>
    public struct RGE_RowData
    {
      public string name;
      public string num;
      public string gi;
      public double depfrom;
      public double depto;
      public double thick;
      public double otm;
      public string cons;
      public string sgg;
      public string fullop;
      public bool pods;
      public string prim;
      public string hatch;
      public double resist;
    }

    /// <summary>
    /// Описание строки таблицы РГЭ отбора
    /// </summary>
    public struct RGE_RowDataOtbor
    {
      public string type;
      public double depth;
      public string number;
      public string prim;
    }

    /// <summary>
    /// Описание строки таблицы РГЭ уровня грунтовых вод
    /// </summary>
    public struct RGE_RowDataUPW
    {
      public double depth_P;
      public DateTime data_P;
      public double depth_U;
      public DateTime data_U;
      public string prim;
    }

    /// <summary>
    /// Описание структуры где хранится штрих файлы
    /// </summary>
    public struct hatch_Data
    {
      public string name;
      public double scale;
    }
    #endregion
    #endregion

    private void menu_syncotm_Click(object sender, EventArgs e)
    {
      // Commits pending cell edits in all four grids so the thickness and column 4 values read
      // below are the edited ones.
      c1FlexGrid1.FinishEditing();
      c1FlexGrid2.FinishEditing();
      c1FlexGrid3.FinishEditing();
      c1FlexGrid4.FinishEditing();

      // Nothing is done when the current c1FlexGrid1 row is empty.
      if (rowIsEmpty(c1FlexGrid1.Row))
      {
        return;
      }

      // Running value that becomes the column 8 value of each non-empty row: starting at 150.0
      // with thicknesses 2.5 and 1.5 gives 147.5 and then 146.0.
      double curOtm = Convert.ToDouble(c1FlexGrid1.GetData(c1FlexGrid1.Row, 4));
      this.Cursor = Cursors.WaitCursor;
      for (int i = 1; i < this.c1FlexGrid2.Rows.Count; i++)
      {
        // Empty rows are neither subtracted nor written, so their column 8 keeps its old content.
        if (rowIsEmpty_1(i) == false)
        {
          double thick = Convert.ToDouble(this.c1FlexGrid2.GetData(i, 7));
          curOtm = curOtm - thick;
          this.c1FlexGrid2.SetData(i, 8, curOtm);
        }
      }
      this.Cursor = null;
      c1FlexGrid1.Focus();
    }

    private void menu_syncallotm_Click(object sender, EventArgs e)
    {
      c1FlexGrid1.FinishEditing();
      c1FlexGrid2.FinishEditing();
      c1FlexGrid3.FinishEditing();
      c1FlexGrid4.FinishEditing();

      this.Cursor = Cursors.WaitCursor;
      // Each pass makes rN the current row before reading c1FlexGrid2, so the inner loop
      // recalculates whatever c1FlexGrid2 holds once that row is selected; afterwards the last row
      // stays current.
      for (int rN = 1; rN < c1FlexGrid1.Rows.Count; rN++)
      {
        c1FlexGrid1.Row = rN;
        if (rowIsEmpty(c1FlexGrid1.Row) == false)
        {
          double curOtm = Convert.ToDouble(c1FlexGrid1.GetData(c1FlexGrid1.Row, 4));
          for (int i = 1; i < this.c1FlexGrid2.Rows.Count; i++)
          {
            if (rowIsEmpty_1(i) == false)
            {
              double thick = Convert.ToDouble(this.c1FlexGrid2.GetData(i, 7));
              curOtm = curOtm - thick;
              this.c1FlexGrid2.SetData(i, 8, curOtm);
            }
          }
        }
      }
      this.Cursor = null;
      c1FlexGrid1.Focus();
    }

    /// <summary>
    /// Same steps as menu_syncotm_Click: the current hole's column 4 value minus the accumulated
    /// thicknesses is written to column 8 of each non-empty row.
    /// </summary>
    private void btn_syncotm_Click(object sender, EventArgs e)
    {
      c1FlexGrid1.FinishEditing();
      c1FlexGrid2.FinishEditing();
      c1FlexGrid3.FinishEditing();
      c1FlexGrid4.FinishEditing();

      if (rowIsEmpty(c1FlexGrid1.Row))
      {
        return;
      }

      double curOtm = Convert.ToDouble(c1FlexGrid1.GetData(c1FlexGrid1.Row, 4));
      this.Cursor = Cursors.WaitCursor;
      for (int i = 1; i < this.c1FlexGrid2.Rows.Count; i++)
      {
        if (rowIsEmpty_1(i) == false)
        {
          double thick = Convert.ToDouble(this.c1FlexGrid2.GetData(i, 7));
          curOtm = curOtm - thick;
          this.c1FlexGrid2.SetData(i, 8, curOtm);
        }
      }
      this.Cursor = null;
      c1FlexGrid1.Focus();
    }

    /// <summary>
    /// Same steps as menu_syncallotm_Click, selecting each c1FlexGrid1 row in turn and
    /// recalculating column 8 of c1FlexGrid2.
    /// </summary>
    private void btn_syncallotm_Click(object sender, EventArgs e)
    {
      c1FlexGrid1.FinishEditing();
      c1FlexGrid2.FinishEditing();
      c1FlexGrid3.FinishEditing();
      c1FlexGrid4.FinishEditing();

      this.Cursor = Cursors.WaitCursor;
      for (int rN = 1; rN < c1FlexGrid1.Rows.Count; rN++)
      {
        c1FlexGrid1.Row = rN;
        if (rowIsEmpty(c1FlexGrid1.Row) == false)
        {
          double curOtm = Convert.ToDouble(c1FlexGrid1.GetData(c1FlexGrid1.Row, 4));
          for (int i = 1; i < this.c1FlexGrid2.Rows.Count; i++)
          {
            if (rowIsEmpty_1(i) == false)
            {
              double thick = Convert.ToDouble(this.c1FlexGrid2.GetData(i, 7));
              curOtm = curOtm - thick;
              this.c1FlexGrid2.SetData(i, 8, curOtm);
            }
          }
        }
      }
      this.Cursor = null;
      c1FlexGrid1.Focus();
    }

    private void menu_help_Click(object sender, EventArgs e)
    {
      HelpUtils hlpform = new HelpUtils();
      hlpform.ShowHelp(this);
    }

    private void menu_about_Click(object sender, EventArgs e)
    {
      AboutForm abform = new AboutForm();
      abform.ShowDialog();
    }

    /// <summary>
    /// Opens lytoMenu on a right-click over a data row of c1FlexGrid2.
    /// </summary>
    private void c1FlexGrid2_BeforeMouseDown(object sender, BeforeMouseDownEventArgs e)
    {
      if (e.Button != MouseButtons.Right) return;

      int r = c1FlexGrid2.HitTest(e.X, e.Y).Row;

      // A row below 1 covers the header and a click outside any row; the last row is excluded as
      // well.
      if (r < 1 || r >= c1FlexGrid2.Rows.Count - 1) return;

      if (activeTable != 2) return;

      // The clicked row becomes current before the menu opens, so menu commands act on the row
      // under the mouse.
      c1FlexGrid2.Row = r;
      lytoMenu.Show(c1FlexGrid2, new Point(e.X, e.Y));
    }

    private void c1FlexGrid1_CellButtonClick(object sender, RowColEventArgs e)
    {
      if (e.Col == c1FlexGrid1.Cols["Begin"].Index)
      {
        // Needs at least one row besides the header and the last row, and the current row must be
        // neither of those.
        if (c1FlexGrid1.Rows.Count > 2 && c1FlexGrid1.Row > 0 && c1FlexGrid1.Row < c1FlexGrid1.Rows.Count - 1)
        {
          BurDataForm Dialog = new BurDataForm();
          // The dialog gets one row per c1FlexGrid1 row from 1 to Count-2; the write-back below
          // assumes dialog row i matches grid row i.
          for (int i = 1; i < c1FlexGrid1.Rows.Count - 1; i++)
          {
            Row newRow = Dialog.c1FlexGrid1.Rows.Add();
            newRow["Obozn"] = c1FlexGrid1.Rows[i]["Obozn"];
            newRow["Date"] = c1FlexGrid1.Rows[i]["Begin"];
          }
          Dialog.c1FlexGrid1.Row = 1;
          Dialog.c1DateEdit1.Value = c1FlexGrid1.Rows[1]["Begin"];
          // Row 1 is preselected first and then replaced by the current grid row when the dialog
          // has that many rows.
          if (c1FlexGrid1.Row < Dialog.c1FlexGrid1.Rows.Count)
          {
            Dialog.c1FlexGrid1.Row = c1FlexGrid1.Row;
            Dialog.c1DateEdit1.Value = c1FlexGrid1.Rows[c1FlexGrid1.Row]["Begin"];
          }
          if (Dialog.ShowDialog(this) == DialogResult.OK)
          {
            for (int i = 1; i < Dialog.c1FlexGrid1.Rows.Count; i++)
            {
              // A null dialog date leaves the grid row untouched, and an unchanged date leaves End
              // as it was; otherwise Begin and End are both set to the dialog date.
              if (Dialog.c1FlexGrid1.Rows[i]["Date"] != null)
              {
                if (c1FlexGrid1.Rows[i]["Begin"] == null)
                {
                  c1FlexGrid1.Rows[i]["Begin"] = Dialog.c1FlexGrid1.Rows[i]["Date"];
                  c1FlexGrid1.Rows[i]["End"] = Dialog.c1FlexGrid1.Rows[i]["Date"];
                }
                else if ((DateTime)c1FlexGrid1.Rows[i]["Begin"] != (DateTime)Dialog.c1FlexGrid1.Rows[i]["Date"])
                {
                  c1FlexGrid1.Rows[i]["Begin"] = Dialog.c1FlexGrid1.Rows[i]["Date"];
                  c1FlexGrid1.Rows[i]["End"] = Dialog.c1FlexGrid1.Rows[i]["Date"];
                }
              }
            }
            c1FlexGrid1.Refresh();
          }
        }
      }
      else if (e.Col == c1FlexGrid1.Cols["End"].Index)
      {
        if (c1FlexGrid1.Rows.Count > 2 && c1FlexGrid1.Row > 0 && c1FlexGrid1.Row < c1FlexGrid1.Rows.Count - 1)
        {
          BurDataForm Dialog = new BurDataForm();
          // The same dialog is reused for End values, with only the date column caption changed.
          Dialog.c1FlexGrid1.Cols["Date"].Caption = "Окончена";
          for (int i = 1; i < c1FlexGrid1.Rows.Count - 1; i++)
          {
            Row newRow = Dialog.c1FlexGrid1.Rows.Add();
            newRow["Obozn"] = c1FlexGrid1.Rows[i]["Obozn"];
            newRow["Date"] = c1FlexGrid1.Rows[i]["End"];
          }
          Dialog.c1FlexGrid1.Row = 1;
          Dialog.c1DateEdit1.Value = c1FlexGrid1.Rows[1]["End"];

          if (c1FlexGrid1.Row < Dialog.c1FlexGrid1.Rows.Count)
          {
            Dialog.c1FlexGrid1.Row = c1FlexGrid1.Row;
            Dialog.c1DateEdit1.Value = c1FlexGrid1.Rows[c1FlexGrid1.Row]["End"];
          }
          if (Dialog.ShowDialog(this) == DialogResult.OK)
          {
            // Unlike the Begin branch, every row's End is overwritten, so a date cleared in the
            // dialog clears End.
            for (int i = 1; i < Dialog.c1FlexGrid1.Rows.Count; i++)
            {
              c1FlexGrid1.Rows[i]["End"] = Dialog.c1FlexGrid1.Rows[i]["Date"];
            }
            c1FlexGrid1.Refresh();
          }
        }
      }
    }

    /// <summary>
    /// Acts only while activeTable is 1, switching c1FlexGrid1 between selecting one row and a
    /// range of rows.
    /// </summary>
    private void check_mulselect_CheckedChanged(object sender, EventArgs e)
    {
      if (activeTable != 1) return;
      c1FlexGrid1.FinishEditing();
      c1FlexGrid2.FinishEditing();
      c1FlexGrid3.FinishEditing();
      c1FlexGrid4.FinishEditing();

      if (check_mulselect.Checked)
        c1FlexGrid1.SelectionMode = SelectionModeEnum.RowRange;
      else
        c1FlexGrid1.SelectionMode = SelectionModeEnum.Row;
    }

    /// <summary>
    /// Switches the keyboard layout to US English when a single data cell in column 6 or 7 of
    /// c1FlexGrid2 is about to be selected; column 5 is not included.
    /// </summary>
    private void c1FlexGrid2_BeforeSelChange(object sender, RangeEventArgs e)
    {
      CellRange newRange = e.NewRange;
      if (newRange.IsSingleCell)
      {
        newRange = e.NewRange;
        if (newRange.TopRow > 0)
        {
          newRange = e.NewRange;
          if (((newRange.LeftCol == 6) || (newRange.LeftCol == 7)))
          {
            InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(new CultureInfo("en-US"));
          }
        }
      }
    }

    /// <summary>
    /// Same layout switch for single data cells in columns 1 and 3 of c1FlexGrid3.
    /// </summary>
    private void c1FlexGrid3_BeforeSelChange(object sender, RangeEventArgs e)
    {
      CellRange newRange = e.NewRange;
      if (newRange.IsSingleCell)
      {
        newRange = e.NewRange;
        if (newRange.TopRow > 0)
        {
          newRange = e.NewRange;
          if (((newRange.LeftCol == 1) || (newRange.LeftCol == 3)))
          {
            InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(new CultureInfo("en-US"));
          }
        }
      }
    }

    /// <summary>
    /// Same layout switch for single data cells in column 2 of c1FlexGrid4.
    /// </summary>
    private void c1FlexGrid4_BeforeSelChange(object sender, RangeEventArgs e)
    {
      CellRange newRange = e.NewRange;
      if (newRange.IsSingleCell)
      {
        newRange = e.NewRange;
        if (newRange.TopRow > 0)
        {
          newRange = e.NewRange;
          if ((newRange.LeftCol == 2))
          {
            InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(new CultureInfo("en-US"));
          }
        }
      }
    }

    #endregion
  }

  #region Класс, используемый для сортировки исторических скважин
  /// <summary>
  /// Row comparer passed to C1FlexGrid.Sort; it compares the Obozn cells of two grid rows.
  /// </summary>
  internal class HoleComparer : IComparer
  {
    private C1FlexGrid _flex;
    /// <summary>
    /// Set from the Descending flag of the sort order; it both picks the raw result for empty
    /// values and negates the final result.
    /// </summary>
    private bool _desc;

    public HoleComparer(C1FlexGrid flex, SortFlags order)
    {
      _flex = flex;
      if ((order & SortFlags.Descending) == SortFlags.Descending)
      {
        _desc = true;
      }
      else
      {
        _desc = false;
      }
    }
    public int Compare(object r1, object r2)
    {
      // Convert.ToString turns a null cell into an empty string, so null and blank Obozn values
      // are treated alike.
      string s1 = Convert.ToString(_flex[((Row)r1).Index, "Obozn"]);
      string s2 = Convert.ToString(_flex[((Row)r2).Index, "Obozn"]);

      int retVal = 0;
      // Empty values are pre-inverted for descending order so the final negation still puts them
      // last: ascending gives 1 directly, descending gives -1, which becomes 1.
      if (s1 == "" && s2 == "")
        retVal = 0;
      else
        if (s1 == "")
        {
          if (_desc)
            retVal = -1;
          else
            retVal = 1;
        }
        else
          if (s2 == "")
          {
            if (_desc)
              retVal = 1;
            else
              retVal = -1;
          }
          else
            retVal = holeCompare(s1, s2);

      if (_desc)
        return -retVal;
      else
        return retVal;
    }

    /// <summary>
    /// Splits each value into a text prefix before the first digit, the run of digits that follows
    /// and the rest, then compares them in that order: "B-12a" gives "B-", 12 and "a".
    /// </summary>
    public int holeCompare(string s1, string s2)
    {
      int retVal = 0;
      string _s1 = "";
      _s1 = s1;

      string _s2 = "";
      _s2 = s2;

      string s_numbers = "0123456789";
      char[] c_numbers = s_numbers.ToCharArray(0, s_numbers.Length);

      // With no digit, the index is -1 and the whole trimmed string serves as the prefix, with no
      // number and no suffix.
      int charIndex1 = _s1.IndexOfAny(c_numbers);
      int charIndex2 = _s2.IndexOfAny(c_numbers);

      string s1_String = _s1.Trim();
      string s2_String = _s2.Trim();


      //ищем индекс в строке
      if (charIndex1 >= 0)
        s1_String = _s1.Substring(0, charIndex1).Trim();

      if (charIndex2 >= 0)
        s2_String = _s2.Substring(0, charIndex2).Trim();

      string s1_number = "";
      string s2_number = "";

      //нарезаем строку с числом после строковых значений
      if (charIndex1 >= 0)
        s1_number = _s1.Substring(charIndex1);
      if (charIndex2 >= 0)
        s2_number = _s2.Substring(charIndex2);

      string s1_Numeric = "";
      string s2_Numeric = "";

      //отсекаем все не числа и оставляем только числовые значения
      if (charIndex1 >= 0)
      {
        // Moves leading digits from s1_number into s1_Numeric; i is decremented so the loop stays
        // at position 0 while the string shrinks, and the first non-digit ends the collection.
        for (int i = 0; i < s1_number.Length; i++)
        {
          int charIndex = s1_number.IndexOfAny(c_numbers);
          if (charIndex == 0)
          {
            s1_Numeric = s1_Numeric + s1_number[charIndex].ToString();
            s1_number = s1_number.Substring(1);
            i--;
          }
        }
      }
      if (charIndex2 >= 0)
      {
        for (int i = 0; i < s2_number.Length; i++)
        {
          int charIndex = s2_number.IndexOfAny(c_numbers);
          if (charIndex == 0)
          {
            s2_Numeric = s2_Numeric + s2_number[charIndex].ToString();
            s2_number = s2_number.Substring(1);
            i--;
          }
        }
      }

      //сравниваем наши пост-строки
      s1_number = s1_number.Trim();
      s2_number = s2_number.Trim();

      //Сравниваем буквы
      retVal = System.String.Compare(s1_String, s2_String, true);
      //если сравнение по буквам ничего не дало, сравниваем числа
      if (retVal == 0)
      {
        //Проверка первого числа
        if (s1_Numeric == "" && s2_Numeric == "")
          retVal = 0;
        else
          if (s1_Numeric == "")
            retVal = 1;
          else
            if (s2_Numeric == "")
              retVal = -1;
            else
            {
              // Numbers are compared as integers, so "B-9" sorts before "B-10" and "007" equals
              // "7"; a digit run beyond the Int32 range makes Convert.ToInt32 throw.
              int i1 = Convert.ToInt32(s1_Numeric);
              int i2 = Convert.ToInt32(s2_Numeric);

              if (i1 > i2)
                retVal = 1;
              else
                if (i1 < i2)
                  retVal = -1;
                else
                  retVal = 0;
            }

        //проверка
        if (retVal == 0)
          retVal = System.String.Compare(s1_number, s2_number, true);
      }
      // The prefix comparison ignores case, a value without a number sorts after one with a
      // number, and the suffix comparison also ignores case.
      return retVal;
    }
  }
  #endregion
}
