/*
 * Holds the data and settings that a caller passes into, and reads back from, several WinForms
 * dialogs, each shown through Application.Run, with the HolesDisp2 grid form at the centre. The
 * caller fills the public fields, sizing the arrays with the Initialize methods, calls a Start
 * method, and reads the results from the same fields once the form closes. StartForm copies window
 * geometry, column widths, sort and filter state and cursor data into the form and back out again,
 * so a later call with rep set to true reopens the form where it was left. Window size, position
 * and column widths also persist between sessions in a Unicode text file that the layout region
 * writes and reads.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Collections.Generic;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using System.Data;

namespace GridForms
{
    public class HolesDispRun
    {
        /// <summary>
        /// Code from the last grid form run. On a repeat call StartForm hands it into the form, and
        /// afterwards it returns it when it is positive.
        /// </summary>
        public int exitCode;
        public int width;
        public int height;
        public int menuHeight;
        public int left;
        public int top;
        /// <summary>
        /// Grid scroll position and current row, saved from the form and restored on a repeat call.
        /// lyto_topRow and lyto_row do the same for the second saved position.
        /// </summary>
        public int topRow;
        public int row;
        /// <summary>
        /// The constructor allocates 20 slots. StartForm indexes them by the grid's column count,
        /// so that count must fit within the array.
        /// </summary>
        public int[] colWidths;
        /// <summary>
        /// 0 means no sort item is checked; 1, 2 and 3 correspond to menu_sort_num, menu_sort_pick
        /// and menu_sort_dep in StartForm.
        /// </summary>
        public int sort_type;
        public bool filter;
        public int lyto_topRow;
        public int lyto_row;
        public string projectPath;
        public string DBstr;
        public string DBRGEstr;
        /// <summary>
        /// Parallel per-row arrays, sized together by InitializeArrays. StartForm gives the form
        /// these same array objects, so they must all be set before it runs.
        /// </summary>
        public string[] oboznArray;
        public string[] picketArray;
        public double[] plusArray;
        public int[] inCorArray;
        public int[] inGEOArray;
        public int[] typeArray;
        public double[] distArray;
        public double dist;
        public bool isOtmetka;
        public double otmetka;
        public bool isHole;
        public bool isVEZHole;
        public double X;
        public double Y;
        public double Z;
        /// <summary>
        /// These go to the form only on a repeat call whose incoming exitCode is 2. The vez_ arrays
        /// go along only when these are present too.
        /// </summary>
        public string[] holeOboznArray;
        public double[] holeXArray;
        public double[] holeYArray;
        public double[] holeZArray;
        public string[] vez_holeOboznArray;
        public double[] vez_holeXArray;
        public double[] vez_holeYArray;
        public double[] vez_holeZArray;
        public double[] otmetkaArray;
        public string fileDB;
        public string fileDBRGE;
        public string GENstring;
        public string cursorObozn;
        public bool setCursor;
        public int type;
        public string layoutFile;
        public double depthFrom;
        public double depthTo;
        public double baseOtm;
        public int cons;
        /// <summary>
        /// Parallel arrays rebuilt from the Текущие_РГЭ table. This happens after StartRWSForm, and
        /// after a first-run StartForm that ends with any code other than 3, 7 or 44 to 49.
        /// </summary>
        public string[] RgeNumArray;
        public string[] KrNaimenOpArray;
        public string[] FullOpArray;
        public string[] StrGrArray;
        public string[] GenStrArray;
        public bool[] PodsArray;
        public bool WorkSetEdited;
        public string obozn = "";
        public string fieldName = "";
        public string IGR = "";
        public string naimen = "";
        /// <summary>
        /// Handed to the per-hole form by ref and refilled in place when that form returns OK.
        /// </summary>
        public List<double> depthFromArray = new List<double>();
        public List<double> depthToArray = new List<double>();
        public List<int> consArray = new List<int>();
        public string hObozn = "";
        /// <summary>
        /// Stored as text; StartForm fills it with Convert.ToString of the form's value.
        /// </summary>
        public string rohIndex = "-1";

        /// <summary>
        /// These defaults hold until loadLayoutFile or a form run overwrites them. layoutFile is a
        /// relative name, so File.Exists and FileStream resolve it against the process's current
        /// directory.
        /// </summary>
        public HolesDispRun()
        {
            projectPath = "";
            DBstr = "";
            DBRGEstr = "";
            GENstring = "";
            exitCode = 0;
            width = 852;
            height = 348;
            menuHeight = 10;
            left = 10;
            top = 10;
            topRow = 1;
            row = 1;
            colWidths = new int[20];
            sort_type = 0;
            filter = false;
            isHole = false;
            isVEZHole = false;
            obozn = "";
			X = 0.0;
			Y = 0.0;
			Z = 0.0;
			dist = 0.0;
		    isOtmetka = false;
		    otmetka = 0.0;
			cursorObozn = "";
			setCursor = false;
			type = 0;
            layoutFile = "hd_layout.dat";
        }

        /// <summary>
        /// Shows the RGEworkSet2 form, then rebuilds the RGE arrays from its DataSet. The method
        /// returns 0 however the form was closed.
        /// </summary>
        public int StartRWSForm()
        {
            RGEworkSet2 rwsf = new RGEworkSet2(DBRGEstr, DBstr, GENstring, projectPath);
            // Blocks until the form closes, so the DataSet read below reflects whatever state the
            // form left it in.
            Application.Run(rwsf);

            DataSet ds = rwsf.rgeDataSet;

            // The table must exist in the DataSet, because this lookup sits outside the try.
            int rowCount = ds.Tables["Текущие_РГЭ"].Rows.Count;
            RgeNumArray = new string[rowCount];
            KrNaimenOpArray = new string[rowCount];
            FullOpArray = new string[rowCount];
            StrGrArray = new string[rowCount];
            GenStrArray = new string[rowCount];
            PodsArray = new bool[rowCount];

            for (int i = 0; i < rowCount; i++)
            {
                // If a conversion throws, the rest of that row keeps null or false and the loop
                // goes on. For example, a DBNull in the flag column makes Convert.ToBoolean throw.
                try
                {
                    RgeNumArray[i] = System.Convert.ToString(ds.Tables["Текущие_РГЭ"].Rows[i]["Номер РГЭ"]);
                    KrNaimenOpArray[i] = System.Convert.ToString(ds.Tables["Текущие_РГЭ"].Rows[i]["Краткое наименование грунта"]);
                    FullOpArray[i] = System.Convert.ToString(ds.Tables["Текущие_РГЭ"].Rows[i]["Полное описание  грунта"]);
                    StrGrArray[i] = System.Convert.ToString(ds.Tables["Текущие_РГЭ"].Rows[i]["Строительная группа"]);
                    GenStrArray[i] = System.Convert.ToString(ds.Tables["Текущие_РГЭ"].Rows[i]["Геологический индекс"]);
                    PodsArray[i] = System.Convert.ToBoolean(ds.Tables["Текущие_РГЭ"].Rows[i]["Признак необходимости мягкой подсыпки"]);
                }
                catch (Exception)
                {
                }
            }

            return 0;
        }

        /// <summary>
        /// Shows the per-hole form with the current field values. On OK it copies the form's count
        /// and depth lists back and returns 1; otherwise it returns 0.
        /// </summary>
        public int StartRgeOnHoleForm()
        {
            RgeOnHoleForm f = new RgeOnHoleForm(fieldName, IGR, naimen, depthFrom, depthTo, baseOtm, ref cons, ref depthFromArray, ref depthToArray, ref consArray);
            Application.Run(f);

            if (f.DialogResult == DialogResult.OK)
            {
                cons = f.IGR_Cons;
                // Clear and AddRange are used instead of new lists, so any code that holds these
                // list objects sees the new values.
                depthFromArray.Clear();
                depthToArray.Clear();
                consArray.Clear();
                depthFromArray.AddRange(f.IGR_DepthFromArray);
                depthToArray.AddRange(f.IGR_DepthToArray);
                consArray.AddRange(f.IGR_ConsArray);

                // Nothing here is reassigned when the form closes without OK.
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// With rep false, the form opens fresh, using the layout file and any pending cursor
        /// request. With rep true, it is restored from state saved by the previous run. Both
        /// branches copy the results back into the fields.
        /// </summary>
        public int StartForm(bool rep)
        {
            if (!rep)
            {
                HolesDisp2 hdf = new HolesDisp2(DBstr, DBRGEstr, GENstring, projectPath);

                // The arguments are the fields themselves, passed by ref. If the file fails
                // partway, the values read before the failure stay in the fields, even though the
                // form keeps its defaults because the method returns false.
                if (loadLayoutFile(ref width, ref height, ref menuHeight, ref left, ref top, ref colWidths))
                {
                    hdf.Width = width;
                    hdf.Height = height;
                    hdf.menuHeight = menuHeight;
                    hdf.Left = left;
                    hdf.Top = top;

                    // Uses the widths loaded just above; slots the file did not cover keep their
                    // earlier values.
                    for (int i = 0; i < hdf.c1FlexGrid1.Cols.Count; i++)
                    {
                        hdf.c1FlexGrid1.Cols[i].Width = colWidths[i];
                    }

                    hdf.layoutFileLoaded = true;
                }

                hdf.oboznArray = new string[oboznArray.Length];
                hdf.picketArray = new string[oboznArray.Length];
                hdf.plusArray = new double[oboznArray.Length];
                hdf.inCorArray = new int[oboznArray.Length];
                hdf.inGEOArray = new int[oboznArray.Length];
                hdf.typeArray = new int[oboznArray.Length];
                hdf.distArray = new double[oboznArray.Length];
                hdf.otmetkaArray = new double[otmetkaArray.Length];
                hdf.oboznArray = oboznArray;
                hdf.picketArray = picketArray;
                hdf.plusArray = plusArray;
                hdf.inCorArray = inCorArray;
                hdf.inGEOArray = inGEOArray;
                hdf.typeArray = typeArray;
                hdf.distArray = distArray;
                hdf.otmetkaArray = otmetkaArray;
                // A one-shot cursor request, cleared after the run so a later call does not repeat
                // it.
                hdf.cursorObozn = cursorObozn;
                hdf.setCursor = setCursor;
                Application.Run(hdf);

                hObozn = hdf.hObozn;
                rohIndex = Convert.ToString(hdf.rohIndex);
                cursorObozn = "";
                setCursor = false;

                exitCode = hdf.exitCode;
                width = hdf.Width;
                height = hdf.Height;
                menuHeight = hdf.menuHeight;
                left = hdf.Left;
                top = hdf.Top;
                topRow = hdf.savedTopRow;
                row = hdf.savedRow;
                lyto_topRow = hdf.savedLytoTopRow;
                lyto_row = hdf.savedLytoRow;
                // Copies back only as many widths as the form reports; any further slots keep
                // their old values.
                for (int i = 0; i < hdf.colWidths.Count; i++)
                {
                    colWidths[i] = hdf.colWidths[i];
                }
                // Only this branch writes the layout to disk; the repeat branch keeps it in the
                // fields.
                saveLayoutToFile(width, height, menuHeight, left, top, colWidths);
                // The later checks win. With both pick and dep checked, the result is 3.
                sort_type = 0;
                if (hdf.menu_sort_num.Checked)
                {
                    sort_type = 1;
                }
                if (hdf.menu_sort_pick.Checked)
                {
                    sort_type = 2;
                }
                if (hdf.menu_sort_dep.Checked)
                {
                    sort_type = 3;
                }
                filter = false;
                if (hdf.menu_filter.Checked)
                {
                    filter = true;
                }

                // The exit code decides which results are read. 3 brings back obozn and dist, 7
                // brings back a hole position and type, and 44 to 49 bring back file names.
                if (exitCode == 3)
                {
                    obozn = hdf.obozn;
                    dist = hdf.dist;
                }
                else if (exitCode == 7)
                {
                    obozn = hdf.obozn;
                    X = hdf.holeX;
                    Y = hdf.holeY;
                    Z = hdf.holeZ;
                    type = hdf.holeType;
                }
                else if (exitCode >= 44 && exitCode <= 49)
                {
                    fileDB = hdf.DBfile;
                    fileDBRGE = hdf.DBRGEfile;
                }
                else
                {
                    // Every other code, 0 included, reads the work set table back the same way
                    // StartRWSForm does.
                    WorkSetEdited = hdf.WorkSetEdited;
                    DataSet ds = hdf.rgeDataSet;
                    int rowCount = ds.Tables["Текущие_РГЭ"].Rows.Count;
                    RgeNumArray = new string[rowCount];
                    KrNaimenOpArray = new string[rowCount];
                    FullOpArray = new string[rowCount];
                    StrGrArray = new string[rowCount];
                    GenStrArray = new string[rowCount];
                    PodsArray = new bool[rowCount];

                    for (int i = 0; i < rowCount; i++)
                    {
                        try
                        {
                            RgeNumArray[i] = System.Convert.ToString(ds.Tables["Текущие_РГЭ"].Rows[i]["Номер РГЭ"]);
                            KrNaimenOpArray[i] = System.Convert.ToString(ds.Tables["Текущие_РГЭ"].Rows[i]["Краткое наименование грунта"]);
                            FullOpArray[i] = System.Convert.ToString(ds.Tables["Текущие_РГЭ"].Rows[i]["Полное описание  грунта"]);
                            StrGrArray[i] = System.Convert.ToString(ds.Tables["Текущие_РГЭ"].Rows[i]["Строительная группа"]);
                            GenStrArray[i] = System.Convert.ToString(ds.Tables["Текущие_РГЭ"].Rows[i]["Геологический индекс"]);
                            PodsArray[i] = System.Convert.ToBoolean(ds.Tables["Текущие_РГЭ"].Rows[i]["Признак необходимости мягкой подсыпки"]);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                // Disposed only after all of its values have been read.
                hdf.Dispose();
            }
            else
            {
                // The repeat branch rebuilds the form from saved fields rather than from the
                // layout file.
                HolesDisp2 hdf = new HolesDisp2(DBstr, DBRGEstr, GENstring, projectPath);
                hdf.oboznArray = new string[oboznArray.Length];
                hdf.picketArray = new string[oboznArray.Length];
                hdf.plusArray = new double[oboznArray.Length];
                hdf.inCorArray = new int[oboznArray.Length];
                hdf.inGEOArray = new int[oboznArray.Length];
                hdf.typeArray = new int[oboznArray.Length];
                hdf.distArray = new double[oboznArray.Length];
                hdf.otmetkaArray = new double[otmetkaArray.Length];
                hdf.oboznArray = oboznArray;
                hdf.picketArray = picketArray;
                hdf.plusArray = plusArray;
                hdf.inCorArray = inCorArray;
                hdf.inGEOArray = inGEOArray;
                hdf.typeArray = typeArray;
                hdf.distArray = distArray;
                hdf.otmetkaArray = otmetkaArray;

                // The previous code goes into the form. The field is reset to 0 while the form
                // runs and then overwritten from the form.
                hdf.exitCode = exitCode;
                exitCode = 0;

                hdf.Width = width;
                hdf.Height = height;
                hdf.menuHeight = menuHeight;
                hdf.Left = left;
                hdf.Top = top;
                hdf.savedTopRow = topRow;
                hdf.savedRow = row;
                hdf.savedLytoTopRow = lyto_topRow;
                hdf.savedLytoRow = lyto_row;

                for (int i = 0; i < hdf.c1FlexGrid1.Cols.Count; i++)
                {
                    hdf.c1FlexGrid1.Cols[i].Width = colWidths[i];
                }
                // Sets savedSortType and the matching check marks. A sort_type outside 0 to 3
                // leaves the menu items as the form set them.
                hdf.savedSortType = sort_type;
                if (sort_type == 0)
                {
                    hdf.menu_sort_num.Checked = false;
                    hdf.menu_sort_pick.Checked = false;
                    hdf.menu_sort_dep.Checked = false;
                }
                else if (sort_type == 1)
                {
                    hdf.menu_sort_num.Checked = true;
                    hdf.menu_sort_pick.Checked = false;
                    hdf.menu_sort_dep.Checked = false;
                }
                else if (sort_type == 2)
                {
                    hdf.menu_sort_num.Checked = false;
                    hdf.menu_sort_pick.Checked = true;
                    hdf.menu_sort_dep.Checked = false;
                }
                else if (sort_type == 3)
                {
                    hdf.menu_sort_num.Checked = false;
                    hdf.menu_sort_pick.Checked = false;
                    hdf.menu_sort_dep.Checked = true;
                }
                // The filter item is only ever checked here. When filter is false, the item's
                // state is whatever the form's default is.
                hdf.savedFilter = filter;
                if (filter)
                {
                    hdf.menu_filter.Checked = true;
                }

                hdf.isHole = isHole;
                hdf.isVEZHole = isVEZHole;
                hdf.obozn = obozn;
                hdf.holeX = X;
                hdf.holeY = Y;
                hdf.holeZ = Z;
                // Hole arrays go in only for incoming code 2, and the vez_ arrays only inside that
                // case. A null holeOboznArray skips both.
                if ((hdf.exitCode == 2) && (holeOboznArray != null))
                {
                    hdf.holeOboznArray = new string[holeOboznArray.Length];
                    hdf.holeXArray = new double[holeOboznArray.Length];
                    hdf.holeYArray = new double[holeOboznArray.Length];
                    hdf.holeZArray = new double[holeOboznArray.Length];
                    hdf.holeOboznArray = holeOboznArray;
                    hdf.holeXArray = holeXArray;
                    hdf.holeYArray = holeYArray;
                    hdf.holeZArray = holeZArray;
                    if (vez_holeOboznArray != null)
                    {
                        hdf.vez_holeOboznArray = new string[vez_holeOboznArray.Length];
                        hdf.vez_holeXArray = new double[vez_holeOboznArray.Length];
                        hdf.vez_holeYArray = new double[vez_holeOboznArray.Length];
                        hdf.vez_holeZArray = new double[vez_holeOboznArray.Length];
                        hdf.vez_holeOboznArray = vez_holeOboznArray;
                        hdf.vez_holeXArray = vez_holeXArray;
                        hdf.vez_holeYArray = vez_holeYArray;
                        hdf.vez_holeZArray = vez_holeZArray;
                    }
                }

                // The mark value is passed only for code 3.
                if (hdf.exitCode == 3)
                {
                    hdf.isOtmetka = isOtmetka;
                    hdf.otmetka = otmetka;
                }

                // The cursor request is passed only for code 99.
                if (hdf.exitCode == 99)
                {
                    hdf.cursorObozn = cursorObozn;
                    hdf.setCursor = setCursor;
                }

                Application.Run(hdf);

                exitCode = hdf.exitCode;

                hObozn = hdf.hObozn;
                rohIndex = Convert.ToString(hdf.rohIndex);
                width = hdf.Width;
                height = hdf.Height;
                left = hdf.Left;
                top = hdf.Top;
                topRow = hdf.savedTopRow;
                row = hdf.savedRow;
                lyto_topRow = hdf.savedLytoTopRow;
                lyto_row = hdf.savedLytoRow;
                for (int i = 0; i < hdf.colWidths.Count; i++)
                {
                    colWidths[i] = hdf.colWidths[i];
                }
                sort_type = 0;
                if (hdf.menu_sort_num.Checked)
                {
                    sort_type = 1;
                }
                if (hdf.menu_sort_pick.Checked)
                {
                    sort_type = 2;
                }
                if (hdf.menu_sort_dep.Checked)
                {
                    sort_type = 3;
                }
                filter = false;
                if (hdf.menu_filter.Checked)
                {
                    filter = true;
                }
                // Unlike the first-run branch, these are separate ifs, and no case reads the work
                // set table back.
                if (exitCode == 3)
                {
                    obozn = hdf.obozn;
                    dist = hdf.dist;
                }
                if (exitCode == 7)
                {
                    obozn = hdf.obozn;
                    X = hdf.holeX;
                    Y = hdf.holeY;
                    Z = hdf.holeZ;
                    type = hdf.holeType;
                }
                if (exitCode >= 44 && exitCode <= 49)
                {
                    fileDB = hdf.DBfile;
                    fileDBRGE = hdf.DBRGEfile;
                }
                hdf.Dispose();
            }
            // Negative codes come back as 0; positive ones come back as they are.
            if (exitCode > 0)
            {
                return exitCode;
            }

            return 0;
        }

        /// <summary>
        /// Must run before StartForm, because StartForm reads oboznArray.Length and
        /// otmetkaArray.Length, and a null array throws there.
        /// </summary>
        public void InitializeArrays(int cnt)
        {
            oboznArray = new string[cnt];
            picketArray = new string[cnt];
            plusArray = new double[cnt];
            inCorArray = new int[cnt];
            inGEOArray = new int[cnt];
            typeArray = new int[cnt];
            distArray = new double[cnt];
            otmetkaArray = new double[cnt];
        }

        /// <summary>
        /// Sizes the four hole arrays together; StartForm passes them only on a repeat call with
        /// code 2.
        /// </summary>
        public void InitializeHolesArrays(int cnt)
        {
            holeOboznArray = new string[cnt];
            holeXArray = new double[cnt];
            holeYArray = new double[cnt];
            holeZArray = new double[cnt];
        }

        /// <summary>
        /// Sizes the four vez_ arrays together. StartForm passes them only when the hole arrays are
        /// also set.
        /// </summary>
        public void InitializeVEZHolesArrays(int cnt)
        {
            vez_holeOboznArray = new string[cnt];
            vez_holeXArray = new double[cnt];
            vez_holeYArray = new double[cnt];
            vez_holeZArray = new double[cnt];
        }

#region макет формы
        /// <summary>
        /// Writes the file as Unicode lines in this order: width, height, menuHeight, left, top,
        /// the count of widths, then each width. With 20 widths that gives 26 lines.
        /// </summary>
        public void saveLayoutToFile(int width, int height, int menuHeight, int left, int top, int[] colWidths)
        {
            // Writes only when the file already exists. FileMode.Create then truncates it before
            // writing.
            if ((layoutFile.Length > 0) && File.Exists(layoutFile))
            {
                // Any I/O error is swallowed, so the caller gets no signal that the write failed.
                try
                {
                    FileStream fs = new FileStream(layoutFile, FileMode.Create, FileAccess.Write);
                    using (StreamWriter sw = new StreamWriter(fs, Encoding.Unicode))
                    {
                        string str = "";

                        str = Convert.ToString(width);
                        sw.WriteLine(str);
                        str = Convert.ToString(height);
                        sw.WriteLine(str);
                        str = Convert.ToString(menuHeight);
                        sw.WriteLine(str);
                        str = Convert.ToString(left);
                        sw.WriteLine(str);
                        str = Convert.ToString(top);
                        sw.WriteLine(str);
                        str = Convert.ToString(colWidths.Length);
                        sw.WriteLine(str);
                        for (int i = 0; i < colWidths.Length; i++)
                        {
                            str = Convert.ToString(colWidths[i]);
                            sw.WriteLine(str);
                        }
                        sw.Close();
                    }
                    fs.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Reads the format written by saveLayoutToFile into the ref arguments. It returns true
        /// only when every line is present and parses.
        /// </summary>
        public bool loadLayoutFile(ref int width, ref int height, ref int menuHeight, ref int left, ref int top, ref int[] colWidths)
        {
            if ((layoutFile.Length > 0) && File.Exists(layoutFile))
            {
                try
                {
                    FileStream fs = new FileStream(layoutFile, FileMode.Open, FileAccess.Read);
                    using (StreamReader sr = new StreamReader(fs, Encoding.Unicode))
                    {
                        string str = sr.ReadLine();
                        // A file that ends early returns false. Every value read before that point
                        // has already been stored.
                        if (str == null)
                        {
                            sr.Close();
                            fs.Close();
                            return false;
                        }
                        width = Convert.ToInt32(str);
                        str = sr.ReadLine();
                        if (str == null)
                        {
                            sr.Close();
                            fs.Close();
                            return false;
                        }
                        height = Convert.ToInt32(str);
                        str = sr.ReadLine();
                        if (str == null)
                        {
                            sr.Close();
                            fs.Close();
                            return false;
                        }
                        menuHeight = Convert.ToInt32(str);
                        str = sr.ReadLine();
                        if (str == null)
                        {
                            sr.Close();
                            fs.Close();
                            return false;
                        }
                        left = Convert.ToInt32(str);
                        str = sr.ReadLine();
                        if (str == null)
                        {
                            sr.Close();
                            fs.Close();
                            return false;
                        }
                        top = Convert.ToInt32(str);
                        str = sr.ReadLine();
                        if (str == null)
                        {
                            sr.Close();
                            fs.Close();
                            return false;
                        }
                        // The count comes from the file. For example, with 25 stored widths and 20
                        // slots, the last 5 are read and dropped. With 10 stored widths, slots 10
                        // to 19 keep their old values.
                        int colCount = Convert.ToInt32(str);
                        for (int i = 0; i < colCount; i++)
                        {
                            str = sr.ReadLine();
                            if (str == null)
                            {
                                sr.Close();
                                fs.Close();
                                return false;
                            }
                            if (i < colWidths.Length)
                            {
                                colWidths[i] = Convert.ToInt32(str);
                            }
                        }
                        sr.Close();
                    }
                    fs.Close();
                }
                catch (Exception)
                {
                    // A line that Convert.ToInt32 cannot parse, or an I/O error, also returns
                    // false, after any earlier values were already stored.
                    return false;
                }

                return true;
            }

            return false;
        }
#endregion

        /// <summary>
        /// Shows SggToRcForm with its file set to projectPath, then disposes the form once it
        /// closes.
        /// </summary>
        public void LoadExSggXmlFile()
        {
            SggToRcForm sggToRc = new SggToRcForm();
            sggToRc.file = projectPath;
            Application.Run(sggToRc);
            sggToRc.Dispose();
        }

        #region просмотр каталогов
        /// <summary>
        /// Returns the chosen folder, or an empty string if the dialog is cancelled.
        /// </summary>
        public string StartDirectoryDialog()
        {
            string path = "";
            FolderBrowserDialog FBD = new FolderBrowserDialog();
            FBD.Description = "Выбор директории";

            if (FBD.ShowDialog() == DialogResult.OK)
            {
                path = FBD.SelectedPath;
            }

            return path;
        }
        #endregion
    }
}
