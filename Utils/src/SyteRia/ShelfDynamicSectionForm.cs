/*
 * Builds the section window in code: a black drawing panel, a column of read-only value boxes, a
 * side caption, the snap check box and three slope buttons. The slope choice lives in the shared
 * setting GtvDShelfMinSredMax (0 minimal, 1 middle, 2 maximal). The constructor checks the
 * matching button and each new check writes its index back, so the choice outlasts the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyteRia
{
    /// <summary>
    /// The live cross-section of the shelf: ShelfDynamicSection draws on panelMain and fills the boxes at each cursor
    /// move. The snap check box and the slope choice are read back by ShelfDynamicSection at the next move.
    /// </summary>
    public class ShelfDynamicSectionForm : Form
    {
        public Panel panelMain;
        public TextBox tbPiket;
        public TextBox tbProd;
        public TextBox tbType;
        public TextBox tbVariant;
        public TextBox tbPoperMin;
        public TextBox tbPoperMid;
        public TextBox tbPoperMax;
        public TextBox tbAreaSrez;
        public TextBox tbAreaNasip;
        CheckBox chkGruntSnap;
        RadioButton rbMin;
        RadioButton rbMid;
        RadioButton rbMax;
        Label lblSide;
        int _side;

        public ShelfDynamicSectionForm()
        {
            // The controls are created here, so this must run before the buttons are checked. A
            // stored value outside 0..2 leaves no button checked.
            InitializeComponent();
            int minSredMax = Peldevio.Vars.Variables.GtvDShelfMinSredMax;
            rbMin.Checked = minSredMax == 0;
            rbMid.Checked = minSredMax == 1;
            rbMax.Checked = minSredMax == 2;
        }

        /// <summary>
        /// Snap of the section point: to the ground (the nearest contour crossing of the route) or not.
        /// </summary>
        public bool GruntSnap
        {
            get { return chkGruntSnap.Checked; }
            set { chkGruntSnap.Checked = value; }
        }

        /// <summary>
        /// The side the slope rises to: 1 right, -1 left, 0 both (the direction is forced, the picture is symmetric).
        /// </summary>
        public int Side
        {
            get { return _side; }
            set
            {
                _side = value;
                // Any value other than 1 or -1 shows the third caption.
                lblSide.Text = value == 1 ? "Подъем склона: вправо" : value == -1 ? "Подъем склона: влево" : "Подъем склона: задан";
            }
        }

        void rbSlope_CheckedChanged(object sender, EventArgs e)
        {
            // The button losing its check raises the event too. Returning early keeps its index
            // from overwriting the newly chosen one.
            if (!((RadioButton)sender).Checked) return;
            Peldevio.Vars.Variables.GtvDShelfMinSredMax = sender == rbMin ? 0 : sender == rbMid ? 1 : 2;
        }

        TextBox AddBox(string name, string caption, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            // The label sits 3 px below the box top so their text lines up, and rows are 26 apart;
            // for example, y 34 puts the box at 34 and the label at 37.
            label.Location = new Point(496, y + 3);
            label.Text = caption;
            TextBox box = new TextBox();
            box.Name = name;
            box.Location = new Point(636, y);
            box.Size = new Size(90, 20);
            box.ReadOnly = true;
            this.Controls.Add(label);
            this.Controls.Add(box);
            return box;
        }

        private void InitializeComponent()
        {
            this.panelMain = new Panel();
            this.chkGruntSnap = new CheckBox();
            this.rbMin = new RadioButton();
            this.rbMid = new RadioButton();
            this.rbMax = new RadioButton();
            this.lblSide = new Label();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackColor = Color.Black;
            this.panelMain.BorderStyle = BorderStyle.Fixed3D;
            this.panelMain.Location = new Point(8, 8);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new Size(480, 320);
            this.Controls.Add(this.panelMain);

            this.tbPiket = AddBox("tbPiket", "Пикет", 8);
            this.tbProd = AddBox("tbProd", "Продольный уклон, °", 34);
            this.tbPoperMin = AddBox("tbPoperMin", "Поперечный мин., °", 60);
            this.tbPoperMid = AddBox("tbPoperMid", "Поперечный сред., °", 86);
            this.tbPoperMax = AddBox("tbPoperMax", "Поперечный макс., °", 112);
            this.tbType = AddBox("tbType", "Тип полки", 138);
            this.tbVariant = AddBox("tbVariant", "Вариант", 164);
            this.tbAreaSrez = AddBox("tbAreaSrez", "Площадь выемки, м2", 190);
            this.tbAreaNasip = AddBox("tbAreaNasip", "Площадь насыпи, м2", 216);
            // 
            // lblSide
            // 
            this.lblSide.AutoSize = true;
            this.lblSide.Location = new Point(496, 244);
            this.lblSide.Name = "lblSide";
            // 
            // chkGruntSnap
            // 
            this.chkGruntSnap.AutoSize = true;
            this.chkGruntSnap.Location = new Point(496, 264);
            this.chkGruntSnap.Name = "chkGruntSnap";
            this.chkGruntSnap.Text = "Привязка к грунту";
            // 
            // rbMin, rbMid, rbMax: the design slope
            // 
            this.rbMin.AutoSize = true;
            this.rbMin.Location = new Point(8, 336);
            this.rbMin.Name = "rbMin";
            this.rbMin.Text = "Минимальный откос";
            this.rbMin.CheckedChanged += new EventHandler(this.rbSlope_CheckedChanged);
            this.rbMid.AutoSize = true;
            this.rbMid.Location = new Point(168, 336);
            this.rbMid.Name = "rbMid";
            this.rbMid.Text = "Средний откос";
            this.rbMid.CheckedChanged += new EventHandler(this.rbSlope_CheckedChanged);
            this.rbMax.AutoSize = true;
            this.rbMax.Location = new Point(300, 336);
            this.rbMax.Name = "rbMax";
            this.rbMax.Text = "Максимальный откос";
            this.rbMax.CheckedChanged += new EventHandler(this.rbSlope_CheckedChanged);
            // 
            // ShelfDynamicSectionForm
            // 
            this.ClientSize = new Size(736, 364);
            this.Controls.Add(this.lblSide);
            this.Controls.Add(this.chkGruntSnap);
            this.Controls.Add(this.rbMin);
            this.Controls.Add(this.rbMid);
            this.Controls.Add(this.rbMax);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "ShelfDynamicSectionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Сечение полки";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
