/*
 * Fills the hole grid c1FlexGrid1 row by row from the "СКВАЖИНЫ" table. On first load the rows
 * come from holeDataSet; on reload they come from tmpHoleDataSet. Each row is joined by
 * designation with profile projection data held in parallel arrays. After a reload, the exitCode
 * field selects what else happens: appending single or batch records, writing a profile mark into
 * a row, or ticking the route column. Sorting follows savedSortType, and the cursor goes to a
 * designation or to a saved row. New records are checked against existing rows by designation and
 * by coordinates, and the user confirms any clash.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1Input;
using C1.Win.C1FlexGrid;

namespace GridForms
{
	/// <summary>
	/// Класс, описывающий работу форм "Диспетчер скважин" и "Ввод скважины по координатам"
	/// </summary>
	public partial class HolesDisp2 : System.Windows.Forms.Form
	{
    /// <summary>
    /// Метод производит переиндексацию существующих записей для списка уровней воды.
    /// </summary>
    private void renumberRows_2()
    {
      // Counts only rows that rowIsEmpty_2 reports as filled, so filled rows get consecutive
      // numbers. For example, with rows 1, 3 and 4 filled and row 2 empty, they get 1, 2 and 3,
      // and row 2's column 0 is left as it was.
      int number = 1;

      // Starts at row 1, so row 0 is never renumbered.
      for (int row = 1; row < c1FlexGrid3.Rows.Count; row++)
      {
        if (!rowIsEmpty_2(row))
        {
          c1FlexGrid3.SetData(row, 0, number);
          ++number;
        }
      }
    }

    /// <summary>
    /// Метод производит переиндексацию существующих записей для списка опробования.
    /// </summary>
    private void renumberRows_3()
    {
      // Same scheme as renumberRows_2, applied to c1FlexGrid4 with rowIsEmpty_3.
      int number = 1;

      for (int row = 1; row < c1FlexGrid4.Rows.Count; row++)
      {
        if (!rowIsEmpty_3(row))
        {
          c1FlexGrid4.SetData(row, 0, number);
          ++number;
        }
      }
    }

    /// <summary>
    /// Метод производит поиск информации о скважине,
    /// привязанной к профилю.
    /// </summary>
    private bool getProjData(string obozn, ref double proj_dist, ref string proj_picket, 
      ref double proj_plus, ref bool proj_inCor, ref bool proj_inGEO, ref double proj_otm)
    {
      // Linear search in which the first exact, case-sensitive match in oboznArray wins. The same
      // index is then read from every other array, so those arrays must be at least as long as
      // oboznArray.
      int i = 0;

      while (i < oboznArray.Length)
      {
        if (oboznArray[i] == obozn)
        {
          proj_dist = distArray[i];
          proj_picket = picketArray[i];
          proj_plus = plusArray[i];

          // Any nonzero flag value counts as true.
          if (inCorArray[i] == 0)
          {
            proj_inCor = false;
          }
          else
          {
            proj_inCor = true;
          }

          if (inGEOArray[i] == 0)
          {
            proj_inGEO = false;
          }
          else
          {
            proj_inGEO = true;
          }

          proj_otm = otmetkaArray[i];

          return true;
        }

        ++i;
      }

      // On no match the ref arguments are left untouched, so the caller's initial values (empty
      // picket, zeros, false) stand for "no projection".
      return false;
    }

    /// <summary>
    /// Метод производит первичную загрузку формы "Диспетчер скважин".
    /// </summary>
    private void holesFirstLoad()
    {
      // Table row i goes to grid row i + 1, so grid row 0 is kept above the data. Column 0 gets
      // the load-order number, and a later sort moves these numbers with their rows.
      for (int i = 0; i < holeDataSet.Tables["СКВАЖИНЫ"].Rows.Count; i++)
      {
        c1FlexGrid1.Rows.Add();
        // Height -1 puts the row back to the grid's default height.
        c1FlexGrid1.Rows[i + 1].Height = -1;
        c1FlexGrid1.SetData(i + 1, 0, i + 1);
        c1FlexGrid1.SetData(i + 1, 1, holeDataSet.Tables["СКВАЖИНЫ"].Rows[i]["Обозначение"]);

        String proj_picket = "";
        double proj_plus = 0;
        bool proj_inCor = false;
        bool proj_inGEO = false;
        double proj_dist = 0;
        double proj_otm = 0;
        
        // The lookup is keyed by the designation just written to column 1. On first load its
        // result becomes the column 9 flag.
        bool projExist = getProjData(Convert.ToString(c1FlexGrid1.GetData(i + 1, 1)), ref proj_dist, ref proj_picket, ref proj_plus, 
          ref proj_inCor, ref proj_inGEO, ref proj_otm);

        // WriteLine appends a newline, and reading back the first line drops it, so column 2 gets
        // bare text. For example, picket "PK5" with plus 35.5 gives "PK5 +35.50", and plus 0.5
        // gives "PK5 +.50" because "#" drops the leading zero. The separator follows the current
        // culture.
        StringWriter projHole = new StringWriter();

        // With no projection match the picket stays empty, and column 2 is left unset.
        if (proj_picket != "")
        {
          // Only an exact zero plus prints the picket alone.
          if (proj_plus == 0)
          {
            projHole.WriteLine(proj_picket);
          }
          else
          {
            projHole.WriteLine(proj_picket + " +{0:#.00}", proj_plus);
          }

          string projHoleTmp = new StringReader(projHole.ToString()).ReadLine();

          if (projHoleTmp != null)
          {
            c1FlexGrid1.SetData(i + 1, 2, projHoleTmp);
          }
        }

        c1FlexGrid1.SetData(i + 1, 3, holeDataSet.Tables["СКВАЖИНЫ"].Rows[i]["Отметка устья Z"]);
        c1FlexGrid1.SetData(i + 1, 4, holeDataSet.Tables["СКВАЖИНЫ"].Rows[i]["Отметка на профиле"]);
        c1FlexGrid1.SetData(i + 1, 5, holeDataSet.Tables["СКВАЖИНЫ"].Rows[i]["Глубина"]);

        // A null type, or a code outside 0–4, leaves column 6 empty.
        if(holeDataSet.Tables["СКВАЖИНЫ"].Rows[i].IsNull("Тип") == false)
        {
          switch(Convert.ToInt16(holeDataSet.Tables["СКВАЖИНЫ"].Rows[i]["Тип"]))
          {
            case 0:
              c1FlexGrid1.SetData(i + 1, 6, "скважина");
              break;
            case 1:
              c1FlexGrid1.SetData(i + 1, 6, "шурф");
              break;
            case 2:
              c1FlexGrid1.SetData(i + 1, 6, "точка зондирования");
              break;
            case 3:
              c1FlexGrid1.SetData(i + 1, 6, "ВЭЗ");
              break;
            case 4:
              c1FlexGrid1.SetData(i + 1, 6, "фиктивная");
              break;
            default:
              break;
          }
        }

        c1FlexGrid1.SetData(i + 1, 7, holeDataSet.Tables["СКВАЖИНЫ"].Rows[i]["Заполнена"]);
        c1FlexGrid1.SetData(i + 1, 8, proj_inCor);
        c1FlexGrid1.SetData(i + 1, 9, projExist);
        c1FlexGrid1.SetData(i + 1, 10, holeDataSet.Tables["СКВАЖИНЫ"].Rows[i]["X"]);
        c1FlexGrid1.SetData(i + 1, 11, holeDataSet.Tables["СКВАЖИНЫ"].Rows[i]["Y"]);
        c1FlexGrid1.SetData(i + 1, 12, holeDataSet.Tables["СКВАЖИНЫ"].Rows[i]["Начата"]);
        c1FlexGrid1.SetData(i + 1, 13, holeDataSet.Tables["СКВАЖИНЫ"].Rows[i]["Окончена"]);
        c1FlexGrid1.SetData(i + 1, 14, holeDataSet.Tables["СКВАЖИНЫ"].Rows[i]["Примечание"]);

        // Visibility is read from tmpHoleDataSet at the same index i. This requires tmpHoleDataSet
        // to have a row at every index of holeDataSet, in the same order.
        if (exitCode == 99 && setCursor == true && menu_filter.Checked == true)
				{
          c1FlexGrid1.Rows[i + 1].Visible = Convert.ToBoolean(tmpHoleDataSet.Tables["СКВАЖИНЫ"].Rows[i]["Видимость"]);
				}
      }

      // Сортировка.
      if (exitCode == 99 && setCursor == true)
			{
			  // Sort type 1 sorts by designation and 2 by the picket text, both ignoring case.
			  // Type 3 sorts column 5, which holds "Глубина". Any other value keeps the table
			  // order.
			  if (savedSortType == 1)
			  {
				  c1FlexGrid1.Sort(SortFlags.Ascending | SortFlags.IgnoreCase, 1);
			  }
			  else if (savedSortType == 2)
			  {
				  c1FlexGrid1.Sort(SortFlags.Ascending | SortFlags.IgnoreCase, 2);
			  }
			  else if (savedSortType == 3)
			  {
				  c1FlexGrid1.Sort(SortFlags.Ascending, 5);
			  }
			}

      // Установка курсора в необходимую скважину.
      if (exitCode == 0 && setCursor == true)
			{
        // The match is trimmed and case-insensitive, and the first match is scrolled to the top
        // and selected. cursorObozn itself is rewritten trimmed and upper-cased. With no match the
        // cursor stays where it was.
        for (int i = 1; i < c1FlexGrid1.Rows.Count; i++)
        {
          String tmp = Convert.ToString(c1FlexGrid1.GetData(i, 1));
          tmp = tmp.Trim();
          tmp = tmp.ToUpper();

          cursorObozn = cursorObozn.Trim();
          cursorObozn = cursorObozn.ToUpper();

          if (cursorObozn == tmp)
          {
            c1FlexGrid1.TopRow = i;
            c1FlexGrid1.Row = i;

            break;
          }
        }
			}
    }

    /// <summary>
    /// Метод производит повторную загрузку формы "Диспетчер скважин".
    /// </summary>
    private void holesNextLoad()
    {
      // Mirrors holesFirstLoad but reads from tmpHoleDataSet. Here column 9 comes from the "В
      // трассе" field rather than from the projection lookup.
      for (int i = 0; i < tmpHoleDataSet.Tables["СКВАЖИНЫ"].Rows.Count; i++)
      {
        c1FlexGrid1.Rows.Add();
        c1FlexGrid1.Rows[i + 1].Height = -1;
        c1FlexGrid1.SetData(i + 1, 0, i + 1);
        c1FlexGrid1.SetData(i + 1, 1, tmpHoleDataSet.Tables["СКВАЖИНЫ"].Rows[i]["Обозначение"]);

        String proj_picket = "";
        double proj_plus = 0;
        bool proj_inCor = false;
        bool proj_inGEO = false;
        double proj_dist = 0;
        double proj_otm = 0;

        getProjData(Convert.ToString(c1FlexGrid1.GetData(i + 1, 1)), ref proj_dist, ref proj_picket, ref proj_plus,
          ref proj_inCor, ref proj_inGEO, ref proj_otm);

        StringWriter projHole = new StringWriter();

        if (proj_picket != "")
        {
          if (proj_plus == 0)
          {
            projHole.WriteLine(proj_picket);
          }
          else
          {
            projHole.WriteLine(proj_picket + " +{0:#.00}", proj_plus);
          }

          string projHoleTmp = new StringReader(projHole.ToString()).ReadLine();

          if (projHoleTmp != null)
          {
            c1FlexGrid1.SetData(i + 1, 2, projHoleTmp);
          }
        }

        c1FlexGrid1.SetData(i + 1, 3, tmpHoleDataSet.Tables["СКВАЖИНЫ"].Rows[i]["Отметка устья Z"]);
        
        // With exitCode 4, column 4 takes the projection mark instead of the stored one. A hole
        // with no projection match gets 0.
        if (exitCode == 4)
        {
          c1FlexGrid1.SetData(i + 1, 4, proj_otm);
        }
        else
        {
          c1FlexGrid1.SetData(i + 1, 4, tmpHoleDataSet.Tables["СКВАЖИНЫ"].Rows[i]["Отметка на профиле"]);
        }
        
        c1FlexGrid1.SetData(i + 1, 5, tmpHoleDataSet.Tables["СКВАЖИНЫ"].Rows[i]["Глубина"]);

        if (tmpHoleDataSet.Tables["СКВАЖИНЫ"].Rows[i].IsNull("Тип") == false)
        {
          switch (Convert.ToInt16(tmpHoleDataSet.Tables["СКВАЖИНЫ"].Rows[i]["Тип"]))
          {
            case 0:
              c1FlexGrid1.SetData(i + 1, 6, "скважина");
              break;
            case 1:
              c1FlexGrid1.SetData(i + 1, 6, "шурф");
              break;
            case 2:
              c1FlexGrid1.SetData(i + 1, 6, "точка зондирования");
              break;
            case 3:
              c1FlexGrid1.SetData(i + 1, 6, "ВЭЗ");
              break;
            case 4:
              c1FlexGrid1.SetData(i + 1, 6, "фиктивная");
              break;
            default:
              break;
          }
        }

        c1FlexGrid1.SetData(i + 1, 7, tmpHoleDataSet.Tables["СКВАЖИНЫ"].Rows[i]["Заполнена"]);
        c1FlexGrid1.SetData(i + 1, 8, proj_inCor);
        c1FlexGrid1.SetData(i + 1, 9, tmpHoleDataSet.Tables["СКВАЖИНЫ"].Rows[i]["В трассе"]);
        c1FlexGrid1.SetData(i + 1, 10, tmpHoleDataSet.Tables["СКВАЖИНЫ"].Rows[i]["X"]);
        c1FlexGrid1.SetData(i + 1, 11, tmpHoleDataSet.Tables["СКВАЖИНЫ"].Rows[i]["Y"]);
        c1FlexGrid1.SetData(i + 1, 12, tmpHoleDataSet.Tables["СКВАЖИНЫ"].Rows[i]["Начата"]);
        c1FlexGrid1.SetData(i + 1, 13, tmpHoleDataSet.Tables["СКВАЖИНЫ"].Rows[i]["Окончена"]);
        c1FlexGrid1.SetData(i + 1, 14, tmpHoleDataSet.Tables["СКВАЖИНЫ"].Rows[i]["Примечание"]);
        
        // Unlike the first load, the stored visibility is applied whenever the filter menu is
        // checked, whatever the exitCode.
        if (menu_filter.Checked == true)
        {
          c1FlexGrid1.Rows[i + 1].Visible = Convert.ToBoolean(tmpHoleDataSet.Tables["СКВАЖИНЫ"].Rows[i]["Видимость"]);
        }
      }
      
      // Добавление записи о скважине, если необходимо.
      if (exitCode == 1 && isHole == true)
      {
        // Added rows are appended after the loaded ones. This happens before renumbering and
        // sorting, so they take their place in the sorted order.
        addHoleRecord();
      }

      // Добавление записи о ВЭЗах, если необходимо.
      if (exitCode == 1 && isVEZHole == true)
      {
        addVEZHoleRecord();
      }
      
      // Добавление записей о скважинах.
      if (exitCode == 2 && holeOboznArray != null)
      {
        // Batch additions run only when the designation array was supplied. The coordinate and
        // mark arrays are read at the same indices.
        addHoleRecords();
      }

      // Добавление записей о ВЭЗах.
      if (exitCode == 2 && vez_holeOboznArray != null)
			{
				addVEZHoleRecords();
			}

      // Перенумерация, если добавлялась запись.
      renumberRows();

      // Сортировка.
      if (savedSortType == 1)
      {
				  // Same sort choices as on first load, but applied after any additions on every
				  // reload.
				  c1FlexGrid1.Sort(SortFlags.Ascending | SortFlags.IgnoreCase, 1);
      }
      else if (savedSortType == 2)
      {
        c1FlexGrid1.Sort(SortFlags.Ascending | SortFlags.IgnoreCase, 2);
      }
      else if (savedSortType == 3)
      {
				  c1FlexGrid1.Sort(SortFlags.Ascending, 5);
      }
			
			// Восстановление позиции курсора.
			c1FlexGrid1.TopRow = savedTopRow;
			// The saved indices are restored, not a designation. If rows were added or the order
			// changed, the cursor lands on whatever row now has that index.
			c1FlexGrid1.Row = savedRow;

			// Отметка проекции скважины на профиль.
      if (exitCode == 3 && isOtmetka == true)
			{
        // Written after the sort into the row at savedRow. The mark therefore goes to whichever
        // hole occupies that index now.
        c1FlexGrid1.SetData(savedRow, 4, otmetka);
			}

			// Добавление скважины в трассу.
      if (exitCode == 7 && isHole == true)
			{
        // Ticks column 9 ("В трассе") of the restored row.
        c1FlexGrid1.SetData(savedRow, 9, true);
			}
    }
    
    /// <summary>
    /// Метод добавляет информацию о скважине.
    /// </summary>
    private void addHoleRecord()
    {
      // addType 0 means no clash, 1 an equal designation, and 2 coordinates strictly within 0.01
      // of holeX/holeY. The scan stops at the first row passing either test, so an earlier
      // coordinate match hides a later designation match. For example, an existing X of 100.005
      // against a new 100.000 counts as a coordinate clash.
      int addType = 0;
      DialogResult userAnswer;

			for (int i = 1; i < c1FlexGrid1.Rows.Count; i++)
			{
        String tmp = Convert.ToString(c1FlexGrid1.GetData(i, 1));
        Double holeTmpX = Convert.ToDouble(c1FlexGrid1.GetData(i, 10));
        Double holeTmpY = Convert.ToDouble(c1FlexGrid1.GetData(i, 11));

        if (tmp == obozn)
				{
				  addType = 1;
				  break;
				}
				else if (holeTmpX > holeX - 0.01 && holeTmpX < holeX + 0.01 &&
					  holeTmpY > holeY - 0.01 && holeTmpY < holeY + 0.01)
			  { 
				  addType = 2;
				  break;  
			  }
			}

      // Defaults to Yes, so a hole with no clash is added without asking.
      userAnswer = DialogResult.Yes;

			switch(addType)
			{
			  case 1:
				  userAnswer = MessageBox.Show("Скважина " + obozn + 
					  " уже существует.\nВыполнять ввод?", "Предупреждение при вводе данных", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				  break;
			  case 2:
				  userAnswer = MessageBox.Show(String.Format(
					  "Скважина с координатами ({0,0:F3}, {1,0:F3}) уже существует.\nВыполнять ввод?", holeX, holeY), "Предупреждение при вводе данных", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
					break;
			  default:
				  break;
			}

			if (userAnswer == DialogResult.Yes)
			{
			  // Column 0 is not set here. Profile mark 0 and depth 1 are used as starting values.
			  // Both dates are parsed from "01.01.05" under the current culture.
			  c1FlexGrid1.Rows.Add();

			  int lastRow = c1FlexGrid1.Rows.Count - 1;

        c1FlexGrid1.Rows[lastRow].Height = -1;
        c1FlexGrid1.SetData(lastRow, 1, obozn);
				c1FlexGrid1.SetData(lastRow, 3, holeZ);
				c1FlexGrid1.SetData(lastRow, 4, 0.00);
				c1FlexGrid1.SetData(lastRow, 5, 1.00);
				c1FlexGrid1.SetData(lastRow, 6, "скважина");
				c1FlexGrid1.SetData(lastRow, 7, false);
				c1FlexGrid1.SetData(lastRow, 8, false);
				c1FlexGrid1.SetData(lastRow, 9, false);
				c1FlexGrid1.SetData(lastRow, 10, holeX);
				c1FlexGrid1.SetData(lastRow, 11, holeY);
				c1FlexGrid1.SetData(lastRow, 12, Convert.ToDateTime("01.01.05"));
				c1FlexGrid1.SetData(lastRow, 13, Convert.ToDateTime("01.01.05"));
				c1FlexGrid1.SetData(lastRow, 14, " ");
			}

			// Cleared whether or not the user allowed the row to be added.
			isHole = false;
    }
    
    /// <summary>
    /// Метод добавляет информацию о ВЭЗах.
    /// </summary>
    private void addVEZHoleRecord()
		{
      // Same checks and defaults as addHoleRecord, but the type is "ВЭЗ" and isVEZHole is cleared.
      // If both flags were set, the row addHoleRecord just appended takes part in this check.
      int addType = 0;
      DialogResult userAnswer;

			for (int i = 1; i < c1FlexGrid1.Rows.Count; i++)
			{
        String tmp = Convert.ToString(c1FlexGrid1.GetData(i, 1));
        Double holeTmpX = Convert.ToDouble(c1FlexGrid1.GetData(i, 10));
        Double holeTmpY = Convert.ToDouble(c1FlexGrid1.GetData(i, 11));

        if (tmp == obozn)
				{
				  addType = 1;
				  break;
				}
				else if (holeTmpX > holeX - 0.01 && holeTmpX < holeX + 0.01 &&
					  holeTmpY > holeY - 0.01 && holeTmpY < holeY + 0.01)
			  { 
				  addType = 2;
				  break;  
			  }
			}

      userAnswer = DialogResult.Yes;

			switch(addType)
			{
			  case 1:
				  userAnswer = MessageBox.Show("Скважина " + obozn + 
					  " уже существует.\nВыполнять ввод?", "Предупреждение при вводе данных", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				  break;
			  case 2:
				  userAnswer = MessageBox.Show(String.Format(
					  "Скважина с координатами ({0,0:F3}, {1,0:F3}) уже существует.\nВыполнять ввод?", holeX, holeY), "Предупреждение при вводе данных", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
					break;
				default:
				  break;
			}

			if (userAnswer == DialogResult.Yes)
			{
			  c1FlexGrid1.Rows.Add();

			  int lastRow = c1FlexGrid1.Rows.Count - 1;

        c1FlexGrid1.Rows[lastRow].Height = -1;
        c1FlexGrid1.SetData(lastRow, 1, obozn);
				c1FlexGrid1.SetData(lastRow, 3, holeZ);
				c1FlexGrid1.SetData(lastRow, 4, 0.00);
				c1FlexGrid1.SetData(lastRow, 5, 1.00);
				c1FlexGrid1.SetData(lastRow, 6, "ВЭЗ");
				c1FlexGrid1.SetData(lastRow, 7, false);
				c1FlexGrid1.SetData(lastRow, 8, false);
				c1FlexGrid1.SetData(lastRow, 9, false);
				c1FlexGrid1.SetData(lastRow, 10, holeX);
				c1FlexGrid1.SetData(lastRow, 11, holeY);
				c1FlexGrid1.SetData(lastRow, 12, Convert.ToDateTime("01.01.05"));
				c1FlexGrid1.SetData(lastRow, 13, Convert.ToDateTime("01.01.05"));
				c1FlexGrid1.SetData(lastRow, 14, " ");
			}

			isVEZHole = false;
    }
    
    /// <summary>
    /// Метод добавляет информацию о сквадинах для выбранных объектов.
    /// </summary>
    private void addHoleRecords()
    {
      // Each element is checked against the grid as it stands, including rows appended for earlier
      // elements. Clashes inside the batch are therefore prompted as well. holeRow remembers where
      // a designation match was found.
      for (int i = 0; i < holeOboznArray.Length; i++)
      {
        int addType = 0, holeRow = -1;
        DialogResult userAnswer;

        for (int j = 1; j < c1FlexGrid1.Rows.Count; j++)
        {
          String tmp = Convert.ToString(c1FlexGrid1.GetData(j, 1));
          Double holeTmpX = Convert.ToDouble(c1FlexGrid1.GetData(j, 10));
          Double holeTmpY = Convert.ToDouble(c1FlexGrid1.GetData(j, 11));

          if (tmp == holeOboznArray[i])
          {
            addType = 1;
            holeRow = j;
            break;
          }
          else if (holeTmpX > holeXArray[i] - 0.01 && holeTmpX < holeXArray[i] + 0.01 &&
              holeTmpY > holeYArray[i] - 0.01 && holeTmpY < holeYArray[i] + 0.01)
          { 
            addType = 2;
            break;  
          }
        }

				// Reset per element, so an earlier refusal does not carry over.
				userAnswer = DialogResult.Yes;
      
			  switch(addType)
			  {
				  case 1:
					  userAnswer = MessageBox.Show("Скважина " + holeOboznArray[i] + 
						  " уже существует.\nВыполнять ввод?", "Предупреждение при вводе данных", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
					  break;
				  case 2:
					  userAnswer = MessageBox.Show(String.Format(
						  "Скважина с координатами ({0,0:F3}, {1,0:F3}) уже существует.\nВыполнять ввод?", holeXArray[i], holeYArray[i]), "Предупреждение при вводе данных", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
					  break;
				  default:
					  break;
			  }

			  if (userAnswer == DialogResult.Yes)
			  {
          // On a designation clash that the user confirms, only the existing row's coordinates are
          // overwritten and no row is added. On a confirmed coordinate clash, a new row is
          // appended next to the old one.
          if (addType == 1 && holeRow >= 0)
          {
            c1FlexGrid1.SetData(holeRow, 10, holeXArray[i]);
            c1FlexGrid1.SetData(holeRow, 11, holeYArray[i]);
          }
          else
          {
            // New rows get the same defaults as addHoleRecord, with the elevation taken from
            // holeZArray at the same index.
            c1FlexGrid1.Rows.Add();

            int lastRow = c1FlexGrid1.Rows.Count - 1;

            c1FlexGrid1.Rows[lastRow].Height = -1;
            c1FlexGrid1.SetData(lastRow, 1, holeOboznArray[i]);
            c1FlexGrid1.SetData(lastRow, 3, holeZArray[i]);
            c1FlexGrid1.SetData(lastRow, 4, 0.00);
            c1FlexGrid1.SetData(lastRow, 5, 1.00);
            c1FlexGrid1.SetData(lastRow, 6, "скважина");
            c1FlexGrid1.SetData(lastRow, 7, false);
            c1FlexGrid1.SetData(lastRow, 8, false);
            c1FlexGrid1.SetData(lastRow, 9, false);
            c1FlexGrid1.SetData(lastRow, 10, holeXArray[i]);
            c1FlexGrid1.SetData(lastRow, 11, holeYArray[i]);
            c1FlexGrid1.SetData(lastRow, 12, Convert.ToDateTime("01.01.05"));
            c1FlexGrid1.SetData(lastRow, 13, Convert.ToDateTime("01.01.05"));
            c1FlexGrid1.SetData(lastRow, 14, " ");
          }
			  }
      }
    }
  }
}
