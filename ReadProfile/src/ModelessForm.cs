/*
 * A palette panel that holds a profile's X and Y scales, start elevation and picket direction, and
 * sends the RPeditorT command to the active drawing when its button is clicked. The controls are
 * public fields, so callers read their current values directly. The constructor builds the
 * controls first, then selects each scale list's first entry.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ReadProfile
{
    /// <summary>
    /// The palette's panel: scales, start elevation and direction for RPeditorT, which its button runs. The scale
    /// lists hold the keys of FileListForm's scale maps.
    /// </summary>
    public class ModelessForm : UserControl
    {
        private IContainer components;

        private Label label1;

        private Label label2;

        private Label label3;

        public ComboBox scaleXbox;

        public ComboBox scaleYbox;

        public TextBox otmBox;

        /// <summary>
        /// Checked means the pickets grow from left to right (direction 0).
        /// </summary>
        public CheckBox dirBox;

        private Button editorBtn;

        public ModelessForm()
        {
            this.InitializeComponent();
            // The index can only be set after InitializeComponent fills the lists. The
            // DropDownList style allows no typed text, so without this SelectedItem would stay
            // null until the user picks one.
            this.scaleXbox.SelectedIndex = 0;
            this.scaleYbox.SelectedIndex = 0;
        }

        private void editorBtn_Click(object sender, EventArgs e)
        {
            // The command runs from the command line, as the palette's other buttons in the suite do.
            HostMgd.ApplicationServices.Application.DocumentManager.MdiActiveDocument.SendStringToExecute("RPeditorT\n", true, false, false);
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
            this.label3 = new Label();
            this.scaleXbox = new ComboBox();
            this.scaleYbox = new ComboBox();
            this.otmBox = new TextBox();
            this.dirBox = new CheckBox();
            this.editorBtn = new Button();
            base.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.Text = "Масштаб X";
            this.scaleXbox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.scaleXbox.Items.AddRange(new object[] { "1:200", "1:500", "1:1000", "1:2000", "1:5000" });
            this.scaleXbox.Location = new System.Drawing.Point(3, 22);
            this.scaleXbox.Name = "scaleXbox";
            this.scaleXbox.Size = new System.Drawing.Size(130, 21);
            this.scaleXbox.TabIndex = 0;
            this.label2.Location = new System.Drawing.Point(3, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.Text = "Масштаб Y";
            this.scaleYbox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.scaleYbox.Items.AddRange(new object[] { "1:50", "1:100", "1:200", "1:500" });
            this.scaleYbox.Location = new System.Drawing.Point(3, 66);
            this.scaleYbox.Name = "scaleYbox";
            this.scaleYbox.Size = new System.Drawing.Size(130, 21);
            this.scaleYbox.TabIndex = 1;
            this.label3.Location = new System.Drawing.Point(3, 94);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 13);
            this.label3.Text = "Начальная отметка";
            this.otmBox.Location = new System.Drawing.Point(3, 110);
            this.otmBox.Name = "otmBox";
            this.otmBox.Size = new System.Drawing.Size(130, 20);
            this.otmBox.TabIndex = 2;
            this.otmBox.Text = "0";
            this.dirBox.Checked = true;
            this.dirBox.Location = new System.Drawing.Point(3, 136);
            this.dirBox.Name = "dirBox";
            this.dirBox.Size = new System.Drawing.Size(130, 17);
            this.dirBox.TabIndex = 3;
            this.dirBox.Text = "Слева направо";
            this.editorBtn.Location = new System.Drawing.Point(3, 162);
            this.editorBtn.Name = "editorBtn";
            this.editorBtn.Size = new System.Drawing.Size(130, 23);
            this.editorBtn.TabIndex = 4;
            this.editorBtn.Text = "Редактор профиля";
            this.editorBtn.Click += new EventHandler(this.editorBtn_Click);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.scaleXbox);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.scaleYbox);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.otmBox);
            base.Controls.Add(this.dirBox);
            base.Controls.Add(this.editorBtn);
            base.Name = "ModelessForm";
            base.Size = new System.Drawing.Size(140, 200);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
