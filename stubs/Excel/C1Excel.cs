// Stand-in for ComponentOne's C1.C1Excel (not served by any registry here): a workbook of sheets with cells that
// hold a value and a style, saved as a real .xls (BIFF8) file through NPOI. Only the members the code calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;

namespace C1.C1Excel
{
    /// <summary>A workbook; a new one holds one empty sheet, as C1's does.</summary>
    public class C1XLBook
    {
        public C1XLBook()
        {
            Sheets = new XLSheetCollection();
            Sheets.Add();
        }

        public XLSheetCollection Sheets { get; }

        /// <summary>Writes the book as an .xls file; throws when the file cannot be written.</summary>
        public void Save(string fileName)
        {
            HSSFWorkbook workbook = new HSSFWorkbook();
            Dictionary<Color, ICellStyle> styles = new Dictionary<Color, ICellStyle>();
            foreach (XLSheet sheet in Sheets.items)
            {
                ISheet target = workbook.CreateSheet(sheet.Name);
                foreach (KeyValuePair<long, XLCell> pair in sheet.cells)
                {
                    int r = (int)(pair.Key >> 16), c = (int)(pair.Key & 0xFFFF);
                    IRow row = target.GetRow(r) ?? target.CreateRow(r);
                    ICell cell = row.CreateCell(c);
                    object value = pair.Value.Value;
                    if (value is double || value is int || value is float || value is decimal || value is long)
                        cell.SetCellValue(Convert.ToDouble(value));
                    else if (value is bool b)
                        cell.SetCellValue(b);
                    else if (value is DateTime d)
                        cell.SetCellValue(d);
                    else if (value != null)
                        cell.SetCellValue(value.ToString());

                    Color back = pair.Value.Style == null ? Color.Empty : pair.Value.Style.BackColor;
                    if (back.IsEmpty || back.A == 0)
                        continue;
                    if (!styles.TryGetValue(back, out ICellStyle style))
                    {
                        style = workbook.CreateCellStyle();
                        HSSFColor color = workbook.GetCustomPalette().FindSimilarColor(back.R, back.G, back.B);
                        style.FillForegroundColor = color.Indexed;
                        style.FillPattern = FillPattern.SolidForeground;
                        styles[back] = style;
                    }
                    cell.CellStyle = style;
                }
            }
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                workbook.Write(stream);
        }
    }

    public class XLSheetCollection
    {
        internal readonly List<XLSheet> items = new List<XLSheet>();

        public int Count
        {
            get { return items.Count; }
        }

        public XLSheet this[int index]
        {
            get { return items[index]; }
        }

        /// <summary>Appends a sheet named "Sheet" + its number.</summary>
        public XLSheet Add()
        {
            XLSheet sheet = new XLSheet { Name = "Sheet" + (items.Count + 1) };
            items.Add(sheet);
            return sheet;
        }
    }

    public class XLSheet
    {
        internal readonly SortedDictionary<long, XLCell> cells = new SortedDictionary<long, XLCell>();

        public string Name { get; set; }

        /// <summary>The cell at 0-based row and column, created on first use.</summary>
        public XLCell this[int row, int col]
        {
            get
            {
                long key = ((long)row << 16) | (uint)col;
                if (!cells.TryGetValue(key, out XLCell cell))
                    cells[key] = cell = new XLCell();
                return cell;
            }
        }
    }

    public class XLCell
    {
        public object Value { get; set; }
        public XLStyle Style { get; set; }
    }

    public class XLStyle
    {
        public XLStyle(C1XLBook book)
        {
        }

        public Color BackColor { get; set; }
    }
}
