/*
 * Edits one parameter's values. prop_table holds one row per value, with D and Z pattern flags,
 * pattern names, scales and a per-row inclusion DataTable; count_table shows that inclusion table
 * when count_check is ticked. type_cb swaps between a free-form list mode and a fixed two-row
 * check mode, parking the hidden rows in buf_list or buf_check. Selection and edit handlers push
 * the chosen pattern name, pattern object and scale to the parent form, matched by exact type as
 * MainForm or EditTemplateForm, and refresh its preview when redrawHatch is set. BeforeSelChange
 * saves the row being left, then AfterSelChange loads the row being entered through
 * loadCountTable, so edits persist only because both fire in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace PelnoLin
{
    public partial class Param_panel : UserControl
    {
        /// <summary>
        /// Stores the list-mode rows while check mode is on screen.
        /// type_cb_SelectionChangeCommitted fills it when switching to index 1 and reads it back
        /// when switching away. It starts empty, so the first switch back to list mode yields no
        /// data rows unless check mode was entered first.
        /// </summary>
        public DataTable buf_list = new DataTable();
        /// <summary>
        /// Stores the check-mode rows while list mode is on screen. The constructor fills it with
        /// two rows, so the first switch to check mode always has rows to show.
        /// </summary>
        public DataTable buf_check = new DataTable();

        /// <summary>
        /// Builds both buffer schemas before the controls exist. The column names match
        /// prop_table's column names, so the mode switch can copy rows cell by cell by name. Each
        /// inclusion_table cell gets its own DataTable from createEmptyInclusionTable.
        /// </summary>
        public Param_panel()
        {
            buf_list.Columns.Add("val", typeof(string));
            buf_list.Columns.Add("code", typeof(string));
            buf_list.Columns.Add("D_hat", typeof(bool));
            buf_list.Columns.Add("Z_hat", typeof(bool));
            buf_list.Columns.Add("D_hat_name", typeof(string));
            buf_list.Columns.Add("Z_hat_name", typeof(string));
            buf_list.Columns.Add("D_scale", typeof(double));
            buf_list.Columns.Add("Z_scale", typeof(double));
            buf_list.Columns.Add("inclusion_table", typeof(DataTable));

            buf_check.Columns.Add("val", typeof(string));
            buf_check.Columns.Add("code", typeof(string));
            buf_check.Columns.Add("D_hat", typeof(bool));
            buf_check.Columns.Add("Z_hat", typeof(bool));
            buf_check.Columns.Add("D_hat_name", typeof(string));
            buf_check.Columns.Add("Z_hat_name", typeof(string));
            buf_check.Columns.Add("D_scale", typeof(double));
            buf_check.Columns.Add("Z_scale", typeof(double));
            buf_check.Columns.Add("inclusion_table", typeof(DataTable));

            // The two fixed check-mode rows, with codes "0" and "1". Each starts with both pattern
            // flags off, empty pattern names, both scales at 20 and a separate empty inclusion
            // table.
            DataRow row = buf_check.NewRow();
            row["val"] = "отключено";
            row["code"] = "0";
            row["D_hat"] = false;
            row["Z_hat"] = false;
            row["D_hat_name"] = "";
            row["Z_hat_name"] = "";
            row["D_scale"] = 20;
            row["Z_scale"] = 20;
            row["inclusion_table"] = createEmptyInclusionTable();
            buf_check.Rows.Add(row);
            row = buf_check.NewRow();
            row["val"] = "включено";
            row["code"] = "1";
            row["D_hat"] = false;
            row["Z_hat"] = false;
            row["D_hat_name"] = "";
            row["Z_hat_name"] = "";
            row["D_scale"] = 20;
            row["Z_scale"] = 20;
            row["inclusion_table"] = createEmptyInclusionTable();
            buf_check.Rows.Add(row);

            // The grids, the combo and the event wiring exist only after this call. Nothing above
            // it touches a control.
            InitializeComponent();
        }

        /// <summary>
        /// After the redraw nudge, an unticked count_check gets the same column state that
        /// count_check_CheckedChanged sets for the unticked case. CheckedChanged fires only when
        /// the value changes, so this call covers the starting state.
        /// </summary>
        private void Param_panel_Load(object sender, EventArgs e)
        {
            // Hack to force redraw.
            prop_table.Rows[0].Height += 1;
            prop_table.Rows[0].Height -= 1;
            count_table.Rows[0].Height += 1;
            count_table.Rows[0].Height -= 1;
            if (count_check.Checked == false) {
                count_table.Visible = false;
                this.prop_table.Cols["D_hat"].AllowEditing = true;
                this.prop_table.Cols["Z_hat"].AllowEditing = true;
                this.prop_table.Cols["D_scale"].AllowEditing = true;
                this.prop_table.Cols["Z_scale"].AllowEditing = true;
                this.prop_table.Cols["D_hat"].Style.BackColor = SystemColors.Window;
                this.prop_table.Cols["Z_hat"].Style.BackColor = SystemColors.Window;
                this.prop_table.Cols["D_scale"].Style.BackColor = SystemColors.Window;
                this.prop_table.Cols["Z_scale"].Style.BackColor = SystemColors.Window;
            }

        }

        /// <summary>
        /// Removes the current data row from the context menu. Row 0 is the header and is never
        /// removed. In check mode type_cb_SelectionChangeCommitted turns AllowDelete off, so the
        /// two fixed rows can't be deleted from here.
        /// </summary>
        private void удалитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (prop_table.AllowDelete && prop_table.Row > 0 && prop_table.Row < prop_table.Rows.Count) {
                prop_table.Rows.Remove(prop_table.Row);
            }
        }

        /// <summary>
        /// Loads the state of one prop_table cell into the parent form. For MainForm, it clears
        /// both patterns, refills count_table from the row's inclusion table when count mode is on,
        /// and sets the label from the column. It then reloads both patterns and scales from the
        /// row and refreshes the preview. For EditTemplateForm, only the label and count_table
        /// change. Columns 3–4 belong to D and 5–6 to Z, matching the flag and scale columns the
        /// edit handlers test.
        /// </summary>
        public void loadCountTable(int selectedRow, int selectedCol)
        {
            // The exact GetType comparison means a form derived from MainForm doesn't match this
            // branch.
            if ((this.ParentForm != null && this.ParentForm.GetType() == typeof(MainForm))) {
                MainForm MainHatchForm = (MainForm)(this.ParentForm);
                // Both patterns are cleared before the row check. The header row or an
                // out-of-range row therefore leaves the MainForm preview with no pattern, and only
                // a refresh follows.
                MainHatchForm.dopHatch = null;
                MainHatchForm.zamHatch = null;

                if (selectedRow > 0 && selectedRow < prop_table.Rows.Count) {
                    // Копирование таблицы включений в таблицу включений
                    if (count_check.Checked == true) {
                        Row row_param = this.prop_table.Rows[selectedRow];
                        DataTable buf = null;
                        if (row_param["inclusion_table"] != null) 
                            buf = (DataTable)(row_param["inclusion_table"]);
                        // Drops every row below the header before refilling. For example, with
                        // Count 4 it removes 3 rows starting at index 1.
                        this.count_table.Rows.RemoveRange(1, this.count_table.Rows.Count - 1);
                        if (buf != null) {
                            for (int i = 0; i < buf.Rows.Count; i++) {
                                DataRow thisRow = buf.Rows[i];
                                this.count_table.Rows.Add();
                                // AllowAddNew is on, so the row just added sits before the new-row template.
                                Row row = this.count_table.Rows[this.count_table.Rows.Count - 2];
                                // The inclusion table calls this column "value" while count_table
                                // calls it "val". The other four column names are the same on both
                                // sides.
                                row["val"] = thisRow["value"];
                                row["code"] = thisRow["code"];
                                row["hatch"] = thisRow["hatch"];
                                row["hatch_name"] = thisRow["hatch_name"];
                                row["scale"] = thisRow["scale"];
                            }
                        }
                    }
                    // The label follows the column. Selecting column 4 (D scale) shows D_hat_name,
                    // while column 1 or 2 leaves the label empty.
                    string hatch = "";
                    if (selectedCol == 3 || selectedCol == 4) {
                        if (prop_table.Rows[selectedRow]["D_hat_name"] != null) {
                            hatch = Convert.ToString(prop_table.Rows[selectedRow]["D_hat_name"]);
                        }
                    }
                    else if (selectedCol == 5 || selectedCol == 6) {
                        if (prop_table.Rows[selectedRow]["D_scale"] != null) {
                            hatch = Convert.ToString(prop_table.Rows[selectedRow]["Z_hat_name"]);
                        }
                    }
                    // In count mode the label shows the selected inclusion's hatch name instead.
                    if (count_check.Checked == true && this.count_table.Row > 0 && this.count_table.Row < this.count_table.Rows.Count) {
                        hatch = Convert.ToString(count_table.Rows[count_table.Row]["hatch_name"]);
                    }
                    MainHatchForm.hatch_label.Text = hatch;

                    // Whatever the column, both patterns are looked up by name in hatchList and
                    // both scales are reloaded. A scale that fails to convert is swallowed, and
                    // the form keeps its previous scale.
                    double scale = 0;
                    if (this.prop_table.Rows[selectedRow]["D_hat_name"] != null) {
                        hatch = Convert.ToString(prop_table.Rows[selectedRow]["D_hat_name"]);
                        MainHatchForm.dopHatch = MainHatchForm.hatchList.findHatch(hatch);
                    }
                    if (this.prop_table.Rows[selectedRow]["D_scale"] != null) {
                        try {
                            scale = Convert.ToDouble(prop_table.Rows[selectedRow]["D_scale"]);
                            MainHatchForm.dopHatchScale = scale;
                        }
                        catch {
                        }
                    }
                    // Reset before the Z half, in the same pattern as the D half above.
                    scale = 0;
                    if (this.prop_table.Rows[selectedRow]["Z_hat_name"] != null) {
                        hatch = Convert.ToString(prop_table.Rows[selectedRow]["Z_hat_name"]);
                        MainHatchForm.zamHatch = MainHatchForm.hatchList.findHatch(hatch);
                    }
                    if (this.prop_table.Rows[selectedRow]["Z_scale"] != null) {
                        try {
                            scale = Convert.ToDouble(prop_table.Rows[selectedRow]["Z_scale"]);
                            MainHatchForm.zamHatchScale = scale;
                        }
                        catch {
                        }
                    }
                }
                // The preview repaints only when the form asks for it. Otherwise the new pattern
                // and scale take effect on its next paint.
                if (MainHatchForm.redrawHatch) {
                    MainHatchForm.hatch_panel.Refresh();
                }
            }

            // Here no pattern objects or scales are passed on, only the label text and the
            // count_table contents. A row outside 1..Count-1 changes nothing.
            if ((this.ParentForm != null && this.ParentForm.GetType() == typeof(EditTemplateForm))) {
                EditTemplateForm EditTemplateHatchForm = (EditTemplateForm)(this.ParentForm);
                if (selectedRow > 0 && selectedRow < prop_table.Rows.Count) {
                    string hatch = "";
                    if (selectedCol == 3 || selectedCol == 4) {
                        if (prop_table.Rows[selectedRow]["D_hat_name"] != null) {
                            hatch = Convert.ToString(prop_table.Rows[selectedRow]["D_hat_name"]);
                        }
                    }
                    else if (selectedCol == 5 || selectedCol == 6) {
                        if (prop_table.Rows[selectedRow]["D_scale"] != null) {
                            hatch = Convert.ToString(prop_table.Rows[selectedRow]["Z_hat_name"]);
                        }
                    }

                    // The same refill as in the MainForm branch. This branch takes the added row
                    // at Count - 1.
                    if (count_check.Checked == true) {
                        Row row_param = this.prop_table.Rows[selectedRow];
                        DataTable buf = null;
                        if (row_param["inclusion_table"] != null)
                            buf = (DataTable)(row_param["inclusion_table"]);
                        this.count_table.Rows.RemoveRange(1, this.count_table.Rows.Count - 1);
                        if (buf != null) {
                            for (int i = 0; i < buf.Rows.Count; i++) {
                                DataRow thisRow = buf.Rows[i];
                                this.count_table.Rows.Add();
                                Row row = this.count_table.Rows[this.count_table.Rows.Count - 1];
                                row["val"] = thisRow["value"];
                                row["code"] = thisRow["code"];
                                row["hatch"] = thisRow["hatch"];
                                row["hatch_name"] = thisRow["hatch_name"];
                                row["scale"] = thisRow["scale"];
                            }
                            // After a refill that left at least one data row, the first inclusion
                            // row becomes current and its pattern name replaces the column-based
                            // label.
                            if (this.count_table.Rows.Count > 1) {
                                this.count_table.Row = 1;
                                hatch = Convert.ToString(count_table.Rows[count_table.Row]["hatch_name"]);
                            }
                        }
                    }
                    EditTemplateHatchForm.hatch_label.Text = hatch;
                }
            }
        }

        /// <summary>
        /// Passes the top-left cell of the new range. With SelectionMode Cell, that is the selected
        /// cell, so the row and column reach loadCountTable.
        /// </summary>
        private void prop_table_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            loadCountTable(e.NewRange.TopRow, e.NewRange.LeftCol);
        }

        /// <summary>
        /// Saves what the MainForm label shows into the row being left, before AfterSelChange loads
        /// the next row. In plain mode the label goes to D_hat_name for columns 3–4 or to
        /// Z_hat_name for 5–6. In count mode it goes to the current inclusion row's hatch_name, and
        /// then all of count_table is written back into the old row's inclusion table. Under
        /// EditTemplateForm nothing is saved here.
        /// </summary>
        private void prop_table_BeforeSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            if ((this.ParentForm != null && this.ParentForm.GetType() == typeof(MainForm))) {
                MainForm MainHatchForm = (MainForm)(this.ParentForm);
                if (e.OldRange.TopRow > 0 && e.OldRange.TopRow < prop_table.Rows.Count) {
                    if (count_check.Checked == false) {
                        if (e.OldRange.LeftCol == 3 || e.OldRange.LeftCol == 4) {
                            this.prop_table.Rows[e.OldRange.TopRow]["D_hat_name"] = MainHatchForm.hatch_label.Text;
                        }
                        else if (e.OldRange.LeftCol == 5 || e.OldRange.LeftCol == 6) {
                            this.prop_table.Rows[e.OldRange.TopRow]["Z_hat_name"] = MainHatchForm.hatch_label.Text;
                        }
                    }
                    else {
                        if (this.count_table.Row > 0 && this.count_table.Row < this.count_table.Rows.Count) {
                            this.count_table.Rows[this.count_table.Row]["hatch_name"] = MainHatchForm.hatch_label.Text;
                        }
                        Row row = this.prop_table.Rows[e.OldRange.TopRow];
                        // The new-row template carries no inclusion table worth saving, so it is
                        // skipped.
                        if (!row.IsNew) {
                            // Копирование таблицы включений в таблицу включений
                            DataTable buf = null;
                            if (row["inclusion_table"] != null) 
                                buf = (DataTable)(row["inclusion_table"]);
                            if (buf != null) {
                                // buf is the DataTable object held in the grid cell, a reference
                                // type, so clearing and rebuilding it updates the row without
                                // assigning it back. The mode buffers point to the same object
                                // after a switch.
                                buf.Rows.Clear();
                                // Starts at 1 to skip the header. The template row is filtered out
                                // by IsNew below.
                                for (int i = 1; i < this.count_table.Rows.Count; i++) {
                                    Row rw = this.count_table.Rows[i];
                                    if (!rw.IsNew) {
                                        DataRow thisrow = buf.NewRow();
                                        // Empty grid cells get defaults: an empty string for text,
                                        // false for the flag and a scale of 20. A half-filled
                                        // inclusion row still saves, for example value "A" with a
                                        // null scale becomes ("A", "", false, "", 20).
                                        if (rw["val"] == null)
                                            thisrow["value"] = "";
                                        else
                                            thisrow["value"] = rw["val"];

                                        if (rw["code"] == null)
                                            thisrow["code"] = "";
                                        else
                                            thisrow["code"] = rw["code"];

                                        if (rw["hatch"] == null)
                                            thisrow["hatch"] = false;
                                        else
                                            thisrow["hatch"] = rw["hatch"];

                                        if (rw["hatch_name"] == null)
                                            thisrow["hatch_name"] = "";
                                        else
                                            thisrow["hatch_name"] = rw["hatch_name"];

                                        if (rw["scale"] == null)
                                            thisrow["scale"] = 20;
                                        else
                                            thisrow["scale"] = rw["scale"];

                                        buf.Rows.Add(thisrow);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles a change to a pattern flag. Ticking column 3 (D_hat) or 5 (Z_hat) opens
        /// HatchForm modally with the form's pattern list. OK stores the chosen name in the row and
        /// the label, and looks up the matching form pattern. Cancel sets the flag back to false.
        /// Unticking clears the name and the label. The form pattern was nulled on entry, so it
        /// stays null in both of those cases. Other columns do nothing here.
        /// </summary>
        private void prop_table_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if ((this.ParentForm != null && this.ParentForm.GetType() == typeof(MainForm))) {
                MainForm MainHatchForm = (MainForm)(this.ParentForm);

                string hatch = "";
                if (e.Row > 0 && e.Row < prop_table.Rows.Count) {
                    if (e.Col == 3) {
                        MainHatchForm.dopHatch = null;
                        bool check = Convert.ToBoolean(prop_table.Rows[e.Row][e.Col]);
                        if (check) {
                            HatchForm hatchForm = new HatchForm();
                            hatchForm.loadHatchList(MainHatchForm.hatchList);
                            DialogResult result = hatchForm.ShowDialog();
                            if (result == DialogResult.OK) {
                                hatch = hatchForm.hatchName;
                                prop_table.Rows[e.Row]["D_hat_name"] = hatch;
                                MainHatchForm.hatch_label.Text = hatch;
                                MainHatchForm.dopHatch = MainHatchForm.hatchList.findHatch(hatch);
                            }
                            else {
                                // After a cancel the flag goes back off, so the row never shows a
                                // ticked flag with no pattern name.
                                prop_table.Rows[e.Row]["D_hat"] = false;                              
                            }
                        }
                        else {
                            prop_table.Rows[e.Row]["D_hat_name"] = "";
                            MainHatchForm.hatch_label.Text = "";
                        }
                        if (MainHatchForm.redrawHatch) {
                            MainHatchForm.hatch_panel.Refresh();
                        }
                    }
                    if (e.Col == 5) {
                        MainHatchForm.zamHatch = null;
                        bool check = Convert.ToBoolean(prop_table.Rows[e.Row][e.Col]);
                        if (check) {
                            HatchForm hatchForm = new HatchForm();
                            hatchForm.loadHatchList(MainHatchForm.hatchList);
                            DialogResult result = hatchForm.ShowDialog();
                            if (result == DialogResult.OK) {
                                hatch = hatchForm.hatchName;
                                prop_table.Rows[e.Row]["Z_hat_name"] = hatch;
                                MainHatchForm.hatch_label.Text = hatch;
                                MainHatchForm.zamHatch = MainHatchForm.hatchList.findHatch(hatch);
                            }
                            else {
                                prop_table.Rows[e.Row]["Z_hat"] = false;
                            }
                        }
                        else {
                            prop_table.Rows[e.Row]["Z_hat_name"] = "";
                            MainHatchForm.hatch_label.Text = "";
                        }
                        if (MainHatchForm.redrawHatch) {
                            MainHatchForm.hatch_panel.Refresh();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks a typed scale before the grid accepts it, for column 4 (D_scale) and column 6
        /// (Z_scale). Text that isn't a positive number sets e.Cancel. For example, "abc" throws
        /// and is cancelled, "0" or "-3" is cancelled, and "12.5" under the current culture passes.
        /// A valid value goes straight to the form's scale, so the preview can repaint before the
        /// edit is committed.
        /// </summary>
        private void prop_table_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
        {
            // Ignores the header and any row outside the grid.
            if (e.Row < 1 || e.Row >= prop_table.Rows.Count) return;

            if ((this.ParentForm != null && this.ParentForm.GetType() == typeof(MainForm))) {
                MainForm MainHatchForm = (MainForm)(this.ParentForm);

                double scale = 20;
                if (e.Col == 4) {
                    try {
                        scale = Convert.ToDouble(this.prop_table.Editor.Text);
                        if (scale > 0) {
                            MainHatchForm.dopHatchScale = scale;
                        }
                        else {
                            e.Cancel = true;
                        }
                    }
                    catch {
                        e.Cancel = true;
                    }
                    if (MainHatchForm.redrawHatch) {
                        MainHatchForm.hatch_panel.Refresh();
                    }
                }
                if (e.Col == 6) {
                    try {
                        scale = Convert.ToDouble(this.prop_table.Editor.Text);
                        if (scale > 0) {
                            MainHatchForm.zamHatchScale = scale;
                        }
                        else {
                            e.Cancel = true;
                        }
                    }
                    catch {
                        e.Cancel = true;
                    }
                    if (MainHatchForm.redrawHatch) {
                        MainHatchForm.hatch_panel.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Switches between list mode (index 0) and check mode (index 1), in the item order set in
        /// the designer. Add, delete and val editing are turned off before the rebuild, so each
        /// Rows.Add below appends at the end and Count - 1 is the row just added.
        /// </summary>
        private void type_cb_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.prop_table.AllowAddNew = false;
            this.prop_table.AllowDelete = false;
            this.prop_table.Cols["val"].AllowEditing = false;
            // To check mode: the current rows go to buf_list and the grid is rebuilt from
            // buf_check.
            if (type_cb.SelectedIndex == 1) {                
                buf_list.Rows.Clear();

                // Starts at 1 to skip the header.
                for (int i = 1; i < this.prop_table.Rows.Count; i++) {
                    Row rw = this.prop_table.Rows[i];
                    DataRow thisrow = buf_list.NewRow();
                    thisrow["val"] = rw["val"];
                    thisrow["code"] = rw["code"];
                    // Guarded cells that are null in the grid are left unset in the buffer row.
                    // val, code and the names are copied as they are.
                    if (rw["D_hat"] != null)
                        thisrow["D_hat"] = rw["D_hat"];
                    if (rw["Z_hat"] != null)
                        thisrow["Z_hat"] = rw["Z_hat"];
                    thisrow["D_hat_name"] = rw["D_hat_name"];
                    thisrow["Z_hat_name"] = rw["Z_hat_name"];
                    if (rw["D_scale"] != null)
                        thisrow["D_scale"] = rw["D_scale"];
                    if (rw["Z_scale"] != null)
                        thisrow["Z_scale"] = rw["Z_scale"];
                    // The inclusion DataTable is carried by reference, so the inclusions edited in
                    // this mode come back unchanged on the return switch.
                    if (rw["inclusion_table"] != null)
                        thisrow["inclusion_table"] = rw["inclusion_table"];
                    buf_list.Rows.Add(thisrow);
                }

                // Removes every data row, then appends one grid row per stored buffer row, copying
                // all nine cells.
                this.prop_table.Rows.RemoveRange(1, this.prop_table.Rows.Count - 1);
                for (int i = 0; i < buf_check.Rows.Count; i++) {
                    DataRow rw = buf_check.Rows[i];
                    this.prop_table.Rows.Add();
                    this.prop_table.Rows[this.prop_table.Rows.Count - 1]["val"] = rw["val"];
                    this.prop_table.Rows[this.prop_table.Rows.Count - 1]["code"] = rw["code"];
                    this.prop_table.Rows[this.prop_table.Rows.Count - 1]["D_hat"] = rw["D_hat"];
                    this.prop_table.Rows[this.prop_table.Rows.Count - 1]["Z_hat"] = rw["Z_hat"];
                    this.prop_table.Rows[this.prop_table.Rows.Count - 1]["D_hat_name"] = rw["D_hat_name"];
                    this.prop_table.Rows[this.prop_table.Rows.Count - 1]["Z_hat_name"] = rw["Z_hat_name"];
                    this.prop_table.Rows[this.prop_table.Rows.Count - 1]["D_scale"] = rw["D_scale"];
                    this.prop_table.Rows[this.prop_table.Rows.Count - 1]["Z_scale"] = rw["Z_scale"];
                    this.prop_table.Rows[this.prop_table.Rows.Count - 1]["inclusion_table"] = rw["inclusion_table"];                    
                }

                // Reloads count_table, the label and the preview for whatever cell is current
                // after the rebuild.
                loadCountTable(prop_table.Row, prop_table.Col);

                // Check mode stays locked after the reload: no adding, deleting or renaming of its
                // values, only editing of the other columns.
                this.prop_table.AllowAddNew = false;
                this.prop_table.AllowDelete = false;
                this.prop_table.Cols["val"].AllowEditing = false;
            }
            else {
                // Any index other than 1 counts as list mode. The current rows go to buf_check,
                // and the grid is rebuilt from buf_list in the same way.
                buf_check.Rows.Clear();

                for (int i = 1; i < this.prop_table.Rows.Count; i++) {
                    Row rw = this.prop_table.Rows[i];
                    DataRow thisrow = buf_check.NewRow();
                    thisrow["val"] = rw["val"];
                    thisrow["code"] = rw["code"];
                    if (rw["D_hat"] != null)
                        thisrow["D_hat"] = rw["D_hat"];
                    if (rw["Z_hat"] != null)
                        thisrow["Z_hat"] = rw["Z_hat"];
                    thisrow["D_hat_name"] = rw["D_hat_name"];
                    thisrow["Z_hat_name"] = rw["Z_hat_name"];
                    if (rw["D_scale"] != null)
                        thisrow["D_scale"] = rw["D_scale"];
                    if (rw["Z_scale"] != null)
                        thisrow["Z_scale"] = rw["Z_scale"];
                    if (rw["inclusion_table"] != null)
                        thisrow["inclusion_table"] = rw["inclusion_table"];
                    buf_check.Rows.Add(thisrow);
                }

                this.prop_table.Rows.RemoveRange(1, this.prop_table.Rows.Count - 1);
                for (int i = 0; i < buf_list.Rows.Count; i++) {
                    DataRow rw = buf_list.Rows[i];
                    this.prop_table.Rows.Add();
                    this.prop_table.Rows[this.prop_table.Rows.Count - 1]["val"] = rw["val"];
                    this.prop_table.Rows[this.prop_table.Rows.Count - 1]["code"] = rw["code"];
                    this.prop_table.Rows[this.prop_table.Rows.Count - 1]["D_hat"] = rw["D_hat"];
                    this.prop_table.Rows[this.prop_table.Rows.Count - 1]["Z_hat"] = rw["Z_hat"];
                    this.prop_table.Rows[this.prop_table.Rows.Count - 1]["D_hat_name"] = rw["D_hat_name"];
                    this.prop_table.Rows[this.prop_table.Rows.Count - 1]["Z_hat_name"] = rw["Z_hat_name"];
                    this.prop_table.Rows[this.prop_table.Rows.Count - 1]["D_scale"] = rw["D_scale"];
                    this.prop_table.Rows[this.prop_table.Rows.Count - 1]["Z_scale"] = rw["Z_scale"];
                    this.prop_table.Rows[this.prop_table.Rows.Count - 1]["inclusion_table"] = rw["inclusion_table"];                    
                }

                // As above, the reload runs while adding is still off, so no template row is
                // present during it.
                loadCountTable(prop_table.Row, prop_table.Col);

                // List mode allows adding, deleting and renaming values again. This is turned back
                // on only after the rows are in place.
                this.prop_table.AllowAddNew = true;
                this.prop_table.AllowDelete = true;
                this.prop_table.Cols["val"].AllowEditing = true;
            }
        }

        /// <summary>
        /// Count mode shows count_table and locks the four pattern columns of prop_table, greyed
        /// with the Control colour. With count mode on, the preview takes its pattern and scale
        /// from the selected inclusion row in count_table_AfterSelChange. Unticking reverses this
        /// state, the same state Param_panel_Load sets when the box starts unticked.
        /// </summary>
        private void count_check_CheckedChanged(object sender, EventArgs e)
        {
            if (count_check.Checked == true) {
                count_table.Visible = true;
                this.prop_table.Cols["D_hat"].AllowEditing = false;
                this.prop_table.Cols["Z_hat"].AllowEditing = false;
                this.prop_table.Cols["D_scale"].AllowEditing = false;
                this.prop_table.Cols["Z_scale"].AllowEditing = false;
                this.prop_table.Cols["D_hat"].Style.BackColor = SystemColors.Control;
                this.prop_table.Cols["Z_hat"].Style.BackColor = SystemColors.Control;
                this.prop_table.Cols["D_scale"].Style.BackColor = SystemColors.Control;
                this.prop_table.Cols["Z_scale"].Style.BackColor = SystemColors.Control;
            }
            else {
                count_table.Visible = false;
                this.prop_table.Cols["D_hat"].AllowEditing = true;
                this.prop_table.Cols["Z_hat"].AllowEditing = true;
                this.prop_table.Cols["D_scale"].AllowEditing = true;
                this.prop_table.Cols["Z_scale"].AllowEditing = true;
                this.prop_table.Cols["D_hat"].Style.BackColor = SystemColors.Window;
                this.prop_table.Cols["Z_hat"].Style.BackColor = SystemColors.Window;
                this.prop_table.Cols["D_scale"].Style.BackColor = SystemColors.Window;
                this.prop_table.Cols["Z_scale"].Style.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Schema of every inclusion table. loadCountTable reads these names and
        /// prop_table_BeforeSelChange writes them. Each call returns a new table, so no two rows
        /// share one unless it is copied by reference.
        /// </summary>
        private DataTable createEmptyInclusionTable()
        {
            DataTable buf = new DataTable();
            buf.Columns.Add("value", typeof(string));
            buf.Columns.Add("code", typeof(string));
            buf.Columns.Add("hatch", typeof(bool));
            buf.Columns.Add("hatch_name", typeof(string));
            buf.Columns.Add("scale", typeof(double));
            return buf;
        }

        /// <summary>
        /// In count mode, a selected inclusion row gives the MainForm its only pattern: hatch_name
        /// is looked up into dopHatch and scale goes to dopHatchScale, while zamHatch stays null.
        /// Outside count mode or on the header row the patterns are left alone, but the preview
        /// still refreshes. EditTemplateForm gets only the label.
        /// </summary>
        private void count_table_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            if ((this.ParentForm != null && this.ParentForm.GetType() == typeof(MainForm))) {
                MainForm MainHatchForm = (MainForm)(this.ParentForm);
                if (e.NewRange.TopRow > 0 && e.NewRange.TopRow < count_table.Rows.Count && count_check.Checked) {
                    MainHatchForm.dopHatch = null;
                    MainHatchForm.zamHatch = null;
                    string hatch = "";
                    double scale = 0;
                    if (this.count_table.Rows[e.NewRange.TopRow]["hatch_name"] != null) {
                        hatch = Convert.ToString(this.count_table.Rows[e.NewRange.TopRow]["hatch_name"]);
                        MainHatchForm.dopHatch = MainHatchForm.hatchList.findHatch(hatch);
                        MainHatchForm.hatch_label.Text = hatch;
                    }
                    // A scale that fails to convert is swallowed, and the form keeps its previous
                    // scale.
                    if (this.count_table.Rows[e.NewRange.TopRow]["scale"] != null) {
                        try {
                            scale = Convert.ToDouble(this.count_table.Rows[e.NewRange.TopRow]["scale"]);
                            MainHatchForm.dopHatchScale = scale;
                        }
                        catch {
                        }
                    }
                }
                if (MainHatchForm.redrawHatch) {
                    MainHatchForm.hatch_panel.Refresh();
                }
            }
            if ((this.ParentForm != null && this.ParentForm.GetType() == typeof(EditTemplateForm))) {
                EditTemplateForm EdtTemplateForm = (EditTemplateForm)(this.ParentForm);
                if (e.NewRange.TopRow > 0 && e.NewRange.TopRow < count_table.Rows.Count && count_check.Checked) {
                    string hatch = "";
                    if (this.count_table.Rows[e.NewRange.TopRow]["hatch_name"] != null) {
                        hatch = Convert.ToString(this.count_table.Rows[e.NewRange.TopRow]["hatch_name"]);
                    }
                    EdtTemplateForm.hatch_label.Text = hatch;
                }
            }
        }

        /// <summary>
        /// The inclusion version of the flag dialog. Column 3 is the hatch flag of the inclusion
        /// row, and only dopHatch is affected. OK sets hatch_name, the label and dopHatch, Cancel
        /// unticks the flag, and unticking clears the name and the label.
        /// </summary>
        private void count_table_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if ((this.ParentForm != null && this.ParentForm.GetType() == typeof(MainForm))) {
                MainForm MainHatchForm = (MainForm)(this.ParentForm);

                string hatch = "";
                if (e.Row > 0 && e.Row < count_table.Rows.Count) {
                    if (e.Col == 3) {
                        MainHatchForm.dopHatch = null;
                        bool check = Convert.ToBoolean(count_table.Rows[e.Row][e.Col]);
                        if (check) {
                            HatchForm hatchForm = new HatchForm();
                            hatchForm.loadHatchList(MainHatchForm.hatchList);
                            DialogResult result = hatchForm.ShowDialog();
                            if (result == DialogResult.OK) {
                                hatch = hatchForm.hatchName;
                                count_table.Rows[e.Row]["hatch_name"] = hatch;
                                MainHatchForm.hatch_label.Text = hatch;
                                MainHatchForm.dopHatch = MainHatchForm.hatchList.findHatch(hatch);
                            }
                            else {
                                count_table.Rows[e.Row]["hatch"] = false;
                            }
                        }
                        else {
                            count_table.Rows[e.Row]["hatch_name"] = "";
                            MainHatchForm.hatch_label.Text = "";
                        }
                        if (MainHatchForm.redrawHatch) {
                            MainHatchForm.hatch_panel.Refresh();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks the inclusion scale in column 4 the same way as prop_table_ValidateEdit.
        /// Non-numeric or non-positive text cancels the edit, and a valid value goes to
        /// dopHatchScale.
        /// </summary>
        private void count_table_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
        {
            if (e.Row < 1 || e.Row >= count_table.Rows.Count) return;

            if ((this.ParentForm != null && this.ParentForm.GetType() == typeof(MainForm))) {
                MainForm MainHatchForm = (MainForm)(this.ParentForm);

                double scale = 20;
                if (e.Col == 4) {
                    try {
                        scale = Convert.ToDouble(this.count_table.Editor.Text);
                        if (scale > 0) {
                            MainHatchForm.dopHatchScale = scale;
                        }
                        else {
                            e.Cancel = true;
                        }
                    }
                    catch {
                        e.Cancel = true;
                    }
                    if (MainHatchForm.redrawHatch) {
                        MainHatchForm.hatch_panel.Refresh();
                    }
                }
            }
        }

        private void type_cb_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// With AllowAddNew, the last row is the new-row placeholder, so the row just added sits at
        /// Count - 2. The check keeps that index off the header row. New values start with a scale
        /// of 20 for both patterns and an empty inclusion table.
        /// </summary>
        private void prop_table_AfterAddRow(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if (this.prop_table.Rows.Count - 2 > 0) {
                Row row = this.prop_table.Rows[this.prop_table.Rows.Count - 2];
                if (row != null) {
                    row["D_scale"] = 20;
                    row["Z_scale"] = 20;
                    // A new table per row, so inclusions typed for one value never appear under
                    // another.
                    row["inclusion_table"] = createEmptyInclusionTable();
                }
            }
        }

        /// <summary>
        /// Same Count - 2 rule as prop_table_AfterAddRow. Only scale is set, to 20. The other cells
        /// stay null until prop_table_BeforeSelChange defaults them on save.
        /// </summary>
        private void count_table_AfterAddRow(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if (this.count_table.Rows.Count - 2 > 0) {
                Row row = this.count_table.Rows[this.count_table.Rows.Count - 2];
                if (row != null) {
                    row["scale"] = 20;
                }
            }
        }
    }
}
