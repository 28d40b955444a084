/*
 * Edits ten numeric sizes of one section in a column of text boxes built in code, and shows the
 * cut width read-only. Index i links captions[i], the constructor's values[i] and the i-th
 * assignment in btnOK_Click, so all three must keep one order. Values are shown and parsed in the
 * current culture, and nothing is written until all ten parse.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using Peldevio.Shelf;

namespace SyteRia
{
    /// <summary>
    /// The sizes of one shelf section. OK writes the edited values into the section's data; a value that is not a
    /// number keeps the dialog open on that box. The picture shows the shelf's side.
    /// </summary>
    public class ShelfParametersForm : Form
    {
        readonly ShelfPrepareDataWrapper _section;
        /// <summary>
        /// Created by the field initializer before InitializeComponent runs, which then fills it
        /// with the boxes.
        /// </summary>
        readonly TextBox[] _boxes = new TextBox[10];
        static readonly string[] captions =
        {
            "Откос выемки, 1:m", "Откос насыпи, 1:m", "Глубина до верха трубы, м", "От оси до откоса выемки, м",
            "От оси до бровки насыпи, м", "Ширина траншеи, м", "Диаметр трубы, м", "Наибольшая длина насыпи, м",
            "Ширина уступа, м", "Отступ первого уступа, м"
        };
        PictureBox picSide;
        Label lblSrezka;
        Button btnOK;
        Button btnCancel;

        public ShelfParametersForm(ShelfPrepareDataWrapper section, bool right)
        {
            _section = section;
            InitializeComponent();
            picSide.Image = right ? global::SyteRia.Properties.Resources.newshelf_right : global::SyteRia.Properties.Resources.newshelf_left;
            double[] values = { section.OtkosTrench, section.OtkosEmb, section.DepthTubeTop, section.LenToOtkos, section.LenToEmbankment,
                                section.LTrenchTube, section.DiamTube, section.MaxEmbankmentLen, section.WStupenka, section.DeltaFirstStep };
            for (int i = 0; i < values.Length; i++) _boxes[i].Text = values[i].ToString(CultureInfo.CurrentCulture);
            // F2 rounds to two places in the current culture, so 3.456 shows as 3.46 with the
            // culture's decimal sign.
            lblSrezka.Text = "Ширина срезки: " + section.LSrezka.ToString("F2") + " м";
        }

        void btnOK_Click(object sender, EventArgs e)
        {
            double[] values = new double[_boxes.Length];
            for (int i = 0; i < _boxes.Length; i++)
            {
                // NumberStyles.Float accepts sign, decimals and exponent but no thousands
                // separators. Under a comma culture "2,5" gives 2.5 and "2.5" fails.
                if (!double.TryParse(_boxes[i].Text, NumberStyles.Float, CultureInfo.CurrentCulture, out values[i]))
                {
                    _boxes[i].Focus();
                    // btnOK carries DialogResult.OK, which would close the form after the click;
                    // setting None keeps it open with the bad box focused.
                    DialogResult = DialogResult.None;
                    return;
                }
            }
            _section.OtkosTrench = values[0];
            _section.OtkosEmb = values[1];
            _section.DepthTubeTop = values[2];
            _section.LenToOtkos = values[3];
            _section.LenToEmbankment = values[4];
            _section.LTrenchTube = values[5];
            _section.DiamTube = values[6];
            _section.MaxEmbankmentLen = values[7];
            _section.WStupenka = values[8];
            _section.DeltaFirstStep = values[9];
        }

        /// <summary>
        /// Row i sits at y 8 + 26i with its label 3 px lower, so the tenth row ends near y 262,
        /// above the buttons at 268.
        /// </summary>
        private void InitializeComponent()
        {
            this.picSide = new PictureBox();
            this.lblSrezka = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            for (int i = 0; i < _boxes.Length; i++)
            {
                Label label = new Label();
                label.AutoSize = true;
                label.Location = new Point(8, 11 + i * 26);
                label.Text = captions[i];
                _boxes[i] = new TextBox();
                _boxes[i].Location = new Point(200, 8 + i * 26);
                _boxes[i].Size = new Size(70, 20);
                _boxes[i].Name = "tbParam" + i;
                this.Controls.Add(label);
                this.Controls.Add(_boxes[i]);
            }
            // 
            // picSide
            // 
            this.picSide.Location = new Point(280, 8);
            this.picSide.Size = new Size(190, 102);
            this.picSide.TabStop = false;
            // 
            // lblSrezka
            // 
            this.lblSrezka.AutoSize = true;
            this.lblSrezka.Location = new Point(8, 272);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(314, 268);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "ОК";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(395, 268);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Отмена";
            // 
            // ShelfParametersForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(478, 300);
            this.Controls.Add(this.picSide);
            this.Controls.Add(this.lblSrezka);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShelfParametersForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Параметры сечения полки";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
