using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ReadProfile
{
    /// <summary>
    /// Search dialog that only collects input and calls parent, which must be set before searching.
    /// </summary>
    public class FindForm : Form
    {
        /// <summary>
        /// Chosen by the radio buttons. PICKET searches by text and the others by number.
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

        public EditProfForm parent;

        private IContainer components;

        private GroupBox groupBox1;

        private RadioButton radioButton5;

        private RadioButton radioButton4;

        private RadioButton radioButton3;

        private RadioButton radioButton2;

        private RadioButton radioButton1;

        private GroupBox groupBox2;

        private Label label2;

        private Label label1;

        private Button button1;

        private Button button2;

        private Button button3;

        public TextBox valBox;

        public TextBox tolBox;

        private CheckBox ExactBtn;

        public FindForm()
        {
            this.vType = valType.OTM_PROF;
            this.InitializeComponent();
        }

        /// <summary>
        /// Resets the dialog on each load, with exact matching on and the tolerance disabled.
        /// </summary>
        private void FindForm_Load(object sender, EventArgs e)
        {
            this.vType = valType.OTM_PROF;
            this.valBox.Text = "";
            this.tolBox.Text = "";
            this.tolBox.Enabled = false;
            this.label2.Enabled = false;
            this.ExactBtn.Checked = true;
        }

        /// <summary>
        /// The tolerance can be edited only when exact matching is off.
        /// </summary>
        private void ExactBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ExactBtn.Checked)
            {
                this.tolBox.Enabled = false;
                this.label2.Enabled = false;
                return;
            }
            this.tolBox.Enabled = true;
            this.label2.Enabled = true;
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton1.Checked)
            {
                this.vType = valType.OTM_PROF;
                this.tolBox.Visible = true;
                this.label2.Visible = true;
                this.ExactBtn.Visible = true;
            }
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton2.Checked)
            {
                this.vType = valType.DIST_PROF;
                this.tolBox.Visible = true;
                this.label2.Visible = true;
                this.ExactBtn.Visible = true;
            }
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton3.Checked)
            {
                this.vType = valType.OTM_PODV;
                this.tolBox.Visible = true;
                this.label2.Visible = true;
                this.ExactBtn.Visible = true;
            }
        }

        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton4.Checked)
            {
                this.vType = valType.DIST_PODV;
                this.tolBox.Visible = true;
                this.label2.Visible = true;
                this.ExactBtn.Visible = true;
            }
        }

        /// <summary>
        /// Station search takes raw text, so the tolerance controls are hidden.
        /// </summary>
        private void radioButton5_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton5.Checked)
            {
                this.vType = valType.PICKET;
                this.tolBox.Visible = false;
                this.label2.Visible = false;
                this.ExactBtn.Visible = false;
            }
        }

        /// <summary>
        /// Builds a low/high range from the value and tolerance and asks the parent for the first
        /// match.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Without a parent nothing happens.
            if (this.parent == null)
            {
                return;
            }
            double num = 0.0;
            double num2 = double.NaN;
            double num3 = double.NaN;
            string text = "";
            // Station text is passed on unparsed, with no range or tolerance.
            if (this.vType == valType.PICKET)
            {
                text = this.valBox.Text;
                this.parent.findFirstPicketValue(text);
                return;
            }
            try
            {
                // An empty value box leaves both bounds NaN.
                if (this.valBox.Text.Trim().Length > 0)
                {
                    num2 = Convert.ToDouble(this.valBox.Text);
                    num3 = num2;
                }
            }
            catch
            {
            }
            try
            {
                if (this.tolBox.Text.Trim().Length > 0)
                {
                    // An empty or unparsable tolerance stays 0.
                    num = Convert.ToDouble(this.tolBox.Text);
                }
            }
            catch
            {
            }
            if (!this.ExactBtn.Checked && num2 != double.NaN)
            {
                // Widens the range on both sides. A value of 125,5 with tolerance 0,2 gives 125,3
                // to 125,7. In exact mode both bounds equal the value.
                num2 -= num;
                num3 += num;
            }
            // Codes sent to the parent are 1, 2, 4 and 5. Code 3 is never sent from here.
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
            this.parent.findFirstValue(type, num2, num3, this.ExactBtn.Checked);
        }

        /// <summary>
        /// Same parsing as button1_Click but asks for the next match. Keep the two handlers in
        /// step.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (this.parent == null)
            {
                return;
            }
            double num = 0.0;
            double num2 = double.NaN;
            double num3 = double.NaN;
            string text = "";
            if (this.vType == valType.PICKET)
            {
                text = this.valBox.Text;
                this.parent.findNextPicketValue(text);
                return;
            }
            try
            {
                if (this.valBox.Text.Trim().Length > 0)
                {
                    num2 = Convert.ToDouble(this.valBox.Text);
                    num3 = num2;
                }
            }
            catch
            {
            }
            try
            {
                if (this.tolBox.Text.Trim().Length > 0)
                {
                    num = Convert.ToDouble(this.tolBox.Text);
                }
            }
            catch
            {
            }
            if (!this.ExactBtn.Checked && num2 != double.NaN)
            {
                num2 -= num;
                num3 += num;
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
            this.parent.findNextValue(type, num2, num3, this.ExactBtn.Checked);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Dots become the current culture's decimal separator before parsing. Cancelling keeps
        /// focus in the box until the text parses or is cleared.
        /// </summary>
        private void valBox_Validating(object sender, CancelEventArgs e)
        {
            // Station values are free text and skip the number check.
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
        /// Same check as valBox_Validating, applied to the tolerance.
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
            this.groupBox1 = new GroupBox();
            this.radioButton5 = new RadioButton();
            this.radioButton4 = new RadioButton();
            this.radioButton3 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.radioButton1 = new RadioButton();
            this.groupBox2 = new GroupBox();
            this.tolBox = new TextBox();
            this.valBox = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.ExactBtn = new CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.radioButton5);
            this.groupBox1.Controls.Add(this.radioButton4);
            this.groupBox1.Controls.Add(this.radioButton3);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Location = new System.Drawing.Point(12, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(151, 137);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Тип данных для поиска";
            this.radioButton5.AutoSize = true;
            this.radioButton5.Location = new System.Drawing.Point(6, 111);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(56, 17);
            this.radioButton5.TabIndex = 4;
            this.radioButton5.TabStop = true;
            this.radioButton5.Text = "Пикет";
            this.radioButton5.UseVisualStyleBackColor = true;
            this.radioButton5.CheckedChanged += new EventHandler(this.radioButton5_CheckedChanged);
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(6, 88);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(130, 17);
            this.radioButton4.TabIndex = 3;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "Расстояния подвала";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.CheckedChanged += new EventHandler(this.radioButton4_CheckedChanged);
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(6, 65);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(114, 17);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "Отметки подвала";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new EventHandler(this.radioButton3_CheckedChanged);
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(6, 42);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(132, 17);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Расстояния профиля";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new EventHandler(this.radioButton2_CheckedChanged);
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(6, 19);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(116, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Отметки профиля";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged);
            this.groupBox2.Controls.Add(this.ExactBtn);
            this.groupBox2.Controls.Add(this.tolBox);
            this.groupBox2.Controls.Add(this.valBox);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(169, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(174, 96);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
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
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Допуск: ±";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Значение:";
            this.button1.Location = new System.Drawing.Point(169, 111);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(54, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "Найти";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Location = new System.Drawing.Point(229, 111);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(54, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "Далее";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.button3.Location = new System.Drawing.Point(289, 111);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(54, 23);
            this.button3.TabIndex = 4;
            this.button3.Text = "Выход";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(356, 148);
            base.Controls.Add(this.button3);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FindForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Поиск значений";
            base.Load += new EventHandler(this.FindForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
