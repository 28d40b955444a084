using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HostMgd.ApplicationServices;
using Application = HostMgd.ApplicationServices.Application;
using HostRunner;
using HostStub;
using Peldevio.Crossings;
using Teigha.DatabaseServices;
using Xunit;

// The host stand-in's command line, editor and documents are one per process: the tests that use them run one at a time.

namespace Tests.Module
{
    public class ModuleTests
    {
        /// <summary>
        /// The constructor routes Io here: output collects every printed line, and answers feeds
        /// prompts in order, returning null once it is empty.
        /// </summary>
        readonly CommandLine commandLine = new CommandLine();
        readonly List<string> output = new List<string>();
        readonly Queue<string> answers = new Queue<string>();

        public ModuleTests()
        {
            // Commands are loaded from the assembly that contains CaseParamForm.
            commandLine.Load(typeof(CaseForm.CaseParamForm).Assembly);
            Application.DocumentManager.Add(null);
            Io.Out = output.Add;
            Io.ReadLine = () => answers.Count > 0 ? answers.Dequeue() : null;
        }

        /// <summary>Runs a command whose dialog the action fills and closes; returns what the dialog showed.</summary>
        static void WithDialog(Action<Form> act)
        {
            // The timer is stopped, not disposed, before acting, so the action runs only once per
            // call. Each command run therefore needs its own WithDialog call placed before it.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (form == null) return;
                timer.Stop();
                act(form);
            };
            timer.Start();
        }

        /// <summary>
        /// The search goes through nested containers, and Single throws if the name is missing or
        /// appears more than once.
        /// </summary>
        static Control Find(Form form, string name) { return form.Controls.Find(name, true).Single(); }

        static void Click(Form form, string name) { ((Button)Find(form, name)).PerformClick(); }

        /// <summary>
        /// The entity that comes last in the current space's iteration order is taken to be the one
        /// the command just created or edited.
        /// </summary>
        T Last<T>() where T : Entity
        {
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            ObjectId id = ((BlockTableRecord)db.CurrentSpaceId.GetObject(OpenMode.ForRead)).Cast<ObjectId>().Last();
            return (T)id.GetObject(OpenMode.ForRead);
        }

        [Fact]
        public void CasingCommandAddsACasingAndEditsItAfterSaveAndOpen()
        {
            // The empty answer goes to the command's first prompt, and "last" later picks the
            // entity to edit.
            answers.Enqueue("");
            WithDialog(f => { Find(f, "textBoxDiam").Text = "530"; Find(f, "textBoxPiketStart").Text = "ПК 12+34,5"; Click(f, "buttonOK"); });
            commandLine.Run("gtpacr1");
            Assert.Equal(530, Last<CaseWrapper>().CaseDiam);

            string file = Path.Combine(Path.GetTempPath(), "module-case.dwg");
            commandLine.Run("SAVE " + file);
            commandLine.Run("OPEN " + file);
            string shown = null;
            answers.Enqueue("last");
            // After saving and reopening the drawing, the dialog must show the picket stored in
            // the file.
            WithDialog(f => { shown = Find(f, "textBoxPiketStart").Text; Find(f, "textBoxDiam").Text = "630"; Click(f, "buttonOK"); });
            commandLine.Run("gtpacr1");
            Assert.Equal("ПК 12+34,5", shown);
            Assert.Equal(630, Last<CaseWrapper>().CaseDiam);

            answers.Enqueue("last");
            // With Cancel, the typed 720 is dropped and the diameter stays 630.
            WithDialog(f => { Find(f, "textBoxDiam").Text = "720"; Click(f, "buttonCancel"); });
            commandLine.Run("gtpacr1");
            Assert.Equal(630, Last<CaseWrapper>().CaseDiam);
        }

        [Fact]
        public void BallastCommandStartsFromTheStoreAndKeepsTheUboLoad()
        {
            string data = Path.Combine(Directory.GetCurrentDirectory(), "MnpBalastData.xml");
            // Values use decimal commas. FiGr 30 comes back as π/6, so it is degrees converted to
            // radians, and Ikrut 1.5 comes back as ITran = 1/1.5. Choosing Marka "B" gives QNubo
            // 9.8.
            File.WriteAllText(data, "<d><Koefficients><Lgruz>2,5</Lgruz><FiGr>30</FiGr><Ikrut>1,5</Ikrut></Koefficients>"
                + "<UBOs><Qn Marka=\"A\">12,3</Qn><Qn Marka=\"B\">9,8</Qn></UBOs></d>");
            try
            {
                answers.Enqueue("");
                WithDialog(f => { ((ComboBox)Find(f, "comboUbo")).SelectedItem = "B"; Click(f, "buttonOK"); });
                commandLine.Run("GTPBALLASTGRUNT");
                GruntBallastirovkaWrapper ballast = Last<GruntBallastirovkaWrapper>();
                Assert.Equal(2.5, ballast.LGruz);
                Assert.Equal(9.8, ballast.QNubo);
                Assert.Equal(Math.PI / 6, ballast.FiGr, 10);
                Assert.Equal(1 / 1.5, ballast.ITran, 10);

                object shown = null;
                answers.Enqueue("last");
                WithDialog(f => { shown = ((ComboBox)Find(f, "comboUbo")).SelectedItem; Click(f, "buttonCancel"); });
                commandLine.Run("GTPBALLASTGRUNT");
                Assert.Equal("B", shown);
            }
            finally { File.Delete(data); }
        }

        [Fact]
        public void KbSettingsComeBackThroughThePointersOnlyOnOk()
        {
            WithDialog(f => { Find(f, "textBoxProletLen").Text = "24,5"; ((ComboBox)Find(f, "comboSide")).SelectedIndex = 1; Click(f, "buttonOK"); });
            commandLine.Run("GTPNDZCB");
            // On OK, both values come back in the printed line.
            Assert.Contains(output, l => l.Contains("пролет 24,5") && l.Contains("сторона 1"));

            string shown = null;
            WithDialog(f => { shown = Find(f, "textBoxProletLen").Text; Find(f, "textBoxProletLen").Text = "30"; Click(f, "buttonCancel"); });
            commandLine.Run("GTPNDZCB");
            // Cancel leaves the previous 24,5, which the next dialog shows.
            Assert.Equal("24,5", shown);
        }

        [Fact]
        public void PierArrangementWithANegativeStepIsByCalculation()
        {
            WithDialog(f => { ((RadioButton)Find(f, "radioStep")).Checked = true; Find(f, "textBoxStep").Text = "-1"; Click(f, "buttonOK"); });
            commandLine.Run("GTPNDZPIERMOVE");
            // A negative step is reported as mode 1 with the step unchanged.
            Assert.Contains(output, l => l.Contains("режим 1, шаг -1"));
        }

        [Fact]
        public void Module1RoundTripsTheDrawingsGeology()
        {
            // GeoDataBase writes its scratch XML to the user's Templates folder, which a Windows profile always has.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Templates));
            // A drawing with geology data, as the geology screens or ConvertOldDB leave it.
            ((global::GeoDataBase.IHoleInterface)new global::GeoDataBase.HoleInterface()).SaveToRC(new global::GeoDataBase.HoleList());
            global::GeoDataBase.IGroundInterface ground = new global::GeoDataBase.GroundInterface();
            ground.SaveRgeToRC(new global::GeoDataBase.RGEList());
            ground.SaveSggToRC(new global::GeoDataBase.SGGlist());
            ground.SaveGrCodeToRC(new global::GeoDataBase.GrCodelist());
            // Closing first makes the following calls read the geology saved into the drawing just
            // above.
            Module1.close_DB();
            Assert.True(Module1.newHole_DB());
            geo_DB.hole.Obozn = "С-1";
            Assert.True(Module1.addHole_DB());
            Assert.True(Module1.save_DB());
            // Not saved: after closing, the drawing's data is read again.
            Module1.newHole_DB();
            Module1.addHole_DB();
            Module1.close_DB();

            // The second hole was added but not saved, so after close_DB only the saved "С-1"
            // remains. Index 1 is then out of range.
            Assert.Equal(1, Module1.getHoleCount_DB());
            Assert.True(Module1.findHoleAtIndex_DB(0));
            Assert.Equal("С-1", geo_DB.hole.Obozn);
            Assert.False(Module1.findHoleAtIndex_DB(1));
        }

        [Fact]
        public void PiketReadsThePlusAndFallsBackToTheStationWhenItIsNoNumber()
        {
            // The part after '+' is metres and is divided by 1000: 12 + 34.5/1000 = 12.0345. A
            // plus part that is not a number counts as 0.
            Assert.Equal(12.0345, new Utils.Piket("ПК 12+34,5").Value, 10);
            Assert.Equal(12, new Utils.Piket("ПК 12+x").Value, 10);
        }
    }
}
