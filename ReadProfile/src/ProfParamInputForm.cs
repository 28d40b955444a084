/*
 * A fixed modal dialog whose OK and Cancel buttons set DialogResult and are bound to the Enter and
 * Esc keys. After ShowDialog returns OK, the caller reads dirBox.SelectedIndex and otmBox.Text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ReadProfile
{
    /// <summary>
    /// Asks RPeditor for the direction in which the pickets grow (index 0 left to right, 1 right to left) and the
    /// elevation of the first point.
    /// </summary>
    public class ProfParamInputForm : Form
    {
        private IContainer components;

        private Label label1;

        private Label label2;

        public ComboBox dirBox;

        public TextBox otmBox;

        private Button OKbtn;

        private Button CancelBtn;

        public ProfParamInputForm()
        {
            this.InitializeComponent();
            // Index 0 makes left to right the default, so SelectedIndex starts at 0 rather than
            // -1.
            this.dirBox.SelectedIndex = 0;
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
            this.components = new Container();
            this.label1 = new Label();
            this.label2 = new Label();
            this.dirBox = new ComboBox();
            this.otmBox = new TextBox();
            this.OKbtn = new Button();
            this.CancelBtn = new Button();
            base.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.AutoSize = true;
            this.label1.Text = "Направление пикетажа";
            this.dirBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dirBox.Items.AddRange(new object[] { "Слева направо", "Справа налево" });
            this.dirBox.Location = new System.Drawing.Point(148, 12);
            this.dirBox.Name = "dirBox";
            this.dirBox.Size = new System.Drawing.Size(120, 21);
            this.dirBox.TabIndex = 0;
            this.label2.Location = new System.Drawing.Point(12, 44);
            this.label2.Name = "label2";
            this.label2.AutoSize = true;
            this.label2.Text = "Начальная отметка";
            this.otmBox.Location = new System.Drawing.Point(148, 41);
            this.otmBox.Name = "otmBox";
            this.otmBox.Size = new System.Drawing.Size(120, 20);
            this.otmBox.TabIndex = 1;
            this.otmBox.Text = "0";
            this.OKbtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKbtn.Location = new System.Drawing.Point(62, 75);
            this.OKbtn.Name = "OKbtn";
            this.OKbtn.Size = new System.Drawing.Size(75, 23);
            this.OKbtn.TabIndex = 2;
            this.OKbtn.Text = "OK";
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(143, 75);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.TabIndex = 3;
            this.CancelBtn.Text = "Отмена";
            base.AcceptButton = this.OKbtn;
            base.CancelButton = this.CancelBtn;
            base.ClientSize = new System.Drawing.Size(280, 110);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.dirBox);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.otmBox);
            base.Controls.Add(this.OKbtn);
            base.Controls.Add(this.CancelBtn);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ProfParamInputForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Параметры профиля";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
