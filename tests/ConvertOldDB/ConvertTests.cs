/*
 * Runs the ConvertOldDB command end to end on a new drawing saved beside a sample old-format
 * database, then checks what the command stored in the drawing and which files remain in the
 * folder. Convert saves the drawing and starts a WinForms timer that hands each newly shown modal
 * dialog to the test's answer callback. Only then does it run the command through the command line
 * host, because the command blocks inside its modal dialogs until an answer closes them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GeoDataBase;
using HostRunner;
using Tests.AccessReader;
using Tests.GeoDataBase;
using Xunit;
using CadApplication = HostMgd.ApplicationServices.Application;

namespace Tests.ConvertOldDB
{
    /// <summary>
    /// Tests in one xUnit collection run one after another, so they never share the host's active
    /// document or open-form list at the same moment.
    /// </summary>
    [Collection("Drawing")]
    public class ConvertTests
    {
        /// <summary>
        /// Runs ConvertOldDB on a drawing saved as x.dwg in dir; answer gets each dialog the command shows, after the
        /// timer's tick, so that a dialog opened from an answer is answered too.
        /// </summary>
        static void Convert(string dir, Action<Form> answer)
        {
            // The drawing's name x decides which databases the command looks for, as the GEO_x.mdb
            // shown in the first test and the RGE_x.mdb in the second test's message show.
            CadApplication.DocumentManager.Add(null).Database.SaveAs(Path.Combine(dir, "x.dwg"));
            List<Form> answered = new List<Form>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Takes the most recently opened visible modal form not yet answered; recording it
                // in answered keeps a form that stays open, such as MainForm after a failed OK,
                // from being answered again on the next tick.
                Form shown = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && !answered.Contains(f));
                if (shown == null) return;
                answered.Add(shown);
                // Queued on the form's message loop so the answer runs after the tick handler
                // returns, and a dialog opened from inside the answer is still found by a later
                // tick.
                shown.BeginInvoke(new Action(() => answer(shown)));
            };
            timer.Start();
            CommandLine commandLine = new CommandLine();
            commandLine.Load(typeof(global::CONVERTOLDDB.Commands).Assembly);
            commandLine.Run("ConvertOldDB");
            timer.Dispose();
        }

        [Fact]
        public void ConvertOldDBStoresTheOldDatabasesInTheDrawingAndDeletesThem()
        {
            // One hole and one soil row, written into a fresh folder returned as dir.
            string dir = ReaderTests.WriteSample(new[] { ReaderTests.Hole(1, "С-1", 4) }, new[] { new object[] { "С-1", 1.0, "", "Вода" } });
            string shownPath = null;
            Convert(dir, form =>
            {
                // Any other dialog, such as a message box, is closed without an answer.
                if (!(form is global::CONVERTOLDDB.MainForm))
                {
                    form.Close();
                    return;
                }
                shownPath = form.Controls["MDBbox1"].Text;
                ((CheckBox)form.Controls["DelMDBcheck"]).Checked = true;
                ((Button)form.Controls["OKbutton"]).PerformClick();
                // OK closes the form when all went well; a failure leaves it open.
                form.Close();
            });
            Assert.Equal("GEO_x.mdb", shownPath);
            StoreTests.SaveAndOpen();

            Assert.True(((IHoleInterface)new HoleInterface()).ReadFromRC(out HoleList holes));
            Assert.Equal(HoleType.SHURF, holes.Holes.Single().HType);
            IGroundInterface grounds = new GroundInterface();
            Assert.True(grounds.ReadRgeFromRC(out RGEList soils) && grounds.ReadSggFromRC(out SGGlist groups) && grounds.ReadGrCodeFromRC(out GrCodelist codes));
            Assert.Equal("1а", soils.RgeList.Single().sgg.StrGroup);
            Assert.True(((ITmpHoleInterface)new TmpHoleInterface()).ReadFromRC(out TmpHoleList tmpHoles) && tmpHoles.Holes.Count == 1);
            Assert.Single(((ITmpGroundInterface)new TmpGroundInterface()).CreateDataSet().Tables["Текущие_РГЭ"].Rows.Cast<System.Data.DataRow>());
            // Ticking DelMDBcheck means both old databases must be gone after a successful run.
            Assert.False(File.Exists(Path.Combine(dir, "GEO_x.mdb")) || File.Exists(Path.Combine(dir, "RGE_x.mdb")));
        }

        [Fact]
        public void MissingDatabaseIsReportedAndNothingIsStored()
        {
            // A hole with no soil rows; deleting RGE_x.mdb leaves only the GEO database next to
            // the drawing.
            string dir = ReaderTests.WriteSample(new[] { ReaderTests.Hole(1, "С-1", 0) }, new object[0][]);
            File.Delete(Path.Combine(dir, "RGE_x.mdb"));
            string message = null;
            // The form itself closes after its warning; only the warning is answered (Mono's message box keeps its text in msgbox_text).
            Convert(dir, form =>
            {
                if (form is global::CONVERTOLDDB.MainForm) return;
                message = (string)form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
                form.Close();
            });

            Assert.Equal("Файл RGE_x.mdb не находится в одной директории с текущим файлом " + Path.Combine(dir, "x.dwg"), message);
            // The drawing holds no hole data and no HOLES.XML was written beside it.
            Assert.False(((IHoleInterface)new HoleInterface()).isRC());
            Assert.False(File.Exists(Path.Combine(dir, "HOLES.XML")));
        }
    }
}
