/*
 * Dialog that collects a search kind, a value and an optional tolerance, then asks the owning
 * EditProfForm to find the first or next match. The radio-button handlers keep vType in step with
 * the selection. For picket searches the raw text goes to findFirstPicketValue or
 * findNextPicketValue. Other kinds are parsed into a lower and upper bound and passed with a
 * numeric type code to findFirstValue or findNextValue. The Validating handlers normalise the
 * decimal separator and reject text that does not parse while a numeric kind is selected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ReadProfile
{
    public class FindForm : Form
    {
        /// <summary>
        /// Search kinds offered by the radio buttons. Only PICKET is searched by text; the others
        /// become numeric type codes in the find handlers.
        /// </summary>
        public enum valType
        {
            OTM_PROF,
            DIST_PROF,
            OTM_PODV,
            DIST_PODV,
            PICKET
        }

        public FindForm.valType vType;

        /// <summary>
        /// Must be set by the caller before searching. While it is null, both find buttons do
        /// nothing.
        /// </summary>
        public EditProfForm parent;

        private IContainer components;

        private GroupBox typeGroupBox;

        private RadioButton picketBtn;

        private RadioButton distPodvBtn;

        private RadioButton otmPodvBtn;

        private RadioButton distProfBtn;

        private RadioButton otmProfBtn;

        private GroupBox valueGroupBox;

        private Label tolLabel;

        private Label valLabel;

        private Button findFirstBtn;

        private Button findNextBtn;

        private Button closeBtn;

        public TextBox valBox;

        public TextBox tolBox;

        private CheckBox ExactBtn;

        public FindForm()
        {
            this.vType = valType.OTM_PROF;
            this.InitializeComponent();
        }

        /// <summary>
        /// Each Load resets vType, clears both boxes and ticks exact matching, so no tolerance or
        /// value carries over from an earlier showing.
        /// </summary>
        private void FindForm_Load(object sender, EventArgs e)
        {
            this.vType = valType.OTM_PROF;
            this.valBox.Text = "";
            this.tolBox.Text = "";
            this.tolBox.Enabled = false;
            this.tolLabel.Enabled = false;
            this.ExactBtn.Checked = true;
        }

        /// <summary>
        /// The tolerance box is usable only when exact matching is off.
        /// </summary>
        private void ExactBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ExactBtn.Checked)
            {
                this.tolBox.Enabled = false;
                this.tolLabel.Enabled = false;
                return;
            }
            this.tolBox.Enabled = true;
            this.tolLabel.Enabled = true;
        }

        /// <summary>
        /// CheckedChanged fires both for the button being unchecked and for the one being checked,
        /// so each handler acts only on the newly checked button.
        /// </summary>
        private void otmProfBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (this.otmProfBtn.Checked)
            {
                this.vType = valType.OTM_PROF;
                this.tolBox.Visible = true;
                this.tolLabel.Visible = true;
                this.ExactBtn.Visible = true;
            }
        }

        private void distProfBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (this.distProfBtn.Checked)
            {
                this.vType = valType.DIST_PROF;
                this.tolBox.Visible = true;
                this.tolLabel.Visible = true;
                this.ExactBtn.Visible = true;
            }
        }

        private void otmPodvBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (this.otmPodvBtn.Checked)
            {
                this.vType = valType.OTM_PODV;
                this.tolBox.Visible = true;
                this.tolLabel.Visible = true;
                this.ExactBtn.Visible = true;
            }
        }

        private void distPodvBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (this.distPodvBtn.Checked)
            {
                this.vType = valType.DIST_PODV;
                this.tolBox.Visible = true;
                this.tolLabel.Visible = true;
                this.ExactBtn.Visible = true;
            }
        }

        /// <summary>
        /// Picket searches use text, so the tolerance controls and the exact-match box are hidden.
        /// </summary>
        private void picketBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (this.picketBtn.Checked)
            {
                this.vType = valType.PICKET;
                this.tolBox.Visible = false;
                this.tolLabel.Visible = false;
                this.ExactBtn.Visible = false;
            }
        }

        /// <summary>
        /// An empty or unparsable value leaves both bounds NaN, and NaN minus or plus a tolerance
        /// is still NaN. A bad tolerance stays 0.
        /// </summary>
        private void findFirstBtn_Click(object sender, EventArgs e)
        {
            if (this.parent == null)
            {
                return;
            }
            double tolerance = 0.0;
            double lowerBound = double.NaN;
            double upperBound = double.NaN;
            string picketText = "";
            if (this.vType == valType.PICKET)
            {
                picketText = this.valBox.Text;
                this.parent.findFirstPicketValue(picketText);
                return;
            }
            try
            {
                if (this.valBox.Text.Trim().Length > 0)
                {
                    lowerBound = Convert.ToDouble(this.valBox.Text);
                    upperBound = lowerBound;
                }
            }
            catch
            {
            }
            try
            {
                if (this.tolBox.Text.Trim().Length > 0)
                {
                    tolerance = Convert.ToDouble(this.tolBox.Text);
                }
            }
            catch
            {
            }
            // With exact matching off, value 10 and tolerance 0.5 give the range 9.5 to 10.5. With
            // exact matching on, both bounds equal the value.
            if (!this.ExactBtn.Checked && lowerBound != double.NaN)
            {
                lowerBound -= tolerance;
                upperBound += tolerance;
            }
            // PICKET has already returned above, so only the four numeric kinds reach this switch.
            // They map to codes 1, 2, 4 and 5, and code 3 is never sent from here.
            int type = 1;
            switch (this.vType)
            {
                case valType.OTM_PROF:
                    type = 1;
                    break;
                case valType.DIST_PROF:
                    type = 2;
                    break;
                case valType.OTM_PODV:
                    type = 4;
                    break;
                case valType.DIST_PODV:
                    type = 5;
                    break;
            }
            this.parent.findFirstValue(type, lowerBound, upperBound, this.ExactBtn.Checked);
        }

        /// <summary>
        /// Same parsing as findFirstBtn_Click but asks for the next match. Keep the two handlers in
        /// step.
        /// </summary>
        private void findNextBtn_Click(object sender, EventArgs e)
        {
            if (this.parent == null)
            {
                return;
            }
            double tolerance = 0.0;
            double lowerBound = double.NaN;
            double upperBound = double.NaN;
            string picketText = "";
            if (this.vType == valType.PICKET)
            {
                picketText = this.valBox.Text;
                this.parent.findNextPicketValue(picketText);
                return;
            }
            try
            {
                if (this.valBox.Text.Trim().Length > 0)
                {
                    lowerBound = Convert.ToDouble(this.valBox.Text);
                    upperBound = lowerBound;
                }
            }
            catch
            {
            }
            try
            {
                if (this.tolBox.Text.Trim().Length > 0)
                {
                    tolerance = Convert.ToDouble(this.tolBox.Text);
                }
            }
            catch
            {
            }
            if (!this.ExactBtn.Checked && lowerBound != double.NaN)
            {
                lowerBound -= tolerance;
                upperBound += tolerance;
            }
            int type = 1;
            switch (this.vType)
            {
                case valType.OTM_PROF:
                    type = 1;
                    break;
                case valType.DIST_PROF:
                    type = 2;
                    break;
                case valType.OTM_PODV:
                    type = 4;
                    break;
                case valType.DIST_PODV:
                    type = 5;
                    break;
            }
            // The exact flag is passed along with the bounds, so the parent gets the same
            // arguments as it does for a find-first with the same input.
            this.parent.findNextValue(type, lowerBound, upperBound, this.ExactBtn.Checked);
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Dots become the current culture's decimal separator before parsing. Cancelling keeps
        /// focus in the box until the text parses or is cleared.
        /// </summary>
        private void valBox_Validating(object sender, CancelEventArgs e)
        {
            if (this.vType == valType.PICKET)
            {
                return;
            }
            try
            {
                this.valBox.Text = this.valBox.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                if (this.valBox.Text.Trim().Length > 0)
                {
                    Convert.ToDouble(this.valBox.Text);
                }
            }
            catch
            {
                MessageBox.Show("Введите действительное число", "Ошибка ввода значений", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// With a comma decimal separator, "0.5" is rewritten to "0,5" before the parse check.
        /// Picket mode skips the check because the tolerance box is hidden then.
        /// </summary>
        private void tolBox_Validating(object sender, CancelEventArgs e)
        {
            if (this.vType == valType.PICKET)
            {
                return;
            }
            try
            {
                this.tolBox.Text = this.tolBox.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                if (this.tolBox.Text.Trim().Length > 0)
                {
                    Convert.ToDouble(this.tolBox.Text);
                }
            }
            catch
            {
                MessageBox.Show("Введите действительное число", "Ошибка ввода значений", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.typeGroupBox = new GroupBox();
            this.picketBtn = new RadioButton();
            this.distPodvBtn = new RadioButton();
            this.otmPodvBtn = new RadioButton();
            this.distProfBtn = new RadioButton();
            this.otmProfBtn = new RadioButton();
            this.valueGroupBox = new GroupBox();
            this.tolBox = new TextBox();
            this.valBox = new TextBox();
            this.tolLabel = new Label();
            this.valLabel = new Label();
            this.findFirstBtn = new Button();
            this.findNextBtn = new Button();
            this.closeBtn = new Button();
            this.ExactBtn = new CheckBox();
            this.typeGroupBox.SuspendLayout();
            this.valueGroupBox.SuspendLayout();
            base.SuspendLayout();
            this.typeGroupBox.Controls.Add(this.picketBtn);
            this.typeGroupBox.Controls.Add(this.distPodvBtn);
            this.typeGroupBox.Controls.Add(this.otmPodvBtn);
            this.typeGroupBox.Controls.Add(this.distProfBtn);
            this.typeGroupBox.Controls.Add(this.otmProfBtn);
            this.typeGroupBox.Location = new System.Drawing.Point(12, 3);
            this.typeGroupBox.Name = "typeGroupBox";
            this.typeGroupBox.Size = new System.Drawing.Size(151, 137);
            this.typeGroupBox.TabIndex = 0;
            this.typeGroupBox.TabStop = false;
            this.typeGroupBox.Text = "Тип данных для поиска";
            this.picketBtn.AutoSize = true;
            this.picketBtn.Location = new System.Drawing.Point(6, 111);
            this.picketBtn.Name = "picketBtn";
            this.picketBtn.Size = new System.Drawing.Size(56, 17);
            this.picketBtn.TabIndex = 4;
            this.picketBtn.TabStop = true;
            this.picketBtn.Text = "Пикет";
            this.picketBtn.UseVisualStyleBackColor = true;
            this.picketBtn.CheckedChanged += new EventHandler(this.picketBtn_CheckedChanged);
            this.distPodvBtn.AutoSize = true;
            this.distPodvBtn.Location = new System.Drawing.Point(6, 88);
            this.distPodvBtn.Name = "distPodvBtn";
            this.distPodvBtn.Size = new System.Drawing.Size(130, 17);
            this.distPodvBtn.TabIndex = 3;
            this.distPodvBtn.TabStop = true;
            this.distPodvBtn.Text = "Расстояния подвала";
            this.distPodvBtn.UseVisualStyleBackColor = true;
            this.distPodvBtn.CheckedChanged += new EventHandler(this.distPodvBtn_CheckedChanged);
            this.otmPodvBtn.AutoSize = true;
            this.otmPodvBtn.Location = new System.Drawing.Point(6, 65);
            this.otmPodvBtn.Name = "otmPodvBtn";
            this.otmPodvBtn.Size = new System.Drawing.Size(114, 17);
            this.otmPodvBtn.TabIndex = 2;
            this.otmPodvBtn.TabStop = true;
            this.otmPodvBtn.Text = "Отметки подвала";
            this.otmPodvBtn.UseVisualStyleBackColor = true;
            this.otmPodvBtn.CheckedChanged += new EventHandler(this.otmPodvBtn_CheckedChanged);
            this.distProfBtn.AutoSize = true;
            this.distProfBtn.Location = new System.Drawing.Point(6, 42);
            this.distProfBtn.Name = "distProfBtn";
            this.distProfBtn.Size = new System.Drawing.Size(132, 17);
            this.distProfBtn.TabIndex = 1;
            this.distProfBtn.TabStop = true;
            this.distProfBtn.Text = "Расстояния профиля";
            this.distProfBtn.UseVisualStyleBackColor = true;
            this.distProfBtn.CheckedChanged += new EventHandler(this.distProfBtn_CheckedChanged);
            this.otmProfBtn.AutoSize = true;
            this.otmProfBtn.Location = new System.Drawing.Point(6, 19);
            this.otmProfBtn.Name = "otmProfBtn";
            this.otmProfBtn.Size = new System.Drawing.Size(116, 17);
            this.otmProfBtn.TabIndex = 0;
            this.otmProfBtn.TabStop = true;
            this.otmProfBtn.Text = "Отметки профиля";
            this.otmProfBtn.UseVisualStyleBackColor = true;
            this.otmProfBtn.CheckedChanged += new EventHandler(this.otmProfBtn_CheckedChanged);
            this.valueGroupBox.Controls.Add(this.ExactBtn);
            this.valueGroupBox.Controls.Add(this.tolBox);
            this.valueGroupBox.Controls.Add(this.valBox);
            this.valueGroupBox.Controls.Add(this.tolLabel);
            this.valueGroupBox.Controls.Add(this.valLabel);
            this.valueGroupBox.Location = new System.Drawing.Point(169, 3);
            this.valueGroupBox.Name = "valueGroupBox";
            this.valueGroupBox.Size = new System.Drawing.Size(174, 96);
            this.valueGroupBox.TabIndex = 1;
            this.valueGroupBox.TabStop = false;
            this.ExactBtn.AutoSize = true;
            this.ExactBtn.Location = new System.Drawing.Point(9, 67);
            this.ExactBtn.Name = "ExactBtn";
            this.ExactBtn.Size = new System.Drawing.Size(110, 17);
            this.ExactBtn.TabIndex = 4;
            this.ExactBtn.Text = "точное значение";
            this.ExactBtn.UseVisualStyleBackColor = true;
            this.ExactBtn.CheckedChanged += new EventHandler(this.ExactBtn_CheckedChanged);
            this.tolBox.Location = new System.Drawing.Point(70, 41);
            this.tolBox.Name = "tolBox";
            this.tolBox.Size = new System.Drawing.Size(92, 20);
            this.tolBox.TabIndex = 3;
            this.tolBox.Validating += new CancelEventHandler(this.tolBox_Validating);
            this.valBox.Location = new System.Drawing.Point(70, 18);
            this.valBox.Name = "valBox";
            this.valBox.Size = new System.Drawing.Size(92, 20);
            this.valBox.TabIndex = 2;
            this.valBox.Validating += new CancelEventHandler(this.valBox_Validating);
            this.tolLabel.AutoSize = true;
            this.tolLabel.Location = new System.Drawing.Point(6, 44);
            this.tolLabel.Name = "tolLabel";
            this.tolLabel.Size = new System.Drawing.Size(57, 13);
            this.tolLabel.TabIndex = 1;
            this.tolLabel.Text = "Допуск: ±";
            this.valLabel.AutoSize = true;
            this.valLabel.Location = new System.Drawing.Point(6, 21);
            this.valLabel.Name = "valLabel";
            this.valLabel.Size = new System.Drawing.Size(58, 13);
            this.valLabel.TabIndex = 0;
            this.valLabel.Text = "Значение:";
            this.findFirstBtn.Location = new System.Drawing.Point(169, 111);
            this.findFirstBtn.Name = "findFirstBtn";
            this.findFirstBtn.Size = new System.Drawing.Size(54, 23);
            this.findFirstBtn.TabIndex = 2;
            this.findFirstBtn.Text = "Найти";
            this.findFirstBtn.UseVisualStyleBackColor = true;
            this.findFirstBtn.Click += new EventHandler(this.findFirstBtn_Click);
            this.findNextBtn.Location = new System.Drawing.Point(229, 111);
            this.findNextBtn.Name = "findNextBtn";
            this.findNextBtn.Size = new System.Drawing.Size(54, 23);
            this.findNextBtn.TabIndex = 3;
            this.findNextBtn.Text = "Далее";
            this.findNextBtn.UseVisualStyleBackColor = true;
            this.findNextBtn.Click += new EventHandler(this.findNextBtn_Click);
            this.closeBtn.Location = new System.Drawing.Point(289, 111);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(54, 23);
            this.closeBtn.TabIndex = 4;
            this.closeBtn.Text = "Выход";
            this.closeBtn.UseVisualStyleBackColor = true;
            this.closeBtn.Click += new EventHandler(this.closeBtn_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(356, 148);
            base.Controls.Add(this.closeBtn);
            base.Controls.Add(this.findNextBtn);
            base.Controls.Add(this.findFirstBtn);
            base.Controls.Add(this.valueGroupBox);
            base.Controls.Add(this.typeGroupBox);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FindForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Поиск значений";
            base.Load += new EventHandler(this.FindForm_Load);
            this.typeGroupBox.ResumeLayout(false);
            this.typeGroupBox.PerformLayout();
            this.valueGroupBox.ResumeLayout(false);
            this.valueGroupBox.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
