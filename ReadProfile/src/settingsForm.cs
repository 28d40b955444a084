/*
 * Builds a two-page settings dialog row by row in code and moves values between its controls and
 * m_parentForm.settings. The constructor calls one helper per setting. Each helper adds a caption
 * label and an input control at the current rowY, then registers a loader and a saver that capture
 * that control together with the getter and setter lambdas. Every loader runs when the form's Load
 * event fires. OK runs the savers in row order and closes with DialogResult.OK only if all of them
 * succeed. The settings object is reached through m_parentForm only when loaders and savers run,
 * so the caller must assign m_parentForm before the form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ReadProfile
{
    /// <summary>
    /// Edits m_parentForm.settings: the reading settings on one page, the editor's look on the other. The fields are
    /// written back only on OK; saving them is the caller's part.
    /// </summary>
    public class settingsForm : Form
    {
        /// <summary>
        /// Read only inside the loader and saver lambdas, never by the constructor itself, so it
        /// may be assigned after construction but must be set before Load.
        /// </summary>
        public EditProfForm m_parentForm;

        private IContainer components;

        private TabControl tabControl;

        private TabPage readPage;

        private TabPage viewPage;

        private Button OKbtn;

        private Button CancelBtn;

        /// <summary>
        /// Shared by every colour row; each button's click seeds it with that button's current
        /// colour before showing it.
        /// </summary>
        private ColorDialog colorDialog;

        /// <summary>
        /// One pair per row: the loader fills the row's control from the settings, the saver writes it back and
        /// returns false when the text is not a number.
        /// </summary>
        private List<Action> loaders = new List<Action>();

        /// <summary>
        /// Saver i belongs to the same row as loader i; OKbtn_Click stops at the first saver that
        /// returns false.
        /// </summary>
        private List<Func<bool>> savers = new List<Func<bool>>();

        /// <summary>
        /// Top of the next row on the page being filled; add advances it by 24 after each control,
        /// and the constructor resets it to 8 before each page.
        /// </summary>
        private int rowY;

        public settingsForm()
        {
            this.InitializeComponent();
            // A local function rather than a stored reference, so each lambda reads
            // m_parentForm.settings at the moment it runs; nothing in the constructor calls it.
            Settings_ep s() => this.m_parentForm.settings;
            // Each item's position is the integer stored in the settings, because choice saves the
            // selected index; reordering these items changes the meaning of saved values.
            string[] selMethods = { "по слою", "по строке заголовка" };
            string[] orients = { "горизонтальный", "вертикальный" };

            this.rowY = 8;
            this.text(this.readPage, "Слой профиля", () => s().profLayer, v => s().profLayer = v);
            this.text(this.readPage, "Слой отметок", () => s().otmLayer, v => s().otmLayer = v);
            this.text(this.readPage, "Слой расстояний", () => s().distLayer, v => s().distLayer = v);
            this.text(this.readPage, "Слой пикетов", () => s().pkLayer, v => s().pkLayer = v);
            this.text(this.readPage, "Заголовок отметок", () => s().otmZag, v => s().otmZag = v);
            this.text(this.readPage, "Заголовок расстояний", () => s().distZag, v => s().distZag = v);
            this.text(this.readPage, "Заголовок пикетов", () => s().pkZag, v => s().pkZag = v);
            this.choice(this.readPage, "Выбор отметок", selMethods, () => s().otmSelMethod, v => s().otmSelMethod = v);
            this.choice(this.readPage, "Выбор расстояний", selMethods, () => s().distSelMethod, v => s().distSelMethod = v);
            this.choice(this.readPage, "Выбор пикетов", selMethods, () => s().pkSelMethod, v => s().pkSelMethod = v);
            this.number(this.readPage, "Ширина заголовков подвала", () => s().podvalOtstup, v => s().podvalOtstup = v);
            this.choice(this.readPage, "Расстояния в подвале", new[] { "между засечками", "нарастающим итогом" }, () => s().distType, v => s().distType = v);
            this.choice(this.readPage, "Текст расстояний", orients, () => s().distTextOrient, v => s().distTextOrient = v);
            this.choice(this.readPage, "Текст пикетов", orients, () => s().pkTextOrient, v => s().pkTextOrient = v);
            this.choice(this.readPage, "Текст пикета", new[] { "как написан", "номер пикета" }, () => s().pkFindMethod, v => s().pkFindMethod = v);
            this.choice(this.readPage, "Длина пикета", new[] { "100 м", "по расстояниям" }, () => s().pkLenType, v => s().pkLenType = v);
            this.check(this.readPage, "Пикеты по линиям пикетов", () => s().PkLinesRegard, v => s().PkLinesRegard = v);
            this.check(this.readPage, "Отметки по засечкам", () => s().otmLinesRegard, v => s().otmLinesRegard = v);
            this.check(this.readPage, "Допускать пропуск расстояний", () => s().isDistMissing, v => s().isDistMissing = v);
            this.check(this.readPage, "Пикеты подряд", () => s().isConsistentPk, v => s().isConsistentPk = v);
            this.check(this.readPage, "Длины рубленых пикетов", () => s().isRubPkLen, v => s().isRubPkLen = v);
            this.number(this.readPage, "Допуск Y строки пикетов", () => s().PkStringYtol, v => s().PkStringYtol = v);
            this.number(this.readPage, "Допуск X линий", () => s().otmPkLinesXtol, v => s().otmPkLinesXtol = v);

            // The second page starts again at the top; without this reset its rows would begin
            // below the last row of the first page.
            this.rowY = 8;
            this.check(this.viewPage, "Горизонтальная таблица", () => s().tableHorizontal, v => s().tableHorizontal = v);
            this.check(this.viewPage, "Горизонтальный текст", () => s().textHorizontal, v => s().textHorizontal = v);
            this.check(this.viewPage, "Обычный шрифт", () => s().fontNormal, v => s().fontNormal = v);
            this.integer(this.viewPage, "Знаков отметок профиля", () => s().otmProfPrec, v => s().otmProfPrec = v);
            this.integer(this.viewPage, "Знаков расстояний профиля", () => s().distProfPrec, v => s().distProfPrec = v);
            this.integer(this.viewPage, "Знаков отметок подвала", () => s().otmPodvPrec, v => s().otmPodvPrec = v);
            this.integer(this.viewPage, "Знаков расстояний подвала", () => s().distPodvPrec, v => s().distPodvPrec = v);
            this.number(this.viewPage, "Точность длины пикета", () => s().pkLengthPrec, v => s().pkLengthPrec = v);
            this.number(this.viewPage, "Допуск отметок", () => s().otmGap, v => s().otmGap = v);
            this.number(this.viewPage, "Допуск расстояний", () => s().distGap, v => s().distGap = v);
            // editorWidth and editorHeight are ints: the getter widens to double for display, and
            // the cast truncates on save, so 800.9 becomes 800.
            this.number(this.viewPage, "Ширина редактора", () => s().editorWidth, v => s().editorWidth = (int)v);
            this.number(this.viewPage, "Высота редактора", () => s().editorHeight, v => s().editorHeight = (int)v);
            this.colour(this.viewPage, "Фон редактора", () => s().editorBackColor, v => s().editorBackColor = v);
            this.colour(this.viewPage, "Текст редактора", () => s().editorForeColor, v => s().editorForeColor = v);
            this.colour(this.viewPage, "Фон рассогласования отметок", () => s().otmMissBackColor, v => s().otmMissBackColor = v);
            this.colour(this.viewPage, "Текст рассогласования отметок", () => s().otmMissForeColor, v => s().otmMissForeColor = v);
            this.colour(this.viewPage, "Фон рассогласования расстояний", () => s().distMissBackColor, v => s().distMissBackColor = v);
            this.colour(this.viewPage, "Текст рассогласования расстояний", () => s().distMissForeColor, v => s().distMissForeColor = v);
            this.colour(this.viewPage, "Фон группы", () => s().groupBackColor, v => s().groupBackColor = v);
            this.colour(this.viewPage, "Текст группы", () => s().groupForeColor, v => s().groupForeColor = v);
            this.colour(this.viewPage, "Текст неверных данных", () => s().wrongOPforeColor, v => s().wrongOPforeColor = v);
        }

        /// <summary>
        /// Runs the loaders in row order so every control shows the current settings before the
        /// user sees the form.
        /// </summary>
        private void settingsForm_Load(object sender, EventArgs e)
        {
            foreach (Action load in this.loaders)
            {
                load();
            }
        }

        private void OKbtn_Click(object sender, EventArgs e)
        {
            foreach (Func<bool> save in this.savers)
            {
                if (!save())
                {
                    // DialogResult stays unset, so the form remains open on the failing row.
                    return;
                }
            }
            // Reached only when every saver returned true.
            base.DialogResult = System.Windows.Forms.DialogResult.OK;
            base.Close();
        }

        /// <summary>
        /// Placed 3 pixels below rowY so its text lines up with the 20-pixel control beside it. It
        /// must be created before add, which moves rowY on.
        /// </summary>
        private Label label(TabPage page, string caption)
        {
            Label label = new Label();
            label.Location = new System.Drawing.Point(6, this.rowY + 3);
            label.AutoSize = true;
            label.Text = caption;
            page.Controls.Add(label);
            return label;
        }

        private void add(TabPage page, Control control)
        {
            // Every control sits in one column at x 210 with the same 140 by 20 size. The 24-pixel
            // step leaves 4 pixels between rows, giving rows at 8, 32, 56 and so on.
            control.Location = new System.Drawing.Point(210, this.rowY);
            control.Size = new System.Drawing.Size(140, 20);
            page.Controls.Add(control);
            this.rowY += 24;
        }

        private void text(TabPage page, string caption, Func<string> get, Action<string> set)
        {
            this.label(page, caption);
            TextBox box = new TextBox();
            this.add(page, box);
            this.loaders.Add(() => box.Text = get());
            // Text is copied as is, so this saver cannot fail.
            this.savers.Add(() => { set(box.Text); return true; });
        }

        private void number(TabPage page, string caption, Func<double> get, Action<double> set)
        {
            Label label = this.label(page, caption);
            TextBox box = new TextBox();
            this.add(page, box);
            // Formats with the current culture, so the text the loader writes is accepted again by
            // the saver below.
            this.loaders.Add(() => box.Text = get().ToString());
            this.savers.Add(() =>
            {
                // The users' decimal comma and a point are both taken.
                string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                double v;
                // Both separators are mapped to the culture's own before parsing: under a comma
                // culture "1.5" and "1,5" both become "1,5" and parse as 1.5; under a point
                // culture both become "1.5".
                if (!double.TryParse(box.Text.Trim().Replace(".", sep).Replace(",", sep), NumberStyles.Float, CultureInfo.CurrentCulture, out v))
                {
                    // Names the row by its caption, brings its page to the front and focuses the
                    // box so the user can correct it.
                    MessageBox.Show("Неверное число: " + label.Text, "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.tabControl.SelectedTab = page;
                    box.Focus();
                    return false;
                }
                set(v);
                return true;
            });
        }

        private void integer(TabPage page, string caption, Func<int> get, Action<int> set)
        {
            this.label(page, caption);
            NumericUpDown box = new NumericUpDown();
            box.Minimum = 0;
            box.Maximum = 6;
            this.add(page, box);
            // NumericUpDown throws when Value is set outside Minimum..Maximum, so the stored value
            // is clamped first. A stored 9 shows as 6 and -1 as 0, and saving then writes the
            // clamped value.
            this.loaders.Add(() => box.Value = Math.Max(0, Math.Min(6, get())));
            this.savers.Add(() => { set((int)box.Value); return true; });
        }

        private void choice(TabPage page, string caption, string[] items, Func<int> get, Action<int> set)
        {
            this.label(page, caption);
            ComboBox box = new ComboBox();
            box.DropDownStyle = ComboBoxStyle.DropDownList;
            box.Items.AddRange(items);
            this.add(page, box);
            // Clamped because an out-of-range SelectedIndex throws: with two items a stored 5
            // selects index 1, and a negative value selects index 0.
            this.loaders.Add(() => box.SelectedIndex = Math.Max(0, Math.Min(items.Length - 1, get())));
            // DropDownList lets the user pick only listed items, so after loading this index is
            // one of the items.
            this.savers.Add(() => { set(box.SelectedIndex); return true; });
        }

        private void check(TabPage page, string caption, Func<bool> get, Action<bool> set)
        {
            this.label(page, caption);
            CheckBox box = new CheckBox();
            this.add(page, box);
            this.loaders.Add(() => box.Checked = get());
            this.savers.Add(() => { set(box.Checked); return true; });
        }

        private void colour(TabPage page, string caption, Func<Color> get, Action<Color> set)
        {
            this.label(page, caption);
            Button box = new Button();
            box.FlatStyle = FlatStyle.Flat;
            // The button's BackColor holds the row's value. The picker starts from it, and only
            // its OK replaces it, so cancelling the picker keeps the old colour.
            box.Click += (s, e) =>
            {
                this.colorDialog.Color = box.BackColor;
                if (this.colorDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    box.BackColor = this.colorDialog.Color;
                }
            };
            this.add(page, box);
            this.loaders.Add(() => box.BackColor = get());
            // Saves whatever colour the button shows, changed or not.
            this.savers.Add(() => { set(box.BackColor); return true; });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton makes Enter run OKbtn_Click. CancelButton makes Escape close the form with
        /// DialogResult.Cancel, so no saver runs and the settings are left as they were.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tabControl = new TabControl();
            this.readPage = new TabPage();
            this.viewPage = new TabPage();
            this.OKbtn = new Button();
            this.CancelBtn = new Button();
            this.colorDialog = new ColorDialog();
            this.tabControl.SuspendLayout();
            base.SuspendLayout();
            this.tabControl.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.tabControl.Controls.Add(this.readPage);
            this.tabControl.Controls.Add(this.viewPage);
            this.tabControl.Location = new System.Drawing.Point(6, 6);
            this.tabControl.Name = "tabControl";
            this.tabControl.Size = new System.Drawing.Size(392, 420);
            this.tabControl.TabIndex = 0;
            this.readPage.AutoScroll = true;
            this.readPage.Name = "readPage";
            this.readPage.Text = "Чтение чертежа";
            this.viewPage.AutoScroll = true;
            this.viewPage.Name = "viewPage";
            this.viewPage.Text = "Редактор";
            this.OKbtn.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.OKbtn.Location = new System.Drawing.Point(242, 432);
            this.OKbtn.Name = "OKbtn";
            this.OKbtn.Size = new System.Drawing.Size(75, 23);
            this.OKbtn.TabIndex = 1;
            this.OKbtn.Text = "OK";
            this.OKbtn.Click += new EventHandler(this.OKbtn_Click);
            this.CancelBtn.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(323, 432);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.TabIndex = 2;
            this.CancelBtn.Text = "Отмена";
            base.AcceptButton = this.OKbtn;
            base.CancelButton = this.CancelBtn;
            base.ClientSize = new System.Drawing.Size(404, 462);
            base.Controls.Add(this.tabControl);
            base.Controls.Add(this.OKbtn);
            base.Controls.Add(this.CancelBtn);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "settingsForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Настройка";
            base.Load += new EventHandler(this.settingsForm_Load);
            this.tabControl.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
