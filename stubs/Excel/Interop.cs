// Stand-in for Microsoft.Office.Interop.Excel (the Excel application through COM; not served, and no Excel here):
// Workbooks.Open reads the .xls through NPOI and reports on standard output what Excel would show. Only the members
// the code calls.
using System;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public interface Application
    {
        bool Visible { get; set; }
        Workbooks Workbooks { get; }
    }

    public interface Workbooks
    {
        Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad);
    }

    public interface Workbook
    {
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
    }

    class WorkbookClass : Workbook
    {
        internal readonly IWorkbook book;

        internal WorkbookClass(IWorkbook book)
        {
            this.book = book;
        }
    }
}
