/*
 * Shows a set of probe points in an editable C1FlexGrid and returns the edited values through
 * parallel public lists. The caller fills the lists before showing the form. The Load handler
 * copies them into grid rows, and OK clears and refills them from the grid. While the user edits,
 * three grid handlers help: a new row copies empty cells from the row above, a cell button picks
 * rge, grunt and type from rgeDataSet, and changing column 7 or 8 rebuilds obozn. Two buttons move
 * the same twelve columns, A to L, to and from an Excel sheet through Office Interop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GeoDataBase;
using System.Data;
using System.Runtime.InteropServices;
namespace GridForms
{
/// <summary>
/// Modal editor whose result is read from its public lists once ShowDialog returns DialogResult.OK;
/// on Cancel the lists keep what the caller put in.
/// </summary>
public class EditProbePointForm : Form
{
    private IContainer components;

    private Button OK_btn;

    private Button Cancel_btn;

    private C1FlexGrid PP_grid;

    private Button btn_zap_excel;

    private ToolTip toolTip1;

    private OpenFileDialog openFileDialog;

    private SaveFileDialog saveFileDialog;

    private Button btn_sav_excel;

    /// <summary>
    /// Choices for the picket column's drop-down; joined by parsePicketList when the form loads.
    /// </summary>
    public List<string> picketList;

    /// <summary>
    /// numberList through holeDepthList are parallel: entry i of every list describes one point.
    /// Load reads each list at the indexes of numberList, so each must hold at least
    /// numberList.Count items. OK calls Clear on all of them, so none may be null.
    /// </summary>
    public List<string> numberList;

    public List<string> oboznList;

    public List<string> pkList;

    public List<double> plusList;

    public List<string> rgeList;

    public List<string> torfTypeList;

    public List<string> gruntList;

    public List<double> depthList;

    public List<double> xList;

    public List<double> yList;

    public List<double> PRSdepthList;

    public List<double> holeDepthList;

    /// <summary>
    /// Set only by the file-path constructor, as a Jet OLE DB connection string.
    /// </summary>
    public string DBStr;

    /// <summary>
    /// Filled by GroundInterface.CreateDataSet in both constructors; its Текущие_РГЭ table feeds
    /// the picker opened from grid column 5.
    /// </summary>
    public DataSet rgeDataSet;

    /// <summary>
    /// Start of the obozn text that PP_grid_CellChanged builds, for example "Т.З(2-2.3)".
    /// </summary>
    public string oboznPrefix = "Т.З";

    /// <summary>
    /// Passed for every optional argument of the Interop Workbooks.Open call.
    /// </summary>
    private object missing = Type.Missing;

    /// <summary>
    /// Creates the data set before the controls are built, so rgeDataSet is ready by the time any
    /// grid handler runs.
    /// </summary>
    public EditProbePointForm()
    {
        IGroundInterface groundInterface = new GroundInterface();
        rgeDataSet = groundInterface.CreateDataSet();
        InitializeComponent();
    }

    /// <summary>
    /// Turns a database file path into a Jet 4.0 OLE DB connection string, then builds the controls
    /// with the overload that takes that string.
    /// </summary>
    public EditProbePointForm(string dbFile)
    {
        IGroundInterface groundInterface = new GroundInterface();
        rgeDataSet = groundInterface.CreateDataSet();
        DBStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbFile;
        InitializeComponent(DBStr);
    }

    /// <summary>
    /// Runs before the form is first shown, so the caller's lists must be assigned by then. Row 0
    /// is the fixed header row (InitializeComponent sets Rows.Count to 1), and each point becomes
    /// one row added below it.
    /// </summary>
    private void EditProbePointForm_Load(object sender, EventArgs e)
    {
        string value = this.parsePicketList();
        PP_grid.Rows[0].Height += 1;
        PP_grid.Rows[0].Height -= 1;
        // C1FlexGrid reads a pipe-separated ComboList as drop-down items, so the picket cell
        // offers only the joined picketList values.
        PP_grid.Cols["picket"].ComboList = value;
        for (int i = 0; i < numberList.Count; i++)
        {
            // Rows.Add appends rows in list order, so grid row i+1 shows list entry i.
            Row row = PP_grid.Rows.Add();
            row["number"] = numberList[i];
            row["obozn"] = oboznList[i];
            row["picket"] = pkList[i];
            row["plus"] = plusList[i];
            row["rge"] = rgeList[i];
            row["grunt"] = gruntList[i];
            row["type"] = torfTypeList[i];
            row["depth"] = depthList[i];
            row["x"] = xList[i];
            row["y"] = yList[i];
            row["PRSdepth"] = PRSdepthList[i];
            row["holeDepth"] = holeDepthList[i];
        }
    }

    /// <summary>
    /// Joins picketList with "|" between items and none at the end, so ["A","B","C"] gives "A|B|C".
    /// An empty list gives "", and a one-item list gives that item alone.
    /// </summary>
    private string parsePicketList()
    {
        string joined = "";
        for (int i = 0; i < picketList.Count; i++)
        {
            string value = picketList[i];
            joined += value;
            if (i < picketList.Count - 1)
            {
                joined += "|";
            }
        }
        return joined;
    }

    /// <summary>
    /// Rebuilds every list from the current grid. Because the lists are cleared first, rows the
    /// user deleted, dragged or added show up in the result in grid order.
    /// </summary>
    private void OK_btn_Click(object sender, EventArgs e)
    {
        numberList.Clear();
        oboznList.Clear();
        pkList.Clear();
        plusList.Clear();
        rgeList.Clear();
        torfTypeList.Clear();
        gruntList.Clear();
        depthList.Clear();
        xList.Clear();
        yList.Clear();
        PRSdepthList.Clear();
        holeDepthList.Clear();
        // Starts at 1 to skip the header row.
        for (int i = 1; i < PP_grid.Rows.Count; i++)
        {
            Row row = PP_grid.Rows[i];
            // Skips the add-new row that AllowAddNew keeps at the bottom, so an untouched blank
            // line is never returned as a point.
            if (!row.IsNew)
            {
                // Empty text cells become "" and empty numeric cells become 0.0. This keeps every
                // list the same length and in step with the others.
                if (row["number"] == null)
                {
                    numberList.Add("");
                }
                else
                {
                    numberList.Add(Convert.ToString(row["number"]));
                }

                if (row["obozn"] == null)
                {
                    oboznList.Add("");
                }
                else
                {
                    oboznList.Add(Convert.ToString(row["obozn"]));
                }

                if (row["picket"] == null)
                {
                    pkList.Add("");
                }
                else
                {
                    pkList.Add(Convert.ToString(row["picket"]));
                }

                if (row["plus"] == null)
                {
                    plusList.Add(0.0);
                }
                else
                {
                    plusList.Add(Convert.ToDouble(row["plus"]));
                }

                if (row["rge"] == null)
                {
                    rgeList.Add("");
                }
                else
                {
                    rgeList.Add(Convert.ToString(row["rge"]));
                }

                if (row["grunt"] == null)
                {
                    gruntList.Add("");
                }
                else
                {
                    gruntList.Add(Convert.ToString(row["grunt"]));
                }

                if (row["type"] == null)
                {
                    torfTypeList.Add("");
                }
                else
                {
                    torfTypeList.Add(Convert.ToString(row["type"]));
                }

                if (row["depth"] == null)
                {
                    depthList.Add(0.0);
                }
                else
                {
                    depthList.Add(Convert.ToDouble(row["depth"]));
                }

                if (row["x"] == null)
                {
                    xList.Add(0.0);
                }
                else
                {
                    xList.Add(Convert.ToDouble(row["x"]));
                }

                if (row["y"] == null)
                {
                    yList.Add(0.0);
                }
                else
                {
                    yList.Add(Convert.ToDouble(row["y"]));
                }

                if (row["PRSdepth"] == null)
                {
                    PRSdepthList.Add(0.0);
                }
                else
                {
                    PRSdepthList.Add(Convert.ToDouble(row["PRSdepth"]));
                }

                if (row["holeDepth"] == null)
                {
                    holeDepthList.Add(0.0);
                }
                else
                {
                    holeDepthList.Add(Convert.ToDouble(row["holeDepth"]));
                }
            }
        }
        // Setting DialogResult ends ShowDialog with OK, which tells the caller the lists now hold
        // the edits.
        DialogResult = DialogResult.OK;
        Close();
    }

    /// <summary>
    /// Leaves the lists as they were; they are only rewritten in OK_btn_Click.
    /// </summary>
    private void Cancel_btn_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
        Close();
    }

    /// <summary>
    /// Fills a newly added row from the row above it, so the user only changes what differs. The
    /// indexes assume the new row sits just above the add-new row at the bottom. For example, with
    /// 4 rows (header, one point, the new row, the add-new row), Count-3 is 1 and Count-2 is 2.
    /// </summary>
    private void PP_grid_AfterAddRow(object sender, RowColEventArgs e)
    {
        // Needs an existing data row above the new row: index Count-3 must be 1 or more, because
        // row 0 is the header.
        if (PP_grid.Rows.Count - 3 > 0)
        {
            Row aboveRow = PP_grid.Rows[PP_grid.Rows.Count - 3];
            Row addedRow = PP_grid.Rows[PP_grid.Rows.Count - 2];
            if (aboveRow != null && addedRow != null)
            {
                // Copies only cells that are still null, so anything already typed into the new
                // row is kept.
                if (addedRow["number"] == null)
                {
                    addedRow["number"] = aboveRow["number"];
                }

                if (addedRow["obozn"] == null)
                {
                    addedRow["obozn"] = aboveRow["obozn"];
                }

                if (addedRow["picket"] == null)
                {
                    addedRow["picket"] = aboveRow["picket"];
                }

                if (addedRow["plus"] == null)
                {
                    addedRow["plus"] = aboveRow["plus"];
                }

                if (addedRow["rge"] == null)
                {
                    addedRow["rge"] = aboveRow["rge"];
                }

                if (addedRow["grunt"] == null)
                {
                    addedRow["grunt"] = aboveRow["grunt"];
                }

                if (addedRow["type"] == null)
                {
                    addedRow["type"] = aboveRow["type"];
                }

                if (addedRow["depth"] == null)
                {
                    addedRow["depth"] = aboveRow["depth"];
                }

                if (addedRow["x"] == null)
                {
                    addedRow["x"] = aboveRow["x"];
                }

                if (addedRow["y"] == null)
                {
                    addedRow["y"] = aboveRow["y"];
                }

                if (addedRow["PRSdepth"] == null)
                {
                    addedRow["PRSdepth"] = aboveRow["PRSdepth"];
                }

                if (addedRow["holeDepth"] == null)
                {
                    addedRow["holeDepth"] = aboveRow["holeDepth"];
                }
            }
        }
    }

    /// <summary>
    /// Opens SelectTorfForm when the cell button in column 5 is clicked. Its list comes from the
    /// rows of Текущие_РГЭ, and the chosen record is written back to the clicked row.
    /// </summary>
    private void PP_grid_CellButtonClick(object sender, RowColEventArgs e)
    {
        if (e.Col == 5)
        {
            SelectTorfForm selectTorfForm = new SelectTorfForm();
            for (int i = 0; i < rgeDataSet.Tables["Текущие_РГЭ"].Rows.Count; i++)
            {
                // The null check and IsDBNull together skip rows whose hatch code cell is empty.
                // Only rows with a code can be parsed.
                if (rgeDataSet.Tables["Текущие_РГЭ"].Rows[i]["Условное обозначение штриховки"] != null && !Convert.IsDBNull(rgeDataSet.Tables["Текущие_РГЭ"].Rows[i]["Условное обозначение штриховки"]))
                {
                    string grtCode = Convert.ToString(rgeDataSet.Tables["Текущие_РГЭ"].Rows[i]["Условное обозначение штриховки"]);
                    bool parsed = false;
                    OLDGRUNTINFO oldInfo = new OLDGRUNTINFO();
                    GRUNTINFO info = new GRUNTINFO();
                    // parseCodeString reports through the parsed flag whether it could read the
                    // code. Only on success does info.propList hold the properties scanned below.
                    GruntLibrary.parseCodeString(grtCode, ref parsed, ref oldInfo, ref info);
                    if (parsed)
                    {
                        for (int j = 0; j < info.propList.Count; j++)
                        {
                            PROPERTYRECORD property = info.propList[j];
                            // Each property with code "TIP" adds one picker row. Its valueCode
                            // becomes the type, so a code with two TIP properties lists the same
                            // row twice with different types.
                            if (property.propCode.Equals("TIP"))
                            {
                                string valueCode = property.valueCode;
                                // The picker row also needs a number and a short soil name; a row
                                // missing either adds nothing.
                                if (rgeDataSet.Tables["Текущие_РГЭ"].Rows[i]["Номер РГЭ"] != null && !Convert.IsDBNull(rgeDataSet.Tables["Текущие_РГЭ"].Rows[i]["Номер РГЭ"]))
                                {
                                    string rgeNum = Convert.ToString(rgeDataSet.Tables["Текущие_РГЭ"].Rows[i]["Номер РГЭ"]);
                                    if (rgeDataSet.Tables["Текущие_РГЭ"].Rows[i]["Краткое наименование грунта"] != null && !Convert.IsDBNull(rgeDataSet.Tables["Текущие_РГЭ"].Rows[i]["Краткое наименование грунта"]))
                                    {
                                        string rgeName = Convert.ToString(rgeDataSet.Tables["Текущие_РГЭ"].Rows[i]["Краткое наименование грунта"]);
                                        Row row = selectTorfForm.torf_Grid.Rows.Add();
                                        row["rgeNum"] = rgeNum;
                                        row["name"] = rgeName;
                                        row["type"] = valueCode;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // On OK the picker's rgeNum, rgeName and torfType are written to the rge, grunt and
            // type cells of the row that was clicked (e.Row). On Cancel the row is left as it was.
            if (selectTorfForm.ShowDialog() == DialogResult.OK)
            {
                PP_grid.Rows[e.Row]["rge"] = selectTorfForm.rgeNum;
                PP_grid.Rows[e.Row]["grunt"] = selectTorfForm.rgeName;
                PP_grid.Rows[e.Row]["type"] = selectTorfForm.torfType;
            }
        }
    }

    /// <summary>
    /// Rebuilds obozn when column 7 or 8 changes, and only when type and depth are both non-null.
    /// With type "2" and depth 2.34 the result is oboznPrefix + "(2-2.3)". The F1 format rounds a
    /// numeric depth to one decimal, and the current culture picks the decimal separator.
    /// </summary>
    private void PP_grid_CellChanged(object sender, RowColEventArgs e)
    {
        if (e.Col == 7 || e.Col == 8)
        {
            if (PP_grid.Rows[e.Row]["type"] != null && PP_grid.Rows[e.Row]["depth"] != null)
            {
                string typeText = Convert.ToString(PP_grid.Rows[e.Row]["type"]);
                // Alignment 0 adds no padding. F1 applies only when the cell holds a number; a
                // string value goes in unchanged.
                string depthText = $"{PP_grid.Rows[e.Row]["depth"],0:F1}";
                PP_grid.Rows[e.Row]["obozn"] = oboznPrefix + "(" + typeText + "-" + depthText + ")";
            }
        }
    }

    /// <summary>
    /// Appends one grid row per sheet row after the first used row, which is taken as the header
    /// that btn_sav_excel_Click writes. Rows already in the grid are kept.
    /// </summary>
    private void btn_zap_excel_Click(object sender, EventArgs e)
    {
        if (openFileDialog.ShowDialog() != DialogResult.OK)
        {
            return;
        }
        Microsoft.Office.Interop.Excel.Application application = new Microsoft.Office.Interop.Excel.ApplicationClass();
        if (application == null)
        {
            MessageBox.Show("Excel 2003 не может быть запущен", "Загрузка Excel", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        string filename = openFileDialog.FileName;
        // Every optional argument gets Type.Missing, so Excel applies its own defaults when
        // opening the file.
        Microsoft.Office.Interop.Excel.Workbook workbook = application.Workbooks.Open(filename, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
        if (workbook == null)
        {
            MessageBox.Show("Документ Excel 2003 не может быть открыт", "Загрузка Excel", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            application.Quit();
            return;
        }
        // Interop collections start at 1, so this is the first sheet of the workbook.
        Microsoft.Office.Interop.Excel.Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets[1];
        if (worksheet == null)
        {
            MessageBox.Show("Лист Excel 2003 не может быть открыт", "Загрузка Excel", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            application.Quit();
            return;
        }
        Microsoft.Office.Interop.Excel.Range usedRange = worksheet.UsedRange;
        // UsedRange.Row is the first used sheet row. The loop runs from the next row up to endRow,
        // not including it. For a used range starting at row 1 with 5 rows, endRow is 6 and sheet
        // rows 2 to 5 become 4 grid rows.
        int row = usedRange.Row;
        int count = usedRange.Rows.Count;
        int endRow = row + count;
        for (int i = row + 1; i < endRow; i++)
        {
            Row gridRow = PP_grid.Rows.Add();
            string column = "A";
            string cellText = "";
            double cellValue = 0.0;
            Microsoft.Office.Interop.Excel.Range range = worksheet.Range[column + i.ToString(), column + i.ToString()];
            // Each cell is read in its own try, so a cell that fails is left unset in the grid and
            // the next column is still read.
            try
            {
                // Text columns take the cell's displayed Text, so numbers arrive with the sheet's
                // own formatting.
                cellText = range.Text.ToString();
                gridRow["number"] = cellText;
            }
            catch
            {
            }
            column = "B";
            range = worksheet.Range[column + i.ToString(), column + i.ToString()];
            try
            {
                cellText = range.Text.ToString();
                gridRow["obozn"] = cellText;
            }
            catch
            {
            }
            column = "C";
            range = worksheet.Range[column + i.ToString(), column + i.ToString()];
            try
            {
                cellText = range.Text.ToString();
                gridRow["picket"] = cellText;
            }
            catch
            {
            }
            column = "D";
            range = worksheet.Range[column + i.ToString(), column + i.ToString()];
            try
            {
                cellValue = Convert.ToDouble(range.Value2);
                gridRow["plus"] = cellValue;
            }
            catch
            {
            }
            column = "E";
            range = worksheet.Range[column + i.ToString(), column + i.ToString()];
            try
            {
                cellText = range.Text.ToString();
                gridRow["rge"] = cellText;
            }
            catch
            {
            }
            column = "F";
            range = worksheet.Range[column + i.ToString(), column + i.ToString()];
            try
            {
                cellText = range.Text.ToString();
                gridRow["grunt"] = cellText;
            }
            catch
            {
            }
            column = "G";
            range = worksheet.Range[column + i.ToString(), column + i.ToString()];
            try
            {
                cellText = range.Text.ToString();
                gridRow["type"] = cellText;
            }
            catch
            {
            }
            column = "H";
            range = worksheet.Range[column + i.ToString(), column + i.ToString()];
            try
            {
                cellValue = Convert.ToDouble(range.Value2);
                gridRow["depth"] = cellValue;
            }
            catch
            {
            }
            column = "I";
            range = worksheet.Range[column + i.ToString(), column + i.ToString()];
            try
            {
                cellValue = Convert.ToDouble(range.Value2);
                gridRow["x"] = cellValue;
            }
            catch
            {
            }
            column = "J";
            range = worksheet.Range[column + i.ToString(), column + i.ToString()];
            try
            {
                cellValue = Convert.ToDouble(range.Value2);
                gridRow["y"] = cellValue;
            }
            catch
            {
            }
            column = "K";
            range = worksheet.Range[column + i.ToString(), column + i.ToString()];
            try
            {
                cellValue = Convert.ToDouble(range.Value2);
                gridRow["PRSdepth"] = cellValue;
            }
            catch
            {
            }
            column = "L";
            range = worksheet.Range[column + i.ToString(), column + i.ToString()];
            try
            {
                cellValue = Convert.ToDouble(range.Value2);
                gridRow["holeDepth"] = cellValue;
            }
            catch
            {
            }
        }
        // Closes Excel once every row has been read.
        application.Quit();
    }

    /// <summary>
    /// Setting ColumnWidth on the row 1 cell changes the width of the whole column. Excel measures
    /// it in characters of the standard font.
    /// </summary>
    private void setWidth(string Let, double wdt, Microsoft.Office.Interop.Excel.Worksheet ws)
    {
        ws.Range[Let + "1", Let + "1"].ColumnWidth = wdt;
    }

    /// <summary>
    /// Sets the number format of the single cell Let+Num to "$0.00".
    /// </summary>
    private void setDblFormat(string Let, int Num, Microsoft.Office.Interop.Excel.Worksheet ws)
    {
        ws.Range[Let + Num.ToString(), Let + Num.ToString()].NumberFormat = "$0.00";
    }

    /// <summary>
    /// Writes a text into cell Let+Num with its look: italic, thin borders, wrapped text, bold.
    /// </summary>
    private void drawExcelCell(string Let, int Num, string value, bool isItalic, bool isBorder, bool isWrap, bool isBold, Microsoft.Office.Interop.Excel.Worksheet ws)
    {
        Microsoft.Office.Interop.Excel.Range range = ws.Range[Let + Num.ToString(), Let + Num.ToString()];
        range.Value2 = value;
        setCellLook(range, isItalic, isBorder, isWrap, isBold);
    }

    /// <summary>
    /// Writes a number into cell Let+Num (as a number, so the sheet can compute with it) with its look.
    /// </summary>
    private void drawExcelCell(string Let, int Num, double value, bool isItalic, bool isBorder, bool isWrap, bool isBold, Microsoft.Office.Interop.Excel.Worksheet ws)
    {
        Microsoft.Office.Interop.Excel.Range range = ws.Range[Let + Num.ToString(), Let + Num.ToString()];
        range.Value2 = value;
        setCellLook(range, isItalic, isBorder, isWrap, isBold);
    }

    /// <summary>
    /// Turning a style on or off here changes only that cell. A false isBorder leaves any existing
    /// borders in place rather than removing them.
    /// </summary>
    private void setCellLook(Microsoft.Office.Interop.Excel.Range range, bool isItalic, bool isBorder, bool isWrap, bool isBold)
    {
        range.Font.Italic = isItalic;
        range.Font.Bold = isBold;
        range.WrapText = isWrap;
        if (isBorder)
        {
            range.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
        }
    }

    /// <summary>
    /// Sets the column widths and writes bold, bordered, wrapped labels to row 1, in columns A to L
    /// in the same order btn_zap_excel_Click reads them. Returns 1, the header row, so data starts
    /// at sheet row 2.
    /// </summary>
    private int drawExcelHeader(Row row, Microsoft.Office.Interop.Excel.Worksheet ws)
    {
        setWidth("A", 8.0, ws);
        setWidth("B", 15.0, ws);
        setWidth("C", 10.0, ws);
        setWidth("D", 10.0, ws);
        setWidth("E", 5.0, ws);
        setWidth("F", 25.0, ws);
        setWidth("G", 10.0, ws);
        setWidth("H", 10.0, ws);
        setWidth("I", 10.0, ws);
        setWidth("J", 10.0, ws);
        setWidth("K", 10.0, ws);
        setWidth("L", 10.0, ws);
        drawExcelCell("A", 1, "Номер", false, true, true, true, ws);
        drawExcelCell("B", 1, "Обозначение", false, true, true, true, ws);
        drawExcelCell("C", 1, "Пикет", false, true, true, true, ws);
        drawExcelCell("D", 1, "Плюсовка, м", false, true, true, true, ws);
        drawExcelCell("E", 1, "№ РГЭ", false, true, true, true, ws);
        drawExcelCell("F", 1, "Наименование грунта", false, true, true, true, ws);
        drawExcelCell("G", 1, "Тип торфа", false, true, true, true, ws);
        drawExcelCell("H", 1, "Глубина подошвы торфа, м", false, true, true, true, ws);
        drawExcelCell("I", 1, "X, м", false, true, true, true, ws);
        drawExcelCell("J", 1, "Y, м", false, true, true, true, ws);
        drawExcelCell("K", 1, "Мощность ПРС, м", false, true, true, true, ws);
        drawExcelCell("L", 1, "Глубина скважины, м", false, true, true, true, ws);
        return 1;
    }

    /// <summary>
    /// Opens a new visible workbook and writes the header and every grid point into it, leaving the
    /// workbook open in Excel for the user.
    /// </summary>
    private void btn_sav_excel_Click(object sender, EventArgs e)
    {
        Microsoft.Office.Interop.Excel.Application application = new Microsoft.Office.Interop.Excel.ApplicationClass();
        if (application == null)
        {
            MessageBox.Show("Excel 2003 не может быть запущен", "Загрузка Excel", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        application.Visible = true;
        // xlWBATWorksheet makes a workbook with a single worksheet, which is then fetched as
        // Worksheets[1].
        Microsoft.Office.Interop.Excel.Workbook workbook = application.Workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
        Microsoft.Office.Interop.Excel.Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets[1];
        if (worksheet == null)
        {
            MessageBox.Show("Лист Excel 2003 не может быть создан", "Загрузка Excel", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            application.Quit();
            return;
        }
        worksheet.Name = "Точки зондирования";
        Row row = PP_grid.Rows[0];
        drawExcelHeader(row, worksheet);
        // Grid row i goes to sheet row i+1, below the header. Grid row 1 lands in sheet row 2.
        // Since only the bottom add-new row is skipped, no blank lines appear in between.
        for (int i = 1; i < PP_grid.Rows.Count; i++)
        {
            Row gridRow = PP_grid.Rows[i];
            if (!gridRow.IsNew)
            {
                // A null cell is written as an empty bordered cell, so the table's borders stay
                // unbroken.
                if (gridRow["number"] == null)
                {
                    drawExcelCell("A", i + 1, "", false, true, true, false, worksheet);
                }
                else
                {
                    drawExcelCell("A", i + 1, Convert.ToString(gridRow["number"]), false, true, true, false, worksheet);
                }

                if (gridRow["obozn"] == null)
                {
                    drawExcelCell("B", i + 1, "", false, true, true, false, worksheet);
                }
                else
                {
                    drawExcelCell("B", i + 1, Convert.ToString(gridRow["obozn"]), false, true, true, false, worksheet);
                }

                if (gridRow["picket"] == null)
                {
                    drawExcelCell("C", i + 1, "", false, true, true, false, worksheet);
                }
                else
                {
                    drawExcelCell("C", i + 1, Convert.ToString(gridRow["picket"]), false, true, true, false, worksheet);
                }

                if (gridRow["plus"] == null)
                {
                    drawExcelCell("D", i + 1, "", false, true, true, false, worksheet);
                }
                else
                {
                    // Numeric columns use the double overload of drawExcelCell, so Excel stores
                    // real numbers.
                    drawExcelCell("D", i + 1, Convert.ToDouble(gridRow["plus"]), false, true, true, false, worksheet);
                }

                if (gridRow["rge"] == null)
                {
                    drawExcelCell("E", i + 1, "", false, true, true, false, worksheet);
                }
                else
                {
                    drawExcelCell("E", i + 1, Convert.ToString(gridRow["rge"]), false, true, true, false, worksheet);
                }

                if (gridRow["grunt"] == null)
                {
                    drawExcelCell("F", i + 1, "", false, true, true, false, worksheet);
                }
                else
                {
                    drawExcelCell("F", i + 1, Convert.ToString(gridRow["grunt"]), false, true, true, false, worksheet);
                }

                if (gridRow["type"] == null)
                {
                    drawExcelCell("G", i + 1, "", false, true, true, false, worksheet);
                }
                else
                {
                    drawExcelCell("G", i + 1, Convert.ToString(gridRow["type"]), false, true, true, false, worksheet);
                }

                if (gridRow["depth"] == null)
                {
                    drawExcelCell("H", i + 1, "", false, true, true, false, worksheet);
                }
                else
                {
                    drawExcelCell("H", i + 1, Convert.ToDouble(gridRow["depth"]), false, true, true, false, worksheet);
                }

                if (gridRow["x"] == null)
                {
                    drawExcelCell("I", i + 1, "", false, true, true, false, worksheet);
                }
                else
                {
                    drawExcelCell("I", i + 1, Convert.ToDouble(gridRow["x"]), false, true, true, false, worksheet);
                }

                if (gridRow["y"] == null)
                {
                    drawExcelCell("J", i + 1, "", false, true, true, false, worksheet);
                }
                else
                {
                    drawExcelCell("J", i + 1, Convert.ToDouble(gridRow["y"]), false, true, true, false, worksheet);
                }

                if (gridRow["PRSdepth"] == null)
                {
                    drawExcelCell("K", i + 1, "", false, true, true, false, worksheet);
                }
                else
                {
                    drawExcelCell("K", i + 1, Convert.ToDouble(gridRow["PRSdepth"]), false, true, true, false, worksheet);
                }

                if (gridRow["holeDepth"] == null)
                {
                    drawExcelCell("L", i + 1, "", false, true, true, false, worksheet);
                }
                else
                {
                    drawExcelCell("L", i + 1, Convert.ToDouble(gridRow["holeDepth"]), false, true, true, false, worksheet);
                }
            }
        }
    }

    /// <summary>
    /// Attached to FormClosing but does nothing, so closing goes ahead with whatever DialogResult
    /// was set.
    /// </summary>
    private void EditProbePointForm_FormClosing(object sender, FormClosingEventArgs e)
    {
    }

    /// <summary>
    /// Disposes the component container, which holds toolTip1, then lets Form dispose the controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls and wires the Load, FormClosing, button and grid handlers. ColumnInfo
    /// from resources defines the grid columns whose names the code uses as keys. Rows.Count = 1
    /// leaves only the header row, and AllowAddNew adds the add-new row at the bottom.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditProbePointForm));
        this.OK_btn = new System.Windows.Forms.Button();
        this.Cancel_btn = new System.Windows.Forms.Button();
        this.PP_grid = new C1.Win.C1FlexGrid.C1FlexGrid();
        this.btn_zap_excel = new System.Windows.Forms.Button();
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
        this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
        this.btn_sav_excel = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.PP_grid)).BeginInit();
        this.SuspendLayout();
        // 
        // OK_btn
        // 
        this.OK_btn.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
        this.OK_btn.Location = new System.Drawing.Point(199, 289);
        this.OK_btn.Name = "OK_btn";
        this.OK_btn.Size = new System.Drawing.Size(75, 23);
        this.OK_btn.TabIndex = 0;
        this.OK_btn.Text = "OK";
        this.OK_btn.UseVisualStyleBackColor = true;
        this.OK_btn.Click += new System.EventHandler(this.OK_btn_Click);
        // 
        // Cancel_btn
        // 
        this.Cancel_btn.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
        this.Cancel_btn.Location = new System.Drawing.Point(280, 289);
        this.Cancel_btn.Name = "Cancel_btn";
        this.Cancel_btn.Size = new System.Drawing.Size(75, 23);
        this.Cancel_btn.TabIndex = 1;
        this.Cancel_btn.Text = "Отмена";
        this.Cancel_btn.UseVisualStyleBackColor = true;
        this.Cancel_btn.Click += new System.EventHandler(this.Cancel_btn_Click);
        // 
        // PP_grid
        // 
        this.PP_grid.AllowAddNew = true;
        this.PP_grid.AllowDelete = true;
        this.PP_grid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.Both;
        this.PP_grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.PP_grid.ColumnInfo = resources.GetString("PP_grid.ColumnInfo");
        this.PP_grid.Location = new System.Drawing.Point(8, 28);
        this.PP_grid.Name = "PP_grid";
        this.PP_grid.Rows.Count = 1;
        this.PP_grid.Rows.DefaultSize = 17;
        this.PP_grid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
        this.PP_grid.Size = new System.Drawing.Size(534, 251);
        this.PP_grid.StyleInfo = resources.GetString("PP_grid.StyleInfo");
        this.PP_grid.TabIndex = 3;
        this.PP_grid.AfterAddRow += new C1.Win.C1FlexGrid.RowColEventHandler(this.PP_grid_AfterAddRow);
        this.PP_grid.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.PP_grid_CellButtonClick);
        this.PP_grid.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.PP_grid_CellChanged);
        // 
        // btn_zap_excel
        // 
        this.btn_zap_excel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.btn_zap_excel.Image = ((System.Drawing.Image)(resources.GetObject("btn_zap_excel.Image")));
        this.btn_zap_excel.Location = new System.Drawing.Point(8, 4);
        this.btn_zap_excel.Name = "btn_zap_excel";
        this.btn_zap_excel.Size = new System.Drawing.Size(24, 20);
        this.btn_zap_excel.TabIndex = 34;
        this.btn_zap_excel.TabStop = false;
        this.toolTip1.SetToolTip(this.btn_zap_excel, "Загрузка ТЗ из Excel");
        this.btn_zap_excel.Click += new System.EventHandler(this.btn_zap_excel_Click);
        // 
        // openFileDialog
        // 
        this.openFileDialog.DefaultExt = "xls";
        this.openFileDialog.FileName = "ТЗ.xls";
        this.openFileDialog.Filter = "Excel файлы|*.xls";
        this.openFileDialog.Title = "Открыть файл Excel";
        // 
        // saveFileDialog
        // 
        this.saveFileDialog.DefaultExt = "xls";
        this.saveFileDialog.FileName = "ТЗ.xls";
        this.saveFileDialog.Filter = "Excel файлы|*.xls";
        this.saveFileDialog.Title = "Сохранить файл Excel";
        // 
        // btn_sav_excel
        // 
        this.btn_sav_excel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.btn_sav_excel.Image = ((System.Drawing.Image)(resources.GetObject("btn_sav_excel.Image")));
        this.btn_sav_excel.Location = new System.Drawing.Point(38, 4);
        this.btn_sav_excel.Name = "btn_sav_excel";
        this.btn_sav_excel.Size = new System.Drawing.Size(24, 20);
        this.btn_sav_excel.TabIndex = 35;
        this.btn_sav_excel.TabStop = false;
        this.toolTip1.SetToolTip(this.btn_sav_excel, "Сохранение ТЗ в Excel");
        this.btn_sav_excel.Click += new System.EventHandler(this.btn_sav_excel_Click);
        // 
        // EditProbePointForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(554, 321);
        this.Controls.Add(this.btn_sav_excel);
        this.Controls.Add(this.btn_zap_excel);
        this.Controls.Add(this.PP_grid);
        this.Controls.Add(this.Cancel_btn);
        this.Controls.Add(this.OK_btn);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "EditProbePointForm";
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Редактирование точек зондирования";
        this.Load += new System.EventHandler(this.EditProbePointForm_Load);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditProbePointForm_FormClosing);
        ((System.ComponentModel.ISupportInitialize)(this.PP_grid)).EndInit();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Builds the same layout and wires the same handlers as the parameterless overload. The only
    /// difference is the order in which two grid handlers are attached.
    /// </summary>
    private void InitializeComponent(string DBstr)
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditProbePointForm));
        this.OK_btn = new System.Windows.Forms.Button();
        this.Cancel_btn = new System.Windows.Forms.Button();
        this.PP_grid = new C1.Win.C1FlexGrid.C1FlexGrid();
        this.btn_zap_excel = new System.Windows.Forms.Button();
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        this.btn_sav_excel = new System.Windows.Forms.Button();
        this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
        this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
        ((System.ComponentModel.ISupportInitialize)(this.PP_grid)).BeginInit();
        this.SuspendLayout();
        // 
        // OK_btn
        // 
        this.OK_btn.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
        this.OK_btn.Location = new System.Drawing.Point(199, 289);
        this.OK_btn.Name = "OK_btn";
        this.OK_btn.Size = new System.Drawing.Size(75, 23);
        this.OK_btn.TabIndex = 0;
        this.OK_btn.Text = "OK";
        this.OK_btn.UseVisualStyleBackColor = true;
        this.OK_btn.Click += new System.EventHandler(this.OK_btn_Click);
        // 
        // Cancel_btn
        // 
        this.Cancel_btn.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
        this.Cancel_btn.Location = new System.Drawing.Point(280, 289);
        this.Cancel_btn.Name = "Cancel_btn";
        this.Cancel_btn.Size = new System.Drawing.Size(75, 23);
        this.Cancel_btn.TabIndex = 1;
        this.Cancel_btn.Text = "Отмена";
        this.Cancel_btn.UseVisualStyleBackColor = true;
        this.Cancel_btn.Click += new System.EventHandler(this.Cancel_btn_Click);
        // 
        // PP_grid
        // 
        this.PP_grid.AllowAddNew = true;
        this.PP_grid.AllowDelete = true;
        this.PP_grid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.Both;
        this.PP_grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.PP_grid.ColumnInfo = resources.GetString("PP_grid.ColumnInfo");
        this.PP_grid.Location = new System.Drawing.Point(8, 28);
        this.PP_grid.Name = "PP_grid";
        this.PP_grid.Rows.Count = 1;
        this.PP_grid.Rows.DefaultSize = 17;
        this.PP_grid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
        this.PP_grid.Size = new System.Drawing.Size(534, 251);
        this.PP_grid.StyleInfo = resources.GetString("PP_grid.StyleInfo");
        this.PP_grid.TabIndex = 3;
        this.PP_grid.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.PP_grid_CellButtonClick);
        this.PP_grid.AfterAddRow += new C1.Win.C1FlexGrid.RowColEventHandler(this.PP_grid_AfterAddRow);
        this.PP_grid.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.PP_grid_CellChanged);
        // 
        // btn_zap_excel
        // 
        this.btn_zap_excel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.btn_zap_excel.Image = ((System.Drawing.Image)(resources.GetObject("btn_zap_excel.Image")));
        this.btn_zap_excel.Location = new System.Drawing.Point(8, 4);
        this.btn_zap_excel.Name = "btn_zap_excel";
        this.btn_zap_excel.Size = new System.Drawing.Size(24, 20);
        this.btn_zap_excel.TabIndex = 34;
        this.btn_zap_excel.TabStop = false;
        this.toolTip1.SetToolTip(this.btn_zap_excel, "Загрузка ТЗ из Excel");
        this.btn_zap_excel.Click += new System.EventHandler(this.btn_zap_excel_Click);
        // 
        // btn_sav_excel
        // 
        this.btn_sav_excel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.btn_sav_excel.Image = ((System.Drawing.Image)(resources.GetObject("btn_sav_excel.Image")));
        this.btn_sav_excel.Location = new System.Drawing.Point(38, 4);
        this.btn_sav_excel.Name = "btn_sav_excel";
        this.btn_sav_excel.Size = new System.Drawing.Size(24, 20);
        this.btn_sav_excel.TabIndex = 35;
        this.btn_sav_excel.TabStop = false;
        this.toolTip1.SetToolTip(this.btn_sav_excel, "Сохранение ТЗ в Excel");
        this.btn_sav_excel.Click += new System.EventHandler(this.btn_sav_excel_Click);
        // 
        // openFileDialog
        // 
        this.openFileDialog.DefaultExt = "xls";
        this.openFileDialog.FileName = "ТЗ.xls";
        this.openFileDialog.Filter = "Excel файлы|*.xls";
        this.openFileDialog.Title = "Открыть файл Excel";
        // 
        // saveFileDialog
        // 
        this.saveFileDialog.DefaultExt = "xls";
        this.saveFileDialog.FileName = "ТЗ.xls";
        this.saveFileDialog.Filter = "Excel файлы|*.xls";
        this.saveFileDialog.Title = "Сохранить файл Excel";
        // 
        // EditProbePointForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(554, 321);
        this.Controls.Add(this.btn_sav_excel);
        this.Controls.Add(this.btn_zap_excel);
        this.Controls.Add(this.PP_grid);
        this.Controls.Add(this.Cancel_btn);
        this.Controls.Add(this.OK_btn);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "EditProbePointForm";
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Редактирование точек зондирования";
        this.Load += new System.EventHandler(this.EditProbePointForm_Load);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditProbePointForm_FormClosing);
        ((System.ComponentModel.ISupportInitialize)(this.PP_grid)).EndInit();
        this.ResumeLayout(false);
    }
}
}
