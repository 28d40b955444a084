/*
 * Drives the trench dialog end to end on shared native trench records. The constructor writes a
 * settings file and fills nine zone tables with three zones each. Open wraps those records in one
 * data object per tab and shows the form. Each test then drives it through private members reached
 * by reflection, closes it, and reopens it on the same records to see what was written back. Modal
 * child dialogs are answered from a WinForms timer that fires inside their message loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MnpNetDialogs;
using Xunit;

namespace Tests.MnpNetDialogs
{
    // The trench dialog over the trench data objects and the native records, as the caller builds them.
    public unsafe class TrenchFormTests
    {
        /// <summary>
        /// Each test instance rewrites this file in its constructor, so every test starts from the
        /// same sections.
        /// </summary>
        static readonly string Settings = Path.Combine(Path.GetTempPath(), "trench-settings-test.txt");

        /// <summary>
        /// The same two native records back every form a test opens, so a later Open shows what an
        /// earlier form stored.
        /// </summary>
        MnpTrenchDialogData* trench = MnpTrenchDialogData.create();
        MnpTrenchDialogDataExt* ext = MnpTrenchDialogDataExt.create();

        public TrenchFormTests()
        {
            // Lines starting with '$' name a section and '#…#' lines are its items. The settings
            // test shows that the second section with the first one's name is ignored, so "Глина"
            // never reaches a list.
            File.WriteAllText(Settings, "$ Грунты подсыпки, обсыпки, замены\n# Песок #\n# Щебень #\n" +
                "$ Выбор валунов (список строк, только для диалоговых окон)\n# 5% #\n$ Грунты подсыпки, обсыпки, замены\n# Глина #\n");
            // Open passes this same name as cat, and the category test expects it to be the only
            // combo entry and the Add grid's header.
            MnpTrenchDialogData.addCategory(trench, "Мерзлота");
            // Zone i runs from s = 100·i to e = s + 100 + i: 0–100, 100–201 and 200–302. So row 1
            // ends at "ПК 0+201" and is 101 long, as the first test checks.
            for (int i = 0; i < 3; i++)
            {
                double s = i * 100, e = s + 100 + i;
                MnpTrenchDialogData.addZone(trench, 0, s, e, false, "Котлован", 1.0 + i, 2.0);
                MnpTrenchDialogData.addZone(trench, 1, s, e, false, "Суглинок");
                MnpTrenchDialogData.addZone(trench, 2, s, e, false, "Экскаватор", "", "", 0.0, "Бульдозер", false);
                // The second number here (0.2) is what the Podsyp grid shows as "0,2" in
                // PrisypCol.
                MnpTrenchDialogData.addZone(trench, 3, s, e, false, 0.1, 0.2, 0.0, "Песок", "Песок", "");
                MnpTrenchDialogData.addZone(trench, 4, s, e, false, 0.3, 0.02, 2.0, "Песок", true);
                MnpTrenchDialogData.addZone(trench, 5, s, e, false, "5%");
                MnpTrenchDialogData.addZone(trench, 6, s, e, false, 0, "Скальный", 10.0);
                MnpTrenchDialogData.addZone(trench, 7, s, e, false, 1.05, 1.1, "Песок");
                // Only row 1 gets "Сухой", so hiding "Обводнённый" in the filter test leaves just
                // that row visible.
                MnpTrenchDialogData.addZone(trench, 8, s, e, false, i == 1 ? "Сухой" : "Обводнённый", new[] { 0.5, 1.5 });
            }
        }

        /// <summary>
        /// The list order matches the tab order used by the tests: 0 Section through 8 Add. A null
        /// settings path means the shared file, while "" is passed on purpose to get the built-in
        /// lists.
        /// </summary>
        TrenchForm Open(int tab, int category = 0, string settings = null)
        {
            // fixed pins both strings so their char pointers can be handed to the data objects
            // while the form is built and shown.
            fixed (char* path = Settings)
            fixed (char* cat = "Мерзлота")
            {
                var data = new List<TrenchFormData>
                {
                    new TrenchFormDataSection(trench, trench, trench, trench, ext, 0, 3, 1, category),
                    new TrenchFormDataGrunt(trench, trench, trench, 0),
                    new TrenchFormDataRazrab(trench, trench, trench, trench, 0, 2),
                    new TrenchFormDataPodsyp(trench, trench, path),
                    new TrenchFormDataTamping(trench),
                    new TrenchFormDataStone(trench, trench),
                    new TrenchFormDataLevelling(trench, trench),
                    new TrenchFormDataBottomPrepare(trench, trench),
                    new TrenchFormDataAdd(trench, trench, cat),
                };
                TrenchForm form = new TrenchForm(tab, 0, 3, 1, 2, null, data, settings ?? Settings);
                form.Show();
                return form;
            }
        }

        /// <summary>
        /// Reads a private instance field. If the name is wrong, GetField returns null and GetValue
        /// throws NullReferenceException.
        /// </summary>
        static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// The DeclaringType check keeps inherited members out, such as Control's own protected
        /// OnMouseEnter(EventArgs), which has the same name and argument count. Single throws if no
        /// match or more than one match is left.
        /// </summary>
        static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .Single(m => m.Name == name && m.DeclaringType == o.GetType() && m.GetParameters().Length == args.Length).Invoke(o, args);
        }

        // Acts on the next dialog that opens (the dialogs are modal; the timer ticks in their message loop).
        static void OnDialog(Func<Form, bool> which, Action<Form> act)
        {
            // A WinForms timer ticks on the UI thread, so it still runs while ShowDialog blocks
            // the test in a nested loop. Until a matching form is visible it just polls again 50
            // ms later.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && which(x));
                if (f == null) return;
                // The timer is disposed before acting so a later tick cannot run the action a
                // second time while the dialog closes.
                timer.Dispose();
                act(f);
            };
            timer.Start();
        }

        /// <summary>
        /// This goes through the grid's own edit path instead of setting Value. EndEdit commits the
        /// text and raises the grid's end-edit event, which the form handles.
        /// </summary>
        static void Edit(DataGridView grid, string col, int row, string text)
        {
            grid.CurrentCell = grid[col, row];
            grid.BeginEdit(false);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        [Fact]
        public void EveryTabShowsItsZonesAndAnEditIsKeptOnReopen()
        {
            // Tab 3 is the Podsyp tab, but every grid is filled regardless of which tab is shown.
            TrenchForm form = Open(3);
            string[] grids = { "Section", "Grunt", "Razrab", "Podsyp", "Tamping", "Stone", "Levelling", "BottomPrepare", "Add" };
            foreach (string g in grids)
                Assert.Equal(3, Get<DataGridView>(form, "dataGridView" + g).RowCount);
            DataGridView podsyp = Get<DataGridView>(form, "dataGridViewPodsyp");
            // Columns 2 and 4 of row 1 are the formatted end picket (201 m) and the length (201 −
            // 100 = 101).
            Assert.Equal("ПК 0+201", podsyp[2, 1].Value);
            Assert.Equal("101", podsyp[4, 1].Value);
            Edit(podsyp, "PrisypCol", 1, "0,35");
            form.Close();

            // The reopened form reads the edit back from the shared records. The untouched row 0
            // still shows 0.2 with a decimal comma.
            form = Open(3);
            Assert.Equal("0,35", Get<DataGridView>(form, "dataGridViewPodsyp")["PrisypCol", 1].Value);
            Assert.Equal("0,2", Get<DataGridView>(form, "dataGridViewPodsyp")["PrisypCol", 0].Value);
            form.Close();
        }

        [Fact]
        public void FilterHidesRowsAndMultiEditWritesEverySelectedRow()
        {
            TrenchForm form = Open(8);
            DataGridView add = Get<DataGridView>(form, "dataGridViewAdd");
            int col = add.Columns["PropertyCol"].Index;
            // The context-menu items act on the cell last entered by the mouse, so the entry is
            // simulated on the Add grid's property column first.
            Call(form, "OnMouseEnter", new DataGridViewCellEventArgs(col, 0));
            OnDialog(f => f is SetFiltersForm, f =>
            {
                CheckedListBox list = Get<CheckedListBox>(f, "valuesListBox");
                list.SetItemChecked(list.Items.IndexOf("Обводнённый"), false);
                Get<Button>(f, "OKButton").PerformClick();
            });
            Get<ToolStripMenuItem>(form, "ContextMenuItemFilter").PerformClick();
            // The "*" added to the header marks the column as filtered.
            Assert.Equal(new[] { false, true, false }, add.Rows.Cast<DataGridViewRow>().Select(r => r.Visible));
            Assert.EndsWith("*", add.Columns[col].HeaderText);

            // Clear the filter again (it is kept per column name for the whole process).
            OnDialog(f => f is SetFiltersForm, f =>
            {
                CheckedListBox list = Get<CheckedListBox>(f, "valuesListBox");
                for (int i = 0; i < list.Items.Count; i++) list.SetItemChecked(i, true);
                Get<Button>(f, "OKButton").PerformClick();
            });
            Get<ToolStripMenuItem>(form, "ContextMenuItemFilter").PerformClick();
            form.Close();

            form = Open(3);
            DataGridView podsyp = Get<DataGridView>(form, "dataGridViewPodsyp");
            podsyp.ClearSelection();
            // The two cells are selected in code, which is why onSelectionChanged is then called
            // by hand so the form sees the selection before the menu item runs.
            podsyp["PodsypGruntCol", 0].Selected = true;
            podsyp["PodsypGruntCol", 2].Selected = true;
            OnDialog(f => f is TrenchMultiEditForm, f =>
            {
                Get<ComboBox>(f, "valueComboBox").Text = "Щебень";
                Get<Button>(f, "OKButton").PerformClick();
            });
            Call(form, "onSelectionChanged");
            Get<ToolStripMenuItem>(form, "ContextMenuItemMultiEdit").PerformClick();
            form.Close();

            form = Open(3);
            podsyp = Get<DataGridView>(form, "dataGridViewPodsyp");
            // Only the selected rows 0 and 2 changed; row 1 keeps the "Песок" set in the
            // constructor.
            Assert.Equal(new object[] { "Щебень", "Песок", "Щебень" }, podsyp.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["PodsypGruntCol"].Value));
            form.Close();
        }

        [Fact]
        public void UndoModeAndCategories()
        {
            // The second argument reaches TrenchFormDataSection as its category and comes back
            // through TrenchСategory.
            TrenchForm form = Open(0, 2);
            Assert.Equal(2, form.TrenchСategory);
            // Undo on tab 0 gives status "Undo", while the same item on tab 5 gives "LightUndo".
            Get<ToolStripMenuItem>(form, "ContextMenuItemUndo").PerformClick();
            Assert.Equal("Undo", form.closeStatus);

            form = Open(5);
            Get<ToolStripMenuItem>(form, "ContextMenuItemUndo").PerformClick();
            Assert.Equal("LightUndo", form.closeStatus);

            form = Open(1);
            // Report mode first asks for confirmation in a "СПЛИТ" box; answering Yes closes the
            // form with "reportButton".
            OnDialog(f => f.Modal && f.Text == "СПЛИТ", f => f.DialogResult = DialogResult.Yes);
            Call(form, "ContextMenuItemReportMode_Click", null, EventArgs.Empty);
            Assert.Equal("reportButton", form.closeStatus);

            form = Open(8);
            Assert.Equal(new object[] { "Мерзлота" }, Get<ComboBox>(form, "CategoryComboBox").Items.Cast<object>());
            Assert.Equal("Мерзлота", form.getСategory());
            Assert.Equal("Мерзлота", Get<DataGridView>(form, "dataGridViewAdd").Columns["PropertyCol"].HeaderText);
            form.Close();
        }

        [Fact]
        public void CallerActionsCloseWithTheirStatus()
        {
            // Each entry pairs a start tab and an action with the status it must leave. Statuses
            // do not always match control names, for example DeleteButton gives "DelButton" and
            // zasypSubTabButton gives "rezrabSubTabButton".
            var actions = new (int tab, Action<TrenchForm> act, string status)[]
            {
                (3, f => Get<Button>(f, "InsertButton").PerformClick(), "InsertButton"),
                (3, f => Get<Button>(f, "DeleteButton").PerformClick(), "DelButton"),
                (3, f => Get<Button>(f, "JoinNextButton").PerformClick(), "JoinNextButton"),
                (1, f => Get<Button>(f, "zonesByIgeButton").PerformClick(), "zonesByIgeButton"),
                (0, f => Get<RadioButton>(f, "sectUklonButton").Checked = true, "sectTypeButton"),
                (2, f => Get<RadioButton>(f, "zasypSubTabButton").Checked = true, "rezrabSubTabButton"),
                (0, f => Get<ComboBox>(f, "razrabCategoryComboBox").SelectedIndex = 1, "razrabCategoryComboBox"),
                (3, f => Get<TabControl>(f, "tabControl").SelectedIndex = 5, "TabChanged"),
                (3, f => Call(f, "OnCellClick", new DataGridViewCellEventArgs(1, 0)), "SelectStartCol"),
                (8, f => Call(f, "OnCellClick", new DataGridViewCellEventArgs(Get<DataGridView>(f, "dataGridViewAdd").Columns["DeepRangeEditCol"].Index, 0)), "DeepRangeEditCol"),
                (3, f => Call(f, "OnCellEndEdit", new DataGridViewCellEventArgs(4, 0)), "LengthCol"),
                (3, f => { Call(f, "OnMouseEnter", new DataGridViewCellEventArgs(5, 2)); Get<ToolStripMenuItem>(f, "ContextMenuItemShow").PerformClick(); }, "ShowZone"),
            };
            // A fresh form is used for every action, since each one ends the dialog with Retry and
            // a status telling the caller what to do before reopening.
            foreach (var a in actions)
            {
                TrenchForm form = Open(a.tab);
                a.act(form);
                Assert.Equal(a.status, form.closeStatus);
                Assert.Equal(DialogResult.Retry, form.DialogResult);
            }
            // Only OK ends with DialogResult.OK, and its status is empty.
            TrenchForm ok = Open(0);
            Get<Button>(ok, "OKButton").PerformClick();
            Assert.Equal(DialogResult.OK, ok.DialogResult);
            Assert.Equal("", ok.closeStatus);
        }

        [Fact]
        public void ValueOutOfRangeIsRejectedWithItsMessage()
        {
            TrenchForm form = Open(0);
            DataGridView section = Get<DataGridView>(form, "dataGridViewSection");
            string shown = null;
            // The box is answered OK and its text is kept so the rejection message can be checked.
            OnDialog(f => f.Modal && f.Text == "СПЛИТ", f => { shown = Get<string>(f, "msgbox_text"); f.DialogResult = DialogResult.OK; });   // Mono's message box text
            ((DataGridViewComboBoxColumn)section.Columns["UklonCol"]).Items.Add("1 : -3");
            section["UklonCol", 1].Value = "1 : -3";
            Call(form, "trenchUpdate", "UklonCol", 1);
            Assert.Equal("Некорректный ввод!", shown);
            form.Close();

            form = Open(0);
            // The reopened grid shows the previous slope, so the rejected value was never written
            // to the records.
            Assert.Equal("1 : 2", Get<DataGridView>(form, "dataGridViewSection")["UklonCol", 1].Value);
            form.Close();
        }

        [Fact]
        public void SettingsSectionsGiveTheComboListsAndNoFileTheDefaults()
        {
            // Only the first section of a name is read; '#' marks the items.
            Assert.Equal("Песок", TrenchForm.gepPodsypGruntDefault(Settings));
            TrenchForm form = Open(5);
            DataGridViewComboBoxColumn podsyp = (DataGridViewComboBoxColumn)Get<DataGridView>(form, "dataGridViewPodsyp").Columns["SubstGruntCol"];
            // The grid's list starts with an empty entry, followed by the section's items in file
            // order.
            Assert.Equal(new object[] { "", "Песок", "Щебень" }, podsyp.Items.Cast<object>());
            Assert.Equal(new object[] { "5%" }, ((DataGridViewComboBoxColumn)Get<DataGridView>(form, "dataGridViewStone").Columns["StoneDensityCol"]).Items.Cast<object>());
            form.Close();

            // An empty path gives an empty default, and the form falls back to a built-in stone
            // list that includes "70%".
            Assert.Equal("", TrenchForm.gepPodsypGruntDefault(""));
            form = Open(5, 0, "");
            Assert.Contains("70%", ((DataGridViewComboBoxColumn)Get<DataGridView>(form, "dataGridViewStone").Columns["StoneDensityCol"]).Items.Cast<object>());
            form.Close();
        }
    }
}
