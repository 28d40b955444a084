/*
 * Copies the soil-element grid of this form into its "Текущие_РГЭ" table, pushes the selected row
 * and the whole table to the parent form's grid and dataset, and saves the parent dataset before
 * closing. replaceRecord must run only after editing has been committed and the rows have passed
 * invalidData, because it rebuilds both tables from scratch. The menu handlers resize rows or
 * switch font size, and drawHatch sends a hatch code string to the new or old drawing path through
 * the shared isHatch flag and hatchList.
 */
#pragma warning disable 1591

namespace GridForms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Data;
    using C1.Win.C1FlexGrid;
    using GeoDataBase;

    public partial class RGEworkSet : System.Windows.Forms.Form
    {
        private void replaceRecord()
        {
            // If an editor is still attached after FinishEditing and it validates, the edit was
            // not committed, so nothing is copied.
            c1FlexGrid1.FinishEditing();
            if ((c1FlexGrid1.Editor != null) && c1FlexGrid1.Editor.CausesValidation) return;

            // Row 0 is the fixed header, so there must be at least one data row and the current
            // row must be a data row.
            if ((c1FlexGrid1.Rows.Count <= 1) || (c1FlexGrid1.Row <= 0) || (c1FlexGrid1.Row >= c1FlexGrid1.Rows.Count)) return;
            if (rowIsEmpty(c1FlexGrid1.Row)) return;

            // Empty rows are deleted before validation, and a failed invalidData check stops the
            // method before either table is cleared.
            deleteEmptyRows();
            if (invalidData()) return;

            // The table is rebuilt from the grid: grid row i becomes table row i-1 with ID i. For
            // example, three data rows (grid rows 1 to 3) give table rows 0 to 2 with IDs 1, 2 and
            // 3.
            rgeDataSet.Tables["Текущие_РГЭ"].Rows.Clear();
            for (int i = 1; i < c1FlexGrid1.Rows.Count; i++)
            {
                System.Data.DataRow dataRow = rgeDataSet.Tables["Текущие_РГЭ"].NewRow();
                rgeDataSet.Tables["Текущие_РГЭ"].Rows.Add(dataRow);

                rgeDataSet.Tables["Текущие_РГЭ"].Rows[i - 1]["ID"] = i;
                // The construction group ID is always reset to 0 here.
                rgeDataSet.Tables["Текущие_РГЭ"].Rows[i - 1]["ID_строительной группы грунта"] = 0;

                if (c1FlexGrid1.GetData(i, "Naimen") != null)
                {
                    // A null or empty cell is stored as a single space. The same rule applies to
                    // every text column below, so none of them is left null or empty.
                    if (System.Convert.ToString(c1FlexGrid1.GetData(i, "Naimen")) == "") rgeDataSet.Tables["Текущие_РГЭ"].Rows[i - 1]["Краткое наименование грунта"] = " ";
                    else rgeDataSet.Tables["Текущие_РГЭ"].Rows[i - 1]["Краткое наименование грунта"] = System.Convert.ToString(c1FlexGrid1.GetData(i, "Naimen"));
                }
                else rgeDataSet.Tables["Текущие_РГЭ"].Rows[i - 1]["Краткое наименование грунта"] = " ";

                if (c1FlexGrid1.GetData(i, "Number") != null)
                {
                    if (System.Convert.ToString(c1FlexGrid1.GetData(i, "Number")) == "") rgeDataSet.Tables["Текущие_РГЭ"].Rows[i - 1]["Номер РГЭ"] = " ";
                    else rgeDataSet.Tables["Текущие_РГЭ"].Rows[i - 1]["Номер РГЭ"] = System.Convert.ToString(c1FlexGrid1.GetData(i, "Number"));
                }
                else rgeDataSet.Tables["Текущие_РГЭ"].Rows[i - 1]["Номер РГЭ"] = " ";


                if (c1FlexGrid1.GetData(i, "GIndex") != null)
                {
                    if (System.Convert.ToString(c1FlexGrid1.GetData(i, "GIndex")) == "") rgeDataSet.Tables["Текущие_РГЭ"].Rows[i - 1]["Геологический индекс"] = " ";
                    else rgeDataSet.Tables["Текущие_РГЭ"].Rows[i - 1]["Геологический индекс"] = System.Convert.ToString(c1FlexGrid1.GetData(i, "GIndex"));
                }
                else rgeDataSet.Tables["Текущие_РГЭ"].Rows[i - 1]["Геологический индекс"] = " ";

                if (c1FlexGrid1.GetData(i, "Cons") != null)
                {
                    if (System.Convert.ToString(c1FlexGrid1.GetData(i, "Cons")) == "") rgeDataSet.Tables["Текущие_РГЭ"].Rows[i - 1]["Консистенция"] = " ";
                    else rgeDataSet.Tables["Текущие_РГЭ"].Rows[i - 1]["Консистенция"] = System.Convert.ToString(c1FlexGrid1.GetData(i, "Cons"));
                }
                else rgeDataSet.Tables["Текущие_РГЭ"].Rows[i - 1]["Консистенция"] = " ";

                if (c1FlexGrid1.GetData(i, "SGG") != null)
                {
                    if (System.Convert.ToString(c1FlexGrid1.GetData(i, "SGG")) == "") rgeDataSet.Tables["Текущие_РГЭ"].Rows[i - 1]["Строительная группа"] = " ";
                    else rgeDataSet.Tables["Текущие_РГЭ"].Rows[i - 1]["Строительная группа"] = System.Convert.ToString(c1FlexGrid1.GetData(i, "SGG"));
                }
                else rgeDataSet.Tables["Текущие_РГЭ"].Rows[i - 1]["Строительная группа"] = " ";

                if (c1FlexGrid1.GetData(i, "Designation") != null)
                {
                    if (System.Convert.ToString(c1FlexGrid1.GetData(i, "Designation")) == "") rgeDataSet.Tables["Текущие_РГЭ"].Rows[i - 1]["Полное описание  грунта"] = " ";
                    else rgeDataSet.Tables["Текущие_РГЭ"].Rows[i - 1]["Полное описание  грунта"] = System.Convert.ToString(c1FlexGrid1.GetData(i, "Designation"));
                }
                else rgeDataSet.Tables["Текущие_РГЭ"].Rows[i - 1]["Полное описание  грунта"] = " ";

                // Convert.ToBoolean turns a null cell into false.
                rgeDataSet.Tables["Текущие_РГЭ"].Rows[i - 1]["Признак необходимости мягкой подсыпки"] = System.Convert.ToBoolean(c1FlexGrid1.GetData(i, "Pods"));

                if (c1FlexGrid1.GetData(i, "Prim") != null)
                {
                    if (System.Convert.ToString(c1FlexGrid1.GetData(i, "Prim")) == "") rgeDataSet.Tables["Текущие_РГЭ"].Rows[i - 1]["Примечание"] = " ";
                    else rgeDataSet.Tables["Текущие_РГЭ"].Rows[i - 1]["Примечание"] = System.Convert.ToString(c1FlexGrid1.GetData(i, "Prim"));
                }
                else rgeDataSet.Tables["Текущие_РГЭ"].Rows[i - 1]["Примечание"] = " ";

                if (c1FlexGrid1.GetData(i, "Hatch") != null)
                {
                    if (System.Convert.ToString(c1FlexGrid1.GetData(i, "Hatch")) == "") rgeDataSet.Tables["Текущие_РГЭ"].Rows[i - 1]["Условное обозначение штриховки"] = " ";
                    else rgeDataSet.Tables["Текущие_РГЭ"].Rows[i - 1]["Условное обозначение штриховки"] = System.Convert.ToString(c1FlexGrid1.GetData(i, "Hatch"));
                }
                else rgeDataSet.Tables["Текущие_РГЭ"].Rows[i - 1]["Условное обозначение штриховки"] = " ";

                if (c1FlexGrid1.GetData(i, "GIcomment") != null)
                {
                    if (System.Convert.ToString(c1FlexGrid1.GetData(i, "GIcomment")) == "") rgeDataSet.Tables["Текущие_РГЭ"].Rows[i - 1]["ГИописание"] = " ";
                    else rgeDataSet.Tables["Текущие_РГЭ"].Rows[i - 1]["ГИописание"] = System.Convert.ToString(c1FlexGrid1.GetData(i, "GIcomment"));
                }
                else rgeDataSet.Tables["Текущие_РГЭ"].Rows[i - 1]["ГИописание"] = " ";
            }

            // The parent is enabled and activated before its grid is written.
            parent.Enabled = true;
            parent.Activate();

            // Only the selected row is copied into the parent's current row, at fixed column
            // indices 2, 3, 4, 9 to 12 and 14. Prim and GIcomment are not copied, and the raw grid
            // values are used instead of the single-space substitutes.
            parent.c1FlexGrid2.SetData(parent.c1FlexGrid2.Row, 2, c1FlexGrid1.GetData(c1FlexGrid1.Row, "Naimen"));
            parent.c1FlexGrid2.SetData(parent.c1FlexGrid2.Row, 3, c1FlexGrid1.GetData(c1FlexGrid1.Row, "Number"));
            parent.c1FlexGrid2.SetData(parent.c1FlexGrid2.Row, 4, c1FlexGrid1.GetData(c1FlexGrid1.Row, "GIndex"));
            parent.c1FlexGrid2.SetData(parent.c1FlexGrid2.Row, 9, c1FlexGrid1.GetData(c1FlexGrid1.Row, "Cons"));
            parent.c1FlexGrid2.SetData(parent.c1FlexGrid2.Row, 10, c1FlexGrid1.GetData(c1FlexGrid1.Row, "SGG"));
            parent.c1FlexGrid2.SetData(parent.c1FlexGrid2.Row, 11, c1FlexGrid1.GetData(c1FlexGrid1.Row, "Designation"));
            parent.c1FlexGrid2.SetData(parent.c1FlexGrid2.Row, 12, c1FlexGrid1.GetData(c1FlexGrid1.Row, "Pods"));
            parent.c1FlexGrid2.SetData(parent.c1FlexGrid2.Row, 14, c1FlexGrid1.GetData(c1FlexGrid1.Row, "Hatch"));

            // Builds the parent's column 2 combo list from the short names in table order,
            // separated by "|". For example, names "A" and "B" give "A|B", and an empty name
            // appears as a space.
            string CB = "";

            for (int i = 0; i < rgeDataSet.Tables["Текущие_РГЭ"].Rows.Count; i++)
            {
                string val = System.Convert.ToString(rgeDataSet.Tables["Текущие_РГЭ"].Rows[i]["Краткое наименование грунта"]);
                if (i > 0) CB = CB + "|";
                CB = CB + val;
            }

            parent.c1FlexGrid2.Cols[2].ComboList = CB;

            // The parent table is emptied and refilled with copies of this form's rows, so it ends
            // up matching the rebuilt table.
            parent.rgeDataSet.Tables["Текущие_РГЭ"].Rows.Clear();
            for (int i = 0; i < rgeDataSet.Tables["Текущие_РГЭ"].Rows.Count; i++)
            {
                parent.rgeDataSet.Tables["Текущие_РГЭ"].ImportRow(rgeDataSet.Tables["Текущие_РГЭ"].Rows[i]);
            }

            // When the parent's current row is its last row, a new row with default height is
            // appended, so the parent grid always keeps a row below the one just filled.
            if (parent.c1FlexGrid2.Row == (parent.c1FlexGrid2.Rows.Count - 1))
            {
                parent.c1FlexGrid2.Rows.Add();
                int newRow = parent.c1FlexGrid2.Rows.Count - 1;
                parent.c1FlexGrid2.Rows[newRow].Height = -1;
            }

            parent.renumberRows_1();

            parent.c1FlexGrid2.Refresh();

            // The parent's dataset, not this form's, is passed to SaveDataSet, and only then does
            // the form close.
            IGroundInterface gi = new GroundInterface();
            gi.SaveDataSet(parent.rgeDataSet);

            Close();
        }

        private void menu_rh_min_Click(object sender, EventArgs e)
        {
            // Sets every data row back to the default height and leaves header row 0 as it is.
            for (int i = 1; i < c1FlexGrid1.Rows.Count; i++)
            {
                c1FlexGrid1.Rows[i].Height = -1;
            }
        }

        private void menu_rh_txt_Click(object sender, EventArgs e)
        {
            // Fits rows 1 to last to the text in column 7 only, adding 4 pixels of extra space.
            c1FlexGrid1.AutoSizeRows(1, 7, c1FlexGrid1.Rows.Count - 1, 7, 4, AutoSizeFlags.None);
        }

        private void menu_font_norm_Click(object sender, EventArgs e)
        {
            menu_font_norm.Checked = true;
            menu_font_large.Checked = false;

            for (int i = 0; i < c1FlexGrid1.Styles.Count; i++)
            {
                // Keeps each style's font family and sets its size to 8.25 points.
                c1FlexGrid1.Styles[i].Font = new Font(c1FlexGrid1.Styles[i].Font.FontFamily, 8.25f);
            }
            // The default row height, the header height and the column-7 autosize are reapplied so
            // the rows fit the smaller font.
            c1FlexGrid1.Rows.DefaultSize = 20;
            c1FlexGrid1.Rows[0].Height = 36;
            c1FlexGrid1.AutoSizeRows(1, 7, c1FlexGrid1.Rows.Count - 1, 7, 4, AutoSizeFlags.None);
        }

        private void menu_font_large_Click(object sender, EventArgs e)
        {
            menu_font_large.Checked = true;
            menu_font_norm.Checked = false;

            for (int i = 0; i < c1FlexGrid1.Styles.Count; i++)
            {
                // Same as the normal-size handler, but with 10-point fonts, default rows of 22 and
                // a header of 42.
                c1FlexGrid1.Styles[i].Font = new Font(c1FlexGrid1.Styles[i].Font.FontFamily, 10);
            }
            c1FlexGrid1.Rows.DefaultSize = 22;
            c1FlexGrid1.Rows[0].Height = 42;
            c1FlexGrid1.AutoSizeRows(1, 7, c1FlexGrid1.Rows.Count - 1, 7, 4, AutoSizeFlags.None);
        }

        private Hatch GetHatch(string hatchName)
        {
            // Looks the name up in allHatchList.findHatch.
            return( allHatchList.findHatch(hatchName));
        }

        private void drawHatch(string hatchStr)
        {
            // The trimmed copy is used only to test for a leading '|'. The old path receives the
            // untrimmed string, and an empty or blank string also goes there.
            string temp = hatchStr.Trim();
            if (temp.Length > 0)
            {
                if ( temp[0] == '|' )
                {
                    drawNewHatch(temp, ref isHatch, hatchList);
                    return;
                }
            }
            drawOldHatch(hatchStr, ref isHatch, hatchList);
        }

        /// <summary>
        /// Because the method is static, it writes its result only through the ref flag and the
        /// list passed in, not through the form's fields.
        /// </summary>
        internal static void drawNewHatch( string codeString, ref bool isHatch, System.Collections.ArrayList hatchList )
        {
            hatch_Data hatchData = new hatch_Data();
            // The flag and list are reset first, so a string that is not parsed as the new format
            // leaves no hatches from an earlier call.
            isHatch = false;
            hatchList.Clear();
            bool isNew = false;
            OLDGRUNTINFO oldInfo = new OLDGRUNTINFO();
            GRUNTINFO newInfo = new GRUNTINFO();
            // parseCodeString decides the format through isNew, and only newInfo is used after
            // that.
            GruntLibrary.parseCodeString(codeString, ref isNew, ref oldInfo, ref newInfo);
            if (!isNew) return;

            List<string> hatchSourceList = new List<string>();
            List<double> hatchScaleList = new List<double>();
            // findGruntHatches fills two parallel lists, and index i pairs a hatch name with its
            // scale.
            GruntLibrary.findGruntHatches(newInfo, ref hatchSourceList, ref hatchScaleList);
            if (hatchSourceList.Count > 0)
            {
                for (int i = 0; i < hatchSourceList.Count; i++)
                {
                    hatchData.name = hatchSourceList[i];
                    hatchData.scale = hatchScaleList[i];
                    hatchList.Add(hatchData);
                }
                // isHatch becomes true only when at least one hatch was found.
                isHatch = true;
            }
            return;
        }
    }

}

#pragma warning restore 1591
