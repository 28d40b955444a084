using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using C1.Win.C1FlexGrid;

namespace GridForms
{
    public partial class HolesDisp2: Form
    {
        /// <summary>
        /// Rebuilds the СКВАЖИНЫ work table from c1FlexGrid1. Every existing row is dropped, then
        /// one row is added for each non-empty grid row, in grid order. Grid row 0 is the header,
        /// so data starts at row 1.
        /// </summary>
        private void copyGridToHolesTmp()
        {
            //Сначала нужно убедиться, что все ячейки применены, иначе возьмутся старые данные
            this.c1FlexGrid1.FinishEditing();

            // The table is cleared before the copy. If a conversion below throws, the table holds
            // only the rows copied up to that point.
            tmpHoleDataSet.Tables["СКВАЖИНЫ"].Rows.Clear();



            for (int i = 1; i < this.c1FlexGrid1.Rows.Count; i++)
            {
                if (!rowIsEmpty(i))
                {

                    DataRow dataRow = tmpHoleDataSet.Tables["СКВАЖИНЫ"].NewRow();
                    // The row joins the table before its fields are set. If a conversion below
                    // throws, the row stays in the table with only the fields set so far.
                    tmpHoleDataSet.Tables["СКВАЖИНЫ"].Rows.Add(dataRow);
                    
                    dataRow["Местоположение"] = " ";
                    dataRow["Номер скважины"] = 0;
                    // Grid columns 2 and 8 are not copied.
                    dataRow["Обозначение"] = Convert.ToString(this.c1FlexGrid1.GetData(i, 1));
                    dataRow["Пикет"] = Convert.DBNull;
                    dataRow["Плюсовка"] = Convert.DBNull;
                    dataRow["Отметка устья Z"] = Convert.ToDouble(this.c1FlexGrid1.GetData(i, 3));
                    dataRow["Отметка на профиле"] = Convert.ToDouble(this.c1FlexGrid1.GetData(i, 4));
                    dataRow["Глубина"] = Convert.ToDouble(this.c1FlexGrid1.GetData(i, 5));
                    
                    // Type text maps to codes 0–4. Any other text falls back to 0, the same as
                    // "скважина". That includes an empty cell, since Convert.ToString gives "" for
                    // null. The comparison is exact and case-sensitive.
                    if ((Convert.ToString(this.c1FlexGrid1.GetData(i, 6)) == "скважина"))
                        dataRow["Тип"] = 0;
                    else if ((Convert.ToString(this.c1FlexGrid1.GetData(i, 6)) == "шурф"))
                        dataRow["Тип"] = 1;
                    else if ((Convert.ToString(this.c1FlexGrid1.GetData(i, 6)) == "точка зондирования"))
                        dataRow["Тип"] = 2;
                    else if ((Convert.ToString(this.c1FlexGrid1.GetData(i, 6)) == "ВЭЗ"))
                        dataRow["Тип"] = 3;
                    else if ((Convert.ToString(this.c1FlexGrid1.GetData(i, 6)) == "фиктивная"))
                        dataRow["Тип"] = 4;
                    else 
                         dataRow["Тип"] = 0;

                    // A null cell becomes false.
                    dataRow["Заполнена"] = Convert.ToBoolean(this.c1FlexGrid1.GetData(i, 7));
                    dataRow["В трассе"] = Convert.ToBoolean(this.c1FlexGrid1.GetData(i, 9));
                    dataRow["X"] = Convert.ToDouble(this.c1FlexGrid1.GetData(i, 10));
                    dataRow["Y"] = Convert.ToDouble(this.c1FlexGrid1.GetData(i, 11));
                    // A null date cell becomes DateTime.MinValue.
                    dataRow["Начата"] =  Convert.ToDateTime(this.c1FlexGrid1.GetData(i, 12));
                    dataRow["Окончена"] = Convert.ToDateTime(this.c1FlexGrid1.GetData(i, 13));

                    
                    // Notes are never stored empty: a null or "" cell becomes a single space.
                    if (this.c1FlexGrid1.GetData(i, 14) != null)
                    {
                        if (Convert.ToString(this.c1FlexGrid1.GetData(i, 14)) == "")
                        {
                            dataRow["Примечание"] = " ";
                        }
                        else
                        {
                            dataRow["Примечание"] = Convert.ToString(this.c1FlexGrid1.GetData(i, 14));
                        }
                    }
                    else
                    {
                        dataRow["Примечание"] = " ";
                    }
                    
                    // Rows are skipped only by rowIsEmpty. The grid row's visibility is stored,
                    // not used to filter.
                    dataRow["Видимость"] = this.c1FlexGrid1.Rows[i].Visible;
                }
               
            }  
        }

        /// <summary>
        /// Replaces one hole's РГЭ rows, matched on ОбознCкважины, with the non-empty rows of
        /// c1FlexGrid2. Rows of other holes are kept. New rows are appended at the table's end, so
        /// they follow grid order but not their former table positions.
        /// </summary>
        private void copyGridToLytoTmp(string holeObozn)
        {
            //Сначала нужно убедиться, что все ячейки применены, иначе возьмутся старые данные
            this.c1FlexGrid2.FinishEditing();

            // A blank or whitespace-only designation leaves the table untouched. The match below
            // uses the untrimmed value.
            if (holeObozn.Trim()=="") return;
            for (int i = 0; i < tmpHoleDataSet.Tables["РГЭ"].Rows.Count;)
            {
                if (Convert.ToString(tmpHoleDataSet.Tables["РГЭ"].Rows[i]["ОбознCкважины"]).Equals(holeObozn))
                {
                    tmpHoleDataSet.Tables["РГЭ"].Rows.RemoveAt(i);
                    // After each removal the scan restarts from the first row, so it ends only
                    // when no row of this hole is left. Matching is exact: case and surrounding
                    // spaces count.
                    i = 0;
                }
                else i++;
                   
            }

            for (int i = 1; i < this.c1FlexGrid2.Rows.Count; i++)
            {
                if (!rowIsEmpty_1(i))
                {

                    DataRow dataRow = tmpHoleDataSet.Tables["РГЭ"].NewRow();
                    tmpHoleDataSet.Tables["РГЭ"].Rows.Add(dataRow);
                    // Rows[Count - 1] is the row just added, the same object as dataRow.
                    tmpHoleDataSet.Tables["РГЭ"].Rows[tmpHoleDataSet.Tables["РГЭ"].Rows.Count - 1]["ОбознCкважины"] = holeObozn ;
                    tmpHoleDataSet.Tables["РГЭ"].Rows[tmpHoleDataSet.Tables["РГЭ"].Rows.Count - 1]["ID_строительной группы грунта"] = 0;
                    
                    // Text fields are stored as a single space when the cell is null or empty,
                    // never as an empty string.
                    if(this.c1FlexGrid2.GetData(i, 2) != null)
                    {
                        if (Convert.ToString(this.c1FlexGrid2.GetData(i, 2)) == "")
                        {
                            tmpHoleDataSet.Tables["РГЭ"].Rows[tmpHoleDataSet.Tables["РГЭ"].Rows.Count - 1]["Краткое наименование грунта"] = " ";
                        }
                        else
                        {
                            tmpHoleDataSet.Tables["РГЭ"].Rows[tmpHoleDataSet.Tables["РГЭ"].Rows.Count - 1]["Краткое наименование грунта"] = Convert.ToString(this.c1FlexGrid2.GetData(i, 2));
                        }
                    }
                    else
                    {
                        tmpHoleDataSet.Tables["РГЭ"].Rows[tmpHoleDataSet.Tables["РГЭ"].Rows.Count - 1]["Краткое наименование грунта"] = " ";
                    }
                    
                    if(this.c1FlexGrid2.GetData(i,3)!= null)
                    {
                        if (Convert.ToString(this.c1FlexGrid2.GetData(i, 3)) == "")
                        {
                            tmpHoleDataSet.Tables["РГЭ"].Rows[tmpHoleDataSet.Tables["РГЭ"].Rows.Count - 1]["Номер в ИГР"] = " ";
                        }
                        else
                        {
                            tmpHoleDataSet.Tables["РГЭ"].Rows[tmpHoleDataSet.Tables["РГЭ"].Rows.Count - 1]["Номер в ИГР"] = Convert.ToString(this.c1FlexGrid2.GetData(i, 3));
                        }
                    }
                    else
                    {
                        tmpHoleDataSet.Tables["РГЭ"].Rows[tmpHoleDataSet.Tables["РГЭ"].Rows.Count - 1]["Номер в ИГР"] = " ";
                    }
                    
                    if(this.c1FlexGrid2.GetData(i, 4) != null)
                    {
                        if (Convert.ToString(this.c1FlexGrid2.GetData(i, 4)) == "")
                        {
                            tmpHoleDataSet.Tables["РГЭ"].Rows[tmpHoleDataSet.Tables["РГЭ"].Rows.Count - 1]["Геологический индекс"] = " ";
                        }
                        else
                        {
                            tmpHoleDataSet.Tables["РГЭ"].Rows[tmpHoleDataSet.Tables["РГЭ"].Rows.Count - 1]["Геологический индекс"] = Convert.ToString(this.c1FlexGrid2.GetData(i, 4));
                        }
                    }
                    else
                    {
                        tmpHoleDataSet.Tables["РГЭ"].Rows[tmpHoleDataSet.Tables["РГЭ"].Rows.Count - 1]["Геологический индекс"] =" ";
                    }
                    
                    // Depths, thickness and base level are copied as entered. A null cell becomes
                    // 0, and unparsable text throws.
                    tmpHoleDataSet.Tables["РГЭ"].Rows[tmpHoleDataSet.Tables["РГЭ"].Rows.Count - 1]["Глубина от"] = Convert.ToDouble(this.c1FlexGrid2.GetData(i, 5));
                    tmpHoleDataSet.Tables["РГЭ"].Rows[tmpHoleDataSet.Tables["РГЭ"].Rows.Count - 1]["Глубина до"] = Convert.ToDouble(this.c1FlexGrid2.GetData(i, 6));
                    tmpHoleDataSet.Tables["РГЭ"].Rows[tmpHoleDataSet.Tables["РГЭ"].Rows.Count - 1]["Мощность"] = Convert.ToDouble(this.c1FlexGrid2.GetData(i, 7));
                    tmpHoleDataSet.Tables["РГЭ"].Rows[tmpHoleDataSet.Tables["РГЭ"].Rows.Count - 1]["Отметка подошвы"] = Convert.ToDouble(this.c1FlexGrid2.GetData(i, 8));
                    
                    if(this.c1FlexGrid2.GetData(i, 9) != null)
                    {
                        if (Convert.ToString(this.c1FlexGrid2.GetData(i, 9)) == "")
                        {
                            tmpHoleDataSet.Tables["РГЭ"].Rows[tmpHoleDataSet.Tables["РГЭ"].Rows.Count - 1]["Консистенция"] = " ";
                        }
                        else
                        {
                            tmpHoleDataSet.Tables["РГЭ"].Rows[tmpHoleDataSet.Tables["РГЭ"].Rows.Count - 1]["Консистенция"] = Convert.ToString(this.c1FlexGrid2.GetData(i, 9));
                        }
                    }
                    else
                    {
                        tmpHoleDataSet.Tables["РГЭ"].Rows[tmpHoleDataSet.Tables["РГЭ"].Rows.Count - 1]["Консистенция"] = " ";
                    }
                    
                    if(this.c1FlexGrid2.GetData(i, 10)!= null)
                    {
                        if (Convert.ToString(this.c1FlexGrid2.GetData(i, 10)) == "")
                        {
                            tmpHoleDataSet.Tables["РГЭ"].Rows[tmpHoleDataSet.Tables["РГЭ"].Rows.Count - 1]["Строительная группа"] = " ";
                        }
                        else
                        {
                            tmpHoleDataSet.Tables["РГЭ"].Rows[tmpHoleDataSet.Tables["РГЭ"].Rows.Count - 1]["Строительная группа"] = Convert.ToString(this.c1FlexGrid2.GetData(i, 10));
                        }
                    }
                    else
                    {
                        tmpHoleDataSet.Tables["РГЭ"].Rows[tmpHoleDataSet.Tables["РГЭ"].Rows.Count - 1]["Строительная группа"] = " ";
                    }
                    
                    if(this.c1FlexGrid2.GetData(i, 11) != null)
                    {
                        if (Convert.ToString(this.c1FlexGrid2.GetData(i, 11)) == "")
                        {
                            tmpHoleDataSet.Tables["РГЭ"].Rows[tmpHoleDataSet.Tables["РГЭ"].Rows.Count - 1]["Полное описание грунта"] = " ";
                        }
                        else
                        {
                            tmpHoleDataSet.Tables["РГЭ"].Rows[tmpHoleDataSet.Tables["РГЭ"].Rows.Count - 1]["Полное описание грунта"] = Convert.ToString(this.c1FlexGrid2.GetData(i, 11));
                        }
                    }
                    else
                    {
                        tmpHoleDataSet.Tables["РГЭ"].Rows[tmpHoleDataSet.Tables["РГЭ"].Rows.Count - 1]["Полное описание грунта"] = " ";
                    }
                    
                    // A null cell becomes false.
                    tmpHoleDataSet.Tables["РГЭ"].Rows[tmpHoleDataSet.Tables["РГЭ"].Rows.Count - 1]["Признак необходимости мягкой подсыпки"] = Convert.ToBoolean(this.c1FlexGrid2.GetData(i, 12));
                    
                    if(this.c1FlexGrid2.GetData(i, 13)!=null)
                    {
                        if (Convert.ToString(this.c1FlexGrid2.GetData(i, 13)) == "")
                        {
                            tmpHoleDataSet.Tables["РГЭ"].Rows[tmpHoleDataSet.Tables["РГЭ"].Rows.Count - 1]["Примечание"] = " ";
                        }
                        else
                        {
                            tmpHoleDataSet.Tables["РГЭ"].Rows[tmpHoleDataSet.Tables["РГЭ"].Rows.Count - 1]["Примечание"] = Convert.ToString(this.c1FlexGrid2.GetData(i, 13));
                        }
                    }
                    else
                    {
                        tmpHoleDataSet.Tables["РГЭ"].Rows[tmpHoleDataSet.Tables["РГЭ"].Rows.Count - 1]["Примечание"] = " ";
                    }
                    
                    if(this.c1FlexGrid2.GetData(i, 14)!=null)
                    {
                        if (Convert.ToString(this.c1FlexGrid2.GetData(i, 14)) == "")
                        {
                            tmpHoleDataSet.Tables["РГЭ"].Rows[tmpHoleDataSet.Tables["РГЭ"].Rows.Count - 1]["Условное обозначение штриховки"] = " ";
                        }
                        else
                        {
                            tmpHoleDataSet.Tables["РГЭ"].Rows[tmpHoleDataSet.Tables["РГЭ"].Rows.Count - 1]["Условное обозначение штриховки"] = Convert.ToString(this.c1FlexGrid2.GetData(i, 14));
                        }
                    }
                    else
                    {
                        tmpHoleDataSet.Tables["РГЭ"].Rows[tmpHoleDataSet.Tables["РГЭ"].Rows.Count - 1]["Условное обозначение штриховки"] = " ";
                    }
                    
                    if(this.c1FlexGrid2.GetData(i, 15)!=null)
                        tmpHoleDataSet.Tables["РГЭ"].Rows[tmpHoleDataSet.Tables["РГЭ"].Rows.Count - 1]["Сопротивление"] = Convert.ToDouble(this.c1FlexGrid2.GetData(i, 15));
                    else
                        tmpHoleDataSet.Tables["РГЭ"].Rows[tmpHoleDataSet.Tables["РГЭ"].Rows.Count - 1]["Сопротивление"] = 0;
                    
                }
               
            }
           
        }

        /// <summary>
        /// Replaces one hole's УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД rows with the non-empty rows of c1FlexGrid3. A
        /// blank designation is not rejected here; it is matched like any other value.
        /// </summary>
        private void copyGridToUPWTmp(string holeObozn)
        {
            //Сначала нужно убедиться, что все ячейки применены, иначе возьмутся старые данные
            this.c1FlexGrid3.FinishEditing();

            //Удаляем строки

            for (int i = 0; i < tmpHoleDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows.Count; )
            {
                // Same exact-match, restart-from-zero removal as in copyGridToLytoTmp.
                if (Convert.ToString(tmpHoleDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows[i]["ОбознCкважины"]).Equals(holeObozn))
                {
                    tmpHoleDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows.RemoveAt(i);
                    i = 0;
                }
                else
                    i++;
                
            }

            // ID_Max is taken after the removal, so it covers only the other holes' rows. Every
            // remaining ID must convert to Int32. With an empty table it stays 0.
            int ID_Max = 0;
            for (int i = 0; i < tmpHoleDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows.Count; i++)
            {
                if (Convert.ToInt32(tmpHoleDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows[i]["ID"]) > ID_Max)
                {
                    ID_Max = Convert.ToInt32(tmpHoleDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows[i]["ID"]);
                }
            }

            for (int i = 1; i < this.c1FlexGrid3.Rows.Count; i++)
            {
                if (!rowIsEmpty_2(i))
                {

                    DataRow dataRow = tmpHoleDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].NewRow();
                    tmpHoleDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows.Add(dataRow);
                    // Each ID is ID_Max plus the grid row index, so it exceeds every remaining ID
                    // and stays unique. Skipped empty rows leave gaps: with ID_Max 7 and grid row
                    // 2 empty, rows 1 and 3 get IDs 8 and 10.
                    tmpHoleDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows[tmpHoleDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows.Count - 1]["ID"] = ID_Max + i;
                    tmpHoleDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows[tmpHoleDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows.Count - 1]["ОбознCкважины"] = holeObozn;
                    tmpHoleDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows[tmpHoleDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows.Count - 1]["ID гидрологии"] = 0;


                    tmpHoleDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows[tmpHoleDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows.Count - 1]["Глубина появления"] = Convert.ToDouble(this.c1FlexGrid3.GetData(i, 1));

                    // A null date cell becomes DateTime.MinValue, and a null depth becomes 0.
                    tmpHoleDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows[tmpHoleDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows.Count - 1]["Дата замера ГП"] = Convert.ToDateTime(this.c1FlexGrid3.GetData(i, 2));
                    tmpHoleDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows[tmpHoleDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows.Count - 1]["Глубина установившаяся"] = Convert.ToDouble(this.c1FlexGrid3.GetData(i, 3));
                    tmpHoleDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows[tmpHoleDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows.Count - 1]["Дата замера ГУ"] = Convert.ToDateTime(this.c1FlexGrid3.GetData(i, 4));

                    
                    if(this.c1FlexGrid3.GetData(i, 5) != null)
                    {
                        if (Convert.ToString(this.c1FlexGrid3.GetData(i, 5)) == "")
                        {
                            tmpHoleDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows[tmpHoleDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows.Count - 1]["Примечание"] = " ";
                        }
                        else
                        {
                            tmpHoleDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows[tmpHoleDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows.Count - 1]["Примечание"] = Convert.ToString(this.c1FlexGrid3.GetData(i, 5));
                        }
                    }
                    else
                    {
                        tmpHoleDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows[tmpHoleDataSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"].Rows.Count - 1]["Примечание"] = " ";
                    }
                }

            }
        }

        /// <summary>
        /// Replaces one hole's ОТБОР_ГРУНТОВ rows with the non-empty rows of c1FlexGrid4. IDs are
        /// assigned as in copyGridToUPWTmp: ID_Max plus the grid row index.
        /// </summary>
        private void copyGridToOtborTmp(string holeObozn)
        {
            //Сначала нужно убедиться, что все ячейки применены, иначе возьмутся старые данные
            this.c1FlexGrid4.FinishEditing();

            //Удаляем строки

            for (int i = 0; i < tmpHoleDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows.Count; )
            {
                if (Convert.ToString(tmpHoleDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows[i]["ОбознCкважины"]).Equals(holeObozn))
                {
                    tmpHoleDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows.RemoveAt(i);
                    i = 0;
                }
                else i++;
            }

            int ID_Max = 0;
            for (int i = 0; i < tmpHoleDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows.Count; i++)
            {
                if (Convert.ToInt32(tmpHoleDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows[i]["ID"]) > ID_Max)
                {
                    ID_Max = Convert.ToInt32(tmpHoleDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows[i]["ID"]);
                }
            }

            for (int i = 1; i < this.c1FlexGrid4.Rows.Count; i++)
            {
                if (!rowIsEmpty_3(i))
                {

                    DataRow dataRow = tmpHoleDataSet.Tables["ОТБОР_ГРУНТОВ"].NewRow();
                    tmpHoleDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows.Add(dataRow);
                    tmpHoleDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows[tmpHoleDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows.Count - 1]["ID"] = ID_Max + i;
                    tmpHoleDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows[tmpHoleDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows.Count - 1]["ОбознCкважины"] = holeObozn;

                    if(this.c1FlexGrid4.GetData(i, 1) != null)
                    {
                        if (Convert.ToString(this.c1FlexGrid4.GetData(i, 1)) == "")
                        {
                            tmpHoleDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows[tmpHoleDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows.Count - 1]["Вид образца"] = " ";
                        }
                        else
                        {
                            tmpHoleDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows[tmpHoleDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows.Count - 1]["Вид образца"] = Convert.ToString(this.c1FlexGrid4.GetData(i, 1));
                        }
                    }
                    else
                    {
                        tmpHoleDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows[tmpHoleDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows.Count - 1]["Вид образца"] = " ";
                    }

                    // A null depth becomes 0.
                    tmpHoleDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows[tmpHoleDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows.Count - 1]["Глубина отбора"] = Convert.ToDouble(this.c1FlexGrid4.GetData(i, 2));

                    
                    // Unlike the other text fields, Номер is stored as an empty string rather than
                    // a space when the cell is null or empty.
                    if(this.c1FlexGrid4.GetData(i, 3)!= null)
                    {
                        if (Convert.ToString(this.c1FlexGrid4.GetData(i, 3)) == "")
                        {
                            tmpHoleDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows[tmpHoleDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows.Count - 1]["Номер"] = "";
                        }
                        else
                        {
                            tmpHoleDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows[tmpHoleDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows.Count - 1]["Номер"] = Convert.ToString(this.c1FlexGrid4.GetData(i, 3));
                        }
                    }
                    else
                    {
                        tmpHoleDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows[tmpHoleDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows.Count - 1]["Номер"] = "";
                    }

                    if(this.c1FlexGrid4.GetData(i, 4) != null)
                    {
                        if (Convert.ToString(this.c1FlexGrid4.GetData(i, 4)) == "")
                        {
                            tmpHoleDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows[tmpHoleDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows.Count - 1]["Примечание"] = " ";
                        }
                        else
                        {
                            tmpHoleDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows[tmpHoleDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows.Count - 1]["Примечание"] = Convert.ToString(this.c1FlexGrid4.GetData(i, 4));
                        }
                    }
                    else
                    {
                        tmpHoleDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows[tmpHoleDataSet.Tables["ОТБОР_ГРУНТОВ"].Rows.Count - 1]["Примечание"] = " ";
                    }

                }

            }
        }


    }
}
