// Stand-in for ComponentOne C1FlexGrid's Excel files (SaveGrid / LoadGrid with FileFormatEnum.Excel): real .xls
// (BIFF) workbooks written and read through NPOI.
using System;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace C1.Win.C1FlexGrid
{
    static class ExcelFile
    {
        /// <summary>One sheet with the grid's cells: check boxes as booleans, numbers as numbers, the rest as text.</summary>
        internal static void Save(C1FlexGrid grid, string fileName, FileFlags flags)
        {
            bool fixedToo = (flags & FileFlags.IncludeFixedCells) != 0;
            int r0 = fixedToo ? 0 : grid.Rows.Fixed, c0 = fixedToo ? 0 : grid.Cols.Fixed;
            // Only values are written here: styles, formats and column widths stay out of the
            // workbook, though C1's Excel save carries cell formatting too.
            var book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            for (int r = r0; r < grid.Rows.Count; r++)
            {
                if (grid.Rows[r].IsNew) continue;
                IRow xr = sheet.CreateRow(r - r0);
                for (int c = c0; c < grid.Cols.Count; c++)
                {
                    CheckEnum check = grid.GetCellCheck(r, c);
                    object v = grid.GetData(r, c);
                    if (check == CheckEnum.None && v == null) continue;
                    ICell cell = xr.CreateCell(c - c0);
                    if (check != CheckEnum.None) cell.SetCellValue(check == CheckEnum.Checked);
                    else if ((flags & FileFlags.AsDisplayed) != 0 || !(v is IConvertible) || v is string) cell.SetCellValue(grid.GetDataDisplay(r, c));
                    else if (v is bool b) cell.SetCellValue(b);
                    else cell.SetCellValue(Convert.ToDouble(v));
                }
            }
            using (FileStream fs = File.Create(fileName)) book.Write(fs);
        }

        /// <summary>The first sheet's cells go to the grid from its first cell (IncludeFixedCells) or its first scrollable one.</summary>
        internal static void Load(C1FlexGrid grid, string fileName, FileFlags flags)
        {
            ISheet sheet;
            using (FileStream fs = File.OpenRead(fileName)) sheet = new HSSFWorkbook(fs).GetSheetAt(0);
            bool fixedToo = (flags & FileFlags.IncludeFixedCells) != 0;
            int r0 = fixedToo ? 0 : grid.Rows.Fixed, c0 = fixedToo ? 0 : grid.Cols.Fixed;
            int rows = sheet.PhysicalNumberOfRows == 0 ? 0 : sheet.LastRowNum + 1, cols = 0;
            for (int r = 0; r < rows; r++) cols = Math.Max(cols, sheet.GetRow(r)?.LastCellNum ?? 0);
            grid.Rows.Count = r0 + rows;
            grid.Cols.Count = c0 + cols;
            for (int r = 0; r < rows; r++)
                for (int c = 0; c < cols; c++)
                {
                    ICell cell = sheet.GetRow(r)?.GetCell(c);
                    grid.SetCellCheck(r0 + r, c0 + c, CheckEnum.None);
                    if (cell != null && cell.CellType == CellType.Boolean)
                    {
                        grid.SetCellCheck(r0 + r, c0 + c, cell.BooleanCellValue ? CheckEnum.Checked : CheckEnum.Unchecked);
                        grid.SetData(r0 + r, c0 + c, null, false);
                    }
                    else if (cell != null && cell.CellType == CellType.Numeric) grid.SetData(r0 + r, c0 + c, cell.NumericCellValue);
                    else grid.SetData(r0 + r, c0 + c, cell == null || cell.CellType == CellType.Blank ? null : cell.StringCellValue);
                }
        }
    }
}
