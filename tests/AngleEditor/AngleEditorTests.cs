/*
 * Opens the AngleEditor MainForm through MainForm.ShowModalDialog, as its caller does, and drives
 * its grid and buttons from inside the modal loop. It then checks the returned code and the fields
 * the form leaves behind: buttonCode, currentUgol and the angle data. Each test's action ends in
 * something that closes the dialog (a cell edit, a command, OK or Cancel), since Run returns only
 * when ShowModalDialog does.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AngleEditor;
using C1.Win.C1FlexGrid;
using NPOI.HSSF.UserModel;
using Xunit;

namespace Tests.AngleEditor
{
    public class AngleEditorTests
    {
        /// <summary>
        /// Builds an angle from its station, type, angle and top altitude, with the other values
        /// fixed; the export test shows the 10 after ПК1 as ПК1+10,00, and the last test shows the
        /// 40 as the radius.
        /// </summary>
        static MainForm.AngleData Angle(string pk, int type, double vert, double otm, bool awar = false) =>
            new MainForm.AngleData(pk, 10, type, 40, "", vert, 0, vert, otm, 1.5, 1.5, otm, 1.6, 1.6, 3, 3, 6, 6, awar, false);

        /// <summary>Opens the dialog as the caller does, runs act once it is shown, returns ShowModalDialog's code.</summary>
        static int Run(MainForm form, Action<C1FlexGrid> act)
        {
            form.types = new List<string> { "Упругий изгиб", "Холодное гнутьё", "Отвод" };
            form.angleDataList = new List<MainForm.AngleData> { Angle("ПК0", 0, 0, 120), Angle("ПК1", 0, 3.25, 118.3), Angle("ПК2", 1, 10.1, 116, true), Angle("ПК3", 0, 0, 110) };
            form.settings.tableHorizontal = true;   // vertical layout: a row per angle
            // BeginInvoke queues the action behind the Shown event, so it runs on the UI thread
            // once the form is up and the modal loop is pumping; the grid is found by name among
            // all nested controls.
            form.Shown += (s, e) => form.BeginInvoke(new Action(() => act((C1FlexGrid)form.Controls.Find("angleTable", true)[0])));
            return MainForm.ShowModalDialog(form);
        }

        static void Click(Control inForm, string name) => ((Button)inForm.FindForm().Controls.Find(name, true)[0]).PerformClick();

        [Fact]
        public void EditedCellClosesWithRetryAndTheValue()
        {
            MainForm form = new MainForm();
            // Grid row 2 maps to the second angle (currentUgol 1); the edit alone closes the
            // dialog with -5005 and buttonCode 0, and the text 117,5 is stored as 117.5.
            Assert.Equal(-5005, Run(form, grid => grid[2, MainForm.altTopCol] = "117,5"));
            Assert.Equal(0, form.buttonCode);
            Assert.Equal(1, form.currentUgol);
            Assert.Equal(117.5, form.angleDataList[1].topOtm);
        }

        [Theory]
        [InlineData("DelAngle", 52)]
        [InlineData("buttonInc", 56)]
        public void CommandClosesWithItsCodeAndTheSelectedAngle(string command, int code)
        {
            MainForm form = new MainForm();
            int result = Run(form, grid =>
            {
                // Row 3 selects the third angle, so currentUgol becomes 2; DelAngle is an item of
                // the grid's context menu, while buttonInc is a button.
                grid.Row = 3;
                if (command == "DelAngle") grid.ContextMenuStrip.Items[command].PerformClick();
                else Click(grid, command);
            });
            Assert.Equal(-5005, result);
            Assert.Equal(code, form.buttonCode);
            Assert.Equal(2, form.currentUgol);
        }

        [Theory]
        [InlineData("OK_btn", 5100)]
        [InlineData("Cancel_btn", -5002)]
        public void OkAndCancelGiveTheirCodes(string button, int code)
        {
            Assert.Equal(code, Run(new MainForm(), grid => Click(grid, button)));
        }

        [Fact]
        public void LayoutSwitchIsKeptForTheNextOpening()
        {
            int angleCols = 0;
            Run(new MainForm(), grid =>
            {
                ((RadioButton)grid.FindForm().Controls.Find("LTradioButton_h", true)[0]).Checked = true;
                angleCols = grid.Cols.Count;
                Click(grid, "OK_btn");
            });
            Assert.Equal(5, angleCols);   // header column + one per angle
            // Run set tableHorizontal to true, so a new Setting_ae reading false shows that the
            // switch made in the dialog outlives it.
            Assert.False(new Setting_ae().tableHorizontal);
        }

        [Fact]
        public void ExportWritesTheTableToXls()
        {
            string file = Path.Combine(Path.GetTempPath(), "angles-test.xls");
            // Deleting first keeps a file left by an earlier run from passing the test;
            // File.Delete does not throw for a missing file.
            File.Delete(file);
            Run(new MainForm(), grid =>
            {
                // The save dialog is modal: fill in its file name once it is up.
                Timer timer = new Timer { Interval = 300 };
                // A WinForms Timer ticks on the UI thread, so it keeps running while the save
                // dialog's modal loop holds Click; it polls every 300 ms for the visible dialog
                // titled Экспорт в Excel and stops once it finds it.
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !(f is MainForm) && f.Text == "Экспорт в Excel");
                    if (dialog == null) return;
                    timer.Stop();
                    ComboBox name = AllControls(dialog).OfType<ComboBox>().First(c => c.Text.StartsWith("Углы"));
                    name.Text = file;
                    AllControls(dialog).OfType<Button>().First(b => b.Text == "Save").PerformClick();
                };
                timer.Start();
                // This click returns only after the timer has pressed Save; OK then closes the
                // editor so that Run returns and the file can be read.
                Click(grid, "excel_button");
                Click(grid, "OK_btn");
            });
            HSSFWorkbook book = new HSSFWorkbook(File.OpenRead(file));
            Assert.Equal("Углы профиля трубопровода", book.GetSheetAt(0).SheetName);
            Assert.Equal("ПК1+10,00", book.GetSheetAt(0).GetRow(2).GetCell(MainForm.piketCol).StringCellValue);
            Assert.Equal(118.3, book.GetSheetAt(0).GetRow(2).GetCell(MainForm.altTopCol).NumericCellValue);
        }

        static IEnumerable<Control> AllControls(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(AllControls(k)));

        [Fact]
        public void AnglesShowAsDegreesMinutesSecondsAtTheirPrecision()
        {
            Setting_ae settings = new Setting_ae { anglePrec = 2, radiusPrec = 1 };
            // 10.1° is exactly 10°6', so no seconds show. 30.5078125° is 30°30'28.125", shown to
            // seconds at precision 2, as 30°30' at precision 1 (30.47 minutes rounded) and as 31°
            // at precision 0.
            Assert.Equal("10°6'", Angle("ПК1", 0, 10.1, 0).getVal(MainForm.angCol, settings));
            Assert.Equal("30°30'28\"", Angle("ПК1", 0, 30.5078125, 0).getVal(MainForm.angCol, settings));
            settings.anglePrec = 1;
            Assert.Equal("30°30'", Angle("ПК1", 0, 30.5078125, 0).getVal(MainForm.angCol, settings));
            settings.anglePrec = 0;
            Assert.Equal("31°", Angle("ПК1", 0, 30.5078125, 0).getVal(MainForm.angCol, settings));
            Assert.Equal("", Angle("ПК1", 0, 30.5, 0).getVal(MainForm.planAngCol, settings));
            Assert.Equal("40,0", Angle("ПК1", 0, 0, 0).getVal(MainForm.radCol, settings));
        }
    }
}
