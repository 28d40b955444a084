// Stand-in for Microsoft.Office.Interop.Excel (the Excel application through COM; not served, and no Excel here):
// Workbooks.Open reads the .xls through NPOI and reports on standard output what Excel would show. Only the members
// the code calls. A workbook that Workbooks.Add makes in a visible Excel is what Excel would show: the stand-in keeps it
// as a real .xls file in the temporary folder (BookN.xls), written again after each change to a cell.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public interface Application
    {
        bool Visible { get; set; }
        Workbooks Workbooks { get; }
        void Quit();
    }

    public interface Workbooks
    {
        Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad);
        Workbook Add(object Template);
    }

    public interface Workbook
    {
        Sheets Worksheets { get; }
    }

    public enum XlWBATemplate { xlWBATChart = -4109, xlWBATExcel4IntlMacroSheet = 4, xlWBATExcel4MacroSheet = 3, xlWBATWorksheet = -4167 }

    public enum XlLineStyle { xlContinuous = 1, xlLineStyleNone = -4142 }

    /// <summary>The sheets of a workbook, numbered from 1.</summary>
    public interface Sheets
    {
        object this[object Index] { get; }
    }

    public interface Worksheet
    {
        string Name { get; set; }
        Range UsedRange { get; }
        /// <summary>The cells from Cell1 to Cell2 ("A5"); here a single cell.</summary>
        RangeIndexer Range { get; }
    }

    /// <summary>Lets ws.Range[a, b] work without COM (a property with a two-argument indexer).</summary>
    public interface RangeIndexer
    {
        Range this[object Cell1, object Cell2] { get; }
    }

    public interface Range
    {
        /// <summary>Number (1-based) of the range's first row.</summary>
        int Row { get; }
        Range Rows { get; }
        int Count { get; }
        /// <summary>The text as shown in the cell.</summary>
        object Text { get; }
        object Value2 { get; set; }
        object ColumnWidth { get; set; }
        object NumberFormat { get; set; }
        object WrapText { get; set; }
        Font Font { get; }
        Borders Borders { get; }
    }

    public interface Font
    {
        object Bold { get; set; }
        object Italic { get; set; }
    }

    public interface Borders
    {
        object LineStyle { get; set; }
    }

    /// <summary>The Excel application; here it only opens files and reports them.</summary>
    public class ApplicationClass : Application
    {
        public ApplicationClass()
        {
            Workbooks = new WorkbooksClass(this);
        }

        public bool Visible { get; set; }
        public Workbooks Workbooks { get; }

        /// <summary>Ends Excel; its workbooks are closed unsaved.</summary>
        public void Quit()
        {
            Console.WriteLine("[Excel] quits");
        }

        /// <summary>The file that holds the last workbook Workbooks.Add made (stand-in only).</summary>
        public static string ShownFile { get; internal set; }
    }

    class WorkbooksClass : Workbooks
    {
        readonly ApplicationClass application;

        internal WorkbooksClass(ApplicationClass application)
        {
            this.application = application;
        }

        /// <summary>Reads the file; throws as Excel's Open does when it is missing or not a workbook.</summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            IWorkbook book;
            using (FileStream stream = new FileStream(Filename, FileMode.Open, FileAccess.Read))
                book = new HSSFWorkbook(stream);
            WorkbookClass workbook = new WorkbookClass(book);
            string text = "[Excel] " + (application.Visible ? "shows" : "opens") + " \"" + Filename + "\":";
            for (int i = 0; i < book.NumberOfSheets; i++)
            {
                ISheet sheet = book.GetSheetAt(i);
                int columns = 0;
                for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
                    columns = Math.Max(columns, sheet.GetRow(r)?.LastCellNum ?? 0);
                text += " sheet \"" + sheet.SheetName + "\", " + (sheet.PhysicalNumberOfRows) + " rows x " + columns + " columns;";
            }
            Console.WriteLine(text.TrimEnd(';'));
            return workbook;
        }

        static int added;

        /// <summary>A new workbook of one empty sheet ("Лист1"); in a visible Excel it is shown as BookN.xls.</summary>
        public Workbook Add(object Template)
        {
            IWorkbook book = new HSSFWorkbook();
            book.CreateSheet("Лист1");
            WorkbookClass workbook = new WorkbookClass(book);
            if (application.Visible)
            {
                workbook.file = Path.Combine(Path.GetTempPath(), "Book" + (++added) + ".xls");
                ApplicationClass.ShownFile = workbook.file;
                workbook.Save();
                Console.WriteLine("[Excel] shows a new workbook \"" + workbook.file + "\"");
            }
            return workbook;
        }
    }

    class WorkbookClass : Workbook, Sheets
    {
        internal readonly IWorkbook book;
        internal string file;
        readonly Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();

        internal WorkbookClass(IWorkbook book)
        {
            this.book = book;
        }

        public Sheets Worksheets { get { return this; } }

        public object this[object Index]
        {
            get
            {
                int i = Convert.ToInt32(Index) - 1;
                return i >= 0 && i < book.NumberOfSheets ? new WorksheetClass(this, i) : null;
            }
        }

        /// <summary>Writes the shown workbook to its file.</summary>
        internal void Save()
        {
            if (file == null)
                return;
            using (FileStream stream = new FileStream(file, FileMode.Create, FileAccess.Write))
                book.Write(stream);
        }

        /// <summary>One cell style per combination of format, font, wrap and borders (an .xls holds few styles).</summary>
        internal ICellStyle Style(string format, bool bold, bool italic, bool wrap, bool borders)
        {
            string key = format + "|" + bold + italic + wrap + borders;
            if (styles.TryGetValue(key, out ICellStyle style))
                return style;
            style = book.CreateCellStyle();
            if (format != null)
                style.DataFormat = book.CreateDataFormat().GetFormat(format);
            IFont font = book.CreateFont();
            font.IsBold = bold;
            font.IsItalic = italic;
            style.SetFont(font);
            style.WrapText = wrap;
            BorderStyle line = borders ? BorderStyle.Thin : BorderStyle.None;
            style.BorderTop = style.BorderBottom = style.BorderLeft = style.BorderRight = line;
            return styles[key] = style;
        }
    }

    class WorksheetClass : Worksheet, RangeIndexer
    {
        internal readonly WorkbookClass workbook;
        internal readonly ISheet sheet;

        internal WorksheetClass(WorkbookClass workbook, int index)
        {
            this.workbook = workbook;
            sheet = workbook.book.GetSheetAt(index);
        }

        public string Name
        {
            get { return sheet.SheetName; }
            set { workbook.book.SetSheetName(workbook.book.GetSheetIndex(sheet), value); workbook.Save(); }
        }

        /// <summary>The rows from the first to the last one that holds something.</summary>
        public Range UsedRange
        {
            get { return new RangeClass(this, sheet.FirstRowNum, 0, sheet.PhysicalNumberOfRows == 0 ? 0 : sheet.LastRowNum - sheet.FirstRowNum + 1); }
        }

        public RangeIndexer Range { get { return this; } }

        public Range this[object Cell1, object Cell2]
        {
            get
            {
                NPOI.SS.Util.CellReference at = new NPOI.SS.Util.CellReference(Convert.ToString(Cell1));
                return new RangeClass(this, at.Row, at.Col, 1);
            }
        }
    }

    /// <summary>A single cell, or (UsedRange) a block of rows whose first row and count are asked.</summary>
    class RangeClass : Range, Font, Borders
    {
        readonly WorksheetClass ws;
        readonly int row, col, rows;

        internal RangeClass(WorksheetClass ws, int row, int col, int rows)
        {
            this.ws = ws;
            this.row = row;
            this.col = col;
            this.rows = rows;
        }

        ICell Cell(bool create)
        {
            IRow r = ws.sheet.GetRow(row) ?? (create ? ws.sheet.CreateRow(row) : null);
            return r == null ? null : r.GetCell(col) ?? (create ? r.CreateCell(col) : null);
        }

        public int Row { get { return row + 1; } }
        public Range Rows { get { return this; } }
        public int Count { get { return rows; } }

        public object Text
        {
            get { ICell c = Cell(false); return c == null ? "" : new DataFormatter().FormatCellValue(c); }
        }

        public object Value2
        {
            get
            {
                ICell c = Cell(false);
                if (c == null || c.CellType == CellType.Blank) return null;
                if (c.CellType == CellType.Numeric) return c.NumericCellValue;
                if (c.CellType == CellType.Boolean) return c.BooleanCellValue;
                return c.StringCellValue;
            }
            set
            {
                ICell c = Cell(true);
                if (value is double || value is int || value is float || value is decimal) c.SetCellValue(Convert.ToDouble(value));
                else c.SetCellValue(Convert.ToString(value));
                ws.workbook.Save();
            }
        }

        public object ColumnWidth
        {
            get { return ws.sheet.GetColumnWidth(col) / 256.0; }
            set { ws.sheet.SetColumnWidth(col, (int)(Convert.ToDouble(value) * 256)); ws.workbook.Save(); }
        }

        // The cell's look, kept in its (shared) style.
        string format;
        bool bold, italic, wrap, borders;

        void Restyle()
        {
            ICell c = Cell(true);
            ICellStyle s = c.CellStyle;
            IFont f = s.GetFont(ws.workbook.book);
            format = format ?? (s.DataFormat == 0 ? null : s.GetDataFormatString());
            c.CellStyle = ws.workbook.Style(format, bold || f.IsBold, italic || f.IsItalic, wrap || s.WrapText, borders || s.BorderTop != BorderStyle.None);
            ws.workbook.Save();
        }

        public object NumberFormat { get { return format; } set { format = Convert.ToString(value); Restyle(); } }
        public object WrapText { get { return wrap; } set { wrap = Convert.ToBoolean(value); Restyle(); } }
        public Font Font { get { return this; } }
        public Borders Borders { get { return this; } }
        object Font.Bold { get { return bold; } set { bold = Convert.ToBoolean(value); Restyle(); } }
        object Font.Italic { get { return italic; } set { italic = Convert.ToBoolean(value); Restyle(); } }
        object Borders.LineStyle { get { return borders; } set { borders = Convert.ToInt32(value) == (int)XlLineStyle.xlContinuous; Restyle(); } }
    }
}
