/*
 * Shows one layer (interval) of a borehole in a C1FlexGrid as a split into sub-intervals, each
 * with its own "Cons" value, and lets the user edit that split. The constructor fills the grid:
 * row 1 is the layer's own row, the rows after it come from the passed lists, and the last row is
 * the grid's add-new row. AfterEdit keeps depths, thicknesses and "Otm" values consistent between
 * neighbouring rows. The two radio buttons choose whether DepthTo or Thickness is the editable
 * column, and the Layout handler moves controls by the change in form size. On OK, normalDepts
 * checks the intervals, and the result is written back into the public IGR_ fields for the caller
 * to read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GridForms
{
    public partial class RgeOnHoleForm : System.Windows.Forms.Form
    {

        /// <summary>
        /// Sub-intervals after row 1, as parallel lists: entry i of each list describes grid row i
        /// + 2. btn_ok_Click clears and refills them from the grid.
        /// </summary>
        public List<double> IGR_DepthFromArray = new List<double>();
        public List<double> IGR_DepthToArray = new List<double>();
        public List<int> IGR_ConsArray = new List<int>();

        /// <summary>
        /// Subtracted from a depth to get the "Otm" value, both in the constructor and in
        /// AfterEdit.
        /// </summary>
        public double baseOtmetka = 0;
        /// <summary>
        /// Bounds of the whole layer; normalDepts requires the first row to start at IGR_DepthFrom
        /// and the last data row to end at IGR_DepthTo, within 0.0001.
        /// </summary>
        public double IGR_DepthFrom = 0;
        public double IGR_DepthTo = 0;
        public int IGR_Cons = 0;

        /// <summary>
        /// Gates the pattern drawing in c1FlexGrid_OwnerDrawCell. Load sets it to true, matching
        /// the menu item that starts checked.
        /// </summary>
        public bool showHatch = false;
        /// <summary>
        /// Stays false while InitializeComponent runs, so Layout events raised during it return
        /// early instead of moving controls by baselines that are still 0.
        /// </summary>
        public bool isInitComp = false;

        /// <summary>
        /// Baseline sizes and positions recorded at construction. The Layout handler adds the
        /// form's width and height change to them, or re-records them while the lock menu item is
        /// checked.
        /// </summary>
        public int formHeight = 0;
        public int formWidth = 0;
        public int c1FlexGridWidth = 0;
        public int c1FlexGridHeight = 0;

        public int btnOkLeft = 0;
        public int btnOkTop = 0;
        public int btnCancelLeft = 0;
        public int btnCancelTop = 0;
        public int box_dtypeLeft = 0;
        public int box_dtypeTop = 0;
        public int bottomDepthLabelTop = 0;
        public int RGEinfoLabelWidth = 0;


        /// <summary>
        /// Parameterless form: no rows are added beyond the one header row set up in
        /// InitializeComponent.
        /// </summary>
        public RgeOnHoleForm()
		{
			InitializeComponent();
            isInitComp = true;

            this.formHeight = this.Height;
            this.formWidth = this.Width;

            this.c1FlexGridWidth = c1FlexGrid.Width;
            this.c1FlexGridHeight = c1FlexGrid.Height;

            this.btnOkLeft = btn_ok.Left;
            this.btnOkTop = btn_ok.Top;

            this.btnCancelLeft = btn_cancel.Left;
            this.btnCancelTop = btn_cancel.Top;

            this.box_dtypeLeft = box_dtype.Left;
            this.box_dtypeTop = box_dtype.Top;

            this.bottomDepthLabelTop = bottomDepthLabel.Top;

            this.RGEinfoLabelWidth = RGEinfoLabel.Width;
        }
        /// <summary>
        /// The lists are copied into this form's own lists with AddRange, so btn_ok_Click's
        /// Clear/Add never changes the caller's lists. The ref arguments are only read; results
        /// come back through the public IGR_ fields.
        /// </summary>
        public RgeOnHoleForm(string fieldName, string IGR, string naimen, double depthFrom, double depthTo, double baseOtm, ref int cons,
            ref List<double> depthFromArray, ref List<double> depthToArray, ref List<int> consArray)
		{
            baseOtmetka = baseOtm;
            IGR_DepthFrom = depthFrom;
            IGR_DepthTo = depthTo;
            IGR_Cons = cons;
            IGR_DepthFromArray.AddRange(depthFromArray);
            IGR_DepthToArray.AddRange(depthToArray);
            IGR_ConsArray.AddRange(consArray);

            // isInitComp is set only after this call, and the baselines are captured after that,
            // so the Layout handler can rely on them.
            InitializeComponent(fieldName, IGR, naimen, depthFrom, depthTo, cons);
            isInitComp = true;

            this.formHeight = this.Height;
            this.formWidth = this.Width;

            this.c1FlexGridWidth = c1FlexGrid.Width;
            this.c1FlexGridHeight = c1FlexGrid.Height;

            this.btnOkLeft = btn_ok.Left;
            this.btnOkTop = btn_ok.Top;

            this.btnCancelLeft = btn_cancel.Left;
            this.btnCancelTop = btn_cancel.Top;

            this.box_dtypeLeft = box_dtype.Left;
            this.box_dtypeTop = box_dtype.Top;

            this.bottomDepthLabelTop = bottomDepthLabel.Top;

            this.RGEinfoLabelWidth = RGEinfoLabel.Width;

            c1FlexGrid.Cols["Cons"].Caption = fieldName;
            RGEinfoLabel.Text = naimen + " (" + IGR + ")";
            // Two decimals each, e.g. depthFrom 2.5 with baseOtm 100 gives "2.50м, отм.97.50м".
            topDepthLabel.Text = string.Format("{0,0:F2}м, отм.{1,0:F2}м", depthFrom, baseOtm - depthFrom);
            bottomDepthLabel.Text = string.Format("{0,0:F2}м, отм.{1,0:F2}м", depthTo, baseOtm - depthTo);
            c1FlexGrid.Cols["Cons"].ComboList = "Твердая|Полутвердая|Тугопластичная|Пластичная|Мягкопластичная|Текучепластичная|Текучая";
            // Codes 10 and above switch the column's drop-down to the second set of three values;
            // codes 0–6 keep the seven-value list.
            if (cons >= 10)
                c1FlexGrid.Cols["Cons"].ComboList = "Маловлажный|Влажный|Насыщенный водой";

            // Row 1 first covers the whole layer: with depthFrom 2, depthTo 5 and baseOtm 100 it
            // holds 2, 5, thickness 3 and Otm 95.
            C1.Win.C1FlexGrid.Row row1 = c1FlexGrid.Rows.Add();
            row1["DepthFrom"] = depthFrom;
            row1["DepthTo"] = depthTo;
            row1["Thickness"] = depthTo - depthFrom;
            row1["Otm"] = baseOtm - depthTo;
            // Codes 0–6 and 10–12 map to the combo texts; any other code leaves the cell empty.
            // btn_ok_Click maps the texts back to the same codes.
            switch (cons)
            {
                case 0:
                    row1["Cons"] = "Твердая";
                    break;
                case 1:
                    row1["Cons"] = "Полутвердая";
                    break;
                case 2:
                    row1["Cons"] = "Тугопластичная";
                    break;
                case 3:
                    row1["Cons"] = "Пластичная";
                    break;
                case 4:
                    row1["Cons"] = "Мягкопластичная";
                    break;
                case 5:
                    row1["Cons"] = "Текучепластичная";
                    break;
                case 6:
                    row1["Cons"] = "Текучая";
                    break;
                case 10:
                    row1["Cons"] = "Маловлажный";
                    break;
                case 11:
                    row1["Cons"] = "Влажный";
                    break;
                case 12:
                    row1["Cons"] = "Насыщенный водой";
                    break;
                default:
                    row1["Cons"] = "";
                    break;
            }
            // With sub-intervals present, row 1 is cut to end where the first one starts. With
            // from [3] and to [5], row 1 becomes 2–3 (thickness 1, Otm 97) and row 2 is 3–5. The
            // lists are indexed together, so depthToArray and consArray must hold at least as many
            // items as depthFromArray.
            if (depthFromArray.Count > 0)
            {
                row1["DepthTo"] = depthFromArray[0];
                row1["Thickness"] = depthFromArray[0] - depthFrom;
                row1["Otm"] = baseOtm - depthFromArray[0];
                for (int i = 0; i < depthFromArray.Count; i++)
                {
                    C1.Win.C1FlexGrid.Row row = c1FlexGrid.Rows.Add();
                    row["DepthFrom"] = depthFromArray[i];
                    row["DepthTo"] = depthToArray[i];
                    row["Thickness"] = depthToArray[i] - depthFromArray[i];
                    row["Otm"] = baseOtm - depthToArray[i];
                    switch (consArray[i])
                    {
                        case 0:
                            row["Cons"] = "Твердая";
                            break;
                        case 1:
                            row["Cons"] = "Полутвердая";
                            break;
                        case 2:
                            row["Cons"] = "Тугопластичная";
                            break;
                        case 3:
                            row["Cons"] = "Пластичная";
                            break;
                        case 4:
                            row["Cons"] = "Мягкопластичная";
                            break;
                        case 5:
                            row["Cons"] = "Текучепластичная";
                            break;
                        case 6:
                            row["Cons"] = "Текучая";
                            break;
                        case 10:
                            row["Cons"] = "Маловлажный";
                            break;
                        case 11:
                            row["Cons"] = "Влажный";
                            break;
                        case 12:
                            row["Cons"] = "Насыщенный водой";
                            break;
                        default:
                            row["Cons"] = "";
                            break;
                    }

                }
            }
		}
        /// <summary>
        /// Owner-draw mode is what makes c1FlexGrid_OwnerDrawCell fire. The named styles come from
        /// the grid's StyleInfo resource. DepthFrom and Otm are always read-only; the final branch
        /// repeats the radio-button handlers' choice of which of DepthTo or Thickness can be
        /// edited.
        /// </summary>
        private void RgeOnHoleForm_Load(object sender, EventArgs e)
        {

            showHatch = true;
            c1FlexGrid.Rows[0].AllowResizing = false;
            c1FlexGrid.Rows[0].Height = 20;
            c1FlexGrid.Rows.MinSize = 20;
            c1FlexGrid.Rows.MaxSize = 150;
            c1FlexGrid.Rows.DefaultSize = 20;
            c1FlexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            // Applies the 20–150 row-height limits set just above to the rows the constructor
            // added.
            c1FlexGrid.AutoSizeRows();
            c1FlexGrid.Cols["DepthFrom"].Style = c1FlexGrid.Styles["ReadOnly_D"];
            c1FlexGrid.Cols["DepthFrom"].Style.Format = "0.00";
            c1FlexGrid.Cols["DepthTo"].Style = c1FlexGrid.Styles["Normal_D"];
            c1FlexGrid.Cols["DepthTo"].Style.Format = "0.00";
            c1FlexGrid.Cols["Thickness"].Style = c1FlexGrid.Styles["Normal_D"];
            c1FlexGrid.Cols["Thickness"].Style.Format = "0.00";
            c1FlexGrid.Cols["Otm"].Style = c1FlexGrid.Styles["ReadOnly_D"];
            c1FlexGrid.Cols["Otm"].Style.Format = "0.00";
            if (btn_depth.Checked)
            {
                c1FlexGrid.Cols["DepthTo"].Style = c1FlexGrid.Styles["Normal_D"];
                c1FlexGrid.Cols["DepthTo"].Style.Format = "0.00";
                c1FlexGrid.Cols["Thickness"].Style = c1FlexGrid.Styles["ReadOnly_D"];
                c1FlexGrid.Cols["Thickness"].Style.Format = "0.00";
                c1FlexGrid.Cols["DepthTo"].AllowEditing = true;
                c1FlexGrid.Cols["Thickness"].AllowEditing = false;
                return;
            }
            else
            {
                c1FlexGrid.Cols["DepthTo"].Style = c1FlexGrid.Styles["ReadOnly_D"];
                c1FlexGrid.Cols["DepthTo"].Style.Format = "0.00";
                c1FlexGrid.Cols["Thickness"].Style = c1FlexGrid.Styles["Normal_D"];
                c1FlexGrid.Cols["Thickness"].Style.Format = "0.00";
                c1FlexGrid.Cols["DepthTo"].AllowEditing = false;
                c1FlexGrid.Cols["Thickness"].AllowEditing = true;
            }
            return;




        }

        /// <summary>
        /// Example with the lock item unchecked: if the form grows 100 wider and 50 taller and the
        /// grid was recorded at 560x196, the grid becomes 660x246. OK, Cancel and the mode box move
        /// right 100 and down 50, the bottom depth label moves down 50, and the info label widens
        /// by 100.
        /// </summary>
        private void RgeOnHoleForm_Layout(object sender, LayoutEventArgs e)
        {
            if (!isInitComp)
                return;

            // While locked, each layout re-records the current sizes, so controls stay where they
            // are. After unlocking, later resizes are measured from the last size recorded while
            // locked.
            if (this.зафиксироватьЭлементыОкнаToolStripMenuItem.Checked)
            {
                this.formHeight = this.Height;
                this.formWidth = this.Width;

                this.c1FlexGridWidth = c1FlexGrid.Width;
                this.c1FlexGridHeight = c1FlexGrid.Height;

                this.btnOkLeft = btn_ok.Left;
                this.btnOkTop = btn_ok.Top;

                this.btnCancelLeft = btn_cancel.Left;
                this.btnCancelTop = btn_cancel.Top;

                this.box_dtypeLeft = box_dtype.Left;
                this.box_dtypeTop = box_dtype.Top;

                this.bottomDepthLabelTop = bottomDepthLabel.Top;

                this.RGEinfoLabelWidth = RGEinfoLabel.Width;

            }
            else
            {
                int deltaW = this.Width - formWidth;
                int deltaH = this.Height - formHeight;

                c1FlexGrid.Width = c1FlexGridWidth + deltaW;
                c1FlexGrid.Height = c1FlexGridHeight + deltaH;

                btn_ok.Left = btnOkLeft + deltaW;
                btn_ok.Top = btnOkTop + deltaH;

                btn_cancel.Left = btnCancelLeft + deltaW;
                btn_cancel.Top = btnCancelTop + deltaH;

                box_dtype.Left = box_dtypeLeft + deltaW;
                box_dtype.Top = box_dtypeTop + deltaH;

                bottomDepthLabel.Top = bottomDepthLabelTop + deltaH;

                RGEinfoLabel.Width = RGEinfoLabelWidth + deltaW;
            }

            
        }

        /// <summary>
        /// Flips the lock state the Layout handler reads. Nothing else happens until the next
        /// layout.
        /// </summary>
        private void зафиксироватьЭлементыОкнаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.зафиксироватьЭлементыОкнаToolStripMenuItem.Checked)
                this.зафиксироватьЭлементыОкнаToolStripMenuItem.Checked = false;
            else
                this.зафиксироватьЭлементыОкнаToolStripMenuItem.Checked = true;
        }

        /// <summary>
        /// Replaces the font of every grid style with size 8.25 in the same family, resets the
        /// header and default row height to 20, then re-fits the rows.
        /// крупныйToolStripMenuItem_Click does the same with 10 and 22.
        /// </summary>
        private void обычныйToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.обычныйToolStripMenuItem.Checked = true;
            this.крупныйToolStripMenuItem.Checked = false;

            for (int i = 0; i < c1FlexGrid.Styles.Count; i++)
            {
                c1FlexGrid.Styles[i].Font = new Font(c1FlexGrid.Styles[i].Font.FontFamily, 8.25f);
            }

            c1FlexGrid.Rows.DefaultSize = 20;
            c1FlexGrid.Rows[0].Height = 20;
            c1FlexGrid.AutoSizeRows();
        }

        private void крупныйToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.крупныйToolStripMenuItem.Checked = true;
            this.обычныйToolStripMenuItem.Checked = false;

            for (int i = 0; i < c1FlexGrid.Styles.Count; i++)
            {
                c1FlexGrid.Styles[i].Font = new Font(c1FlexGrid.Styles[i].Font.FontFamily, 10f);
            }

            c1FlexGrid.Rows.DefaultSize = 22;
            c1FlexGrid.Rows[0].Height = 22;
            c1FlexGrid.AutoSizeRows();
        }

        /// <summary>
        /// Width 0 hides the "Hatch" column and 40 shows it again. showHatch also stops the
        /// owner-draw code, and Refresh repaints with the new state.
        /// </summary>
        private void показатьШтриховкуToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.показатьШтриховкуToolStripMenuItem.Checked == true)
            {
                this.показатьШтриховкуToolStripMenuItem.Checked = false;
                showHatch = false;
                c1FlexGrid.Cols["Hatch"].Width = 0;

            }
            else
            {
                this.показатьШтриховкуToolStripMenuItem.Checked = true;
                showHatch = true;
                c1FlexGrid.Cols["Hatch"].Width = 40;
            }

            c1FlexGrid.Refresh();
        }


        /// <summary>
        /// CheckedChanged fires on both radio buttons when the choice changes, and both handlers
        /// run the same idempotent setup keyed on btn_depth.Checked, so running it twice is
        /// harmless. FinishEditing first commits an edit in progress so it is handled under the old
        /// mode.
        /// </summary>
        private void btn_depth_CheckedChanged(object sender, EventArgs e)
        {
            c1FlexGrid.FinishEditing();

            if (c1FlexGrid.Editor != null)
            {
                if (c1FlexGrid.Editor.CausesValidation)
                {
                    // can't leave the current cell
                    return;
                }
            }

            // Depth mode: the user types DepthTo and Thickness is computed. Otherwise the user
            // types Thickness and DepthTo is computed. AfterEdit handles both cases.
            if (btn_depth.Checked)
            {
                c1FlexGrid.Cols["DepthTo"].Style = c1FlexGrid.Styles["Normal_D"];
                c1FlexGrid.Cols["DepthTo"].Style.Format = "0.00";
                c1FlexGrid.Cols["Thickness"].Style = c1FlexGrid.Styles["ReadOnly_D"];
                c1FlexGrid.Cols["Thickness"].Style.Format = "0.00";
                c1FlexGrid.Cols["DepthTo"].AllowEditing = true;
                c1FlexGrid.Cols["Thickness"].AllowEditing = false;
                return;
            }
            else
            {
                c1FlexGrid.Cols["DepthTo"].Style = c1FlexGrid.Styles["ReadOnly_D"];
                c1FlexGrid.Cols["DepthTo"].Style.Format = "0.00";
                c1FlexGrid.Cols["Thickness"].Style = c1FlexGrid.Styles["Normal_D"];
                c1FlexGrid.Cols["Thickness"].Style.Format = "0.00";
                c1FlexGrid.Cols["DepthTo"].AllowEditing = false;
                c1FlexGrid.Cols["Thickness"].AllowEditing = true;
            }
        }
        /// <summary>
        /// Same steps as btn_depth_CheckedChanged; it tests btn_depth rather than btn_thick, so
        /// both handlers reach the same result.
        /// </summary>
        private void btn_thick_CheckedChanged(object sender, EventArgs e)
        {
            c1FlexGrid.FinishEditing();

            if (c1FlexGrid.Editor != null)
            {
                if (c1FlexGrid.Editor.CausesValidation)
                {
                    // can't leave the current cell
                    return;
                }
            }


            if (btn_depth.Checked)
            {
                c1FlexGrid.Cols["DepthTo"].Style = c1FlexGrid.Styles["Normal_D"];
                c1FlexGrid.Cols["DepthTo"].Style.Format = "0.00";
                c1FlexGrid.Cols["Thickness"].Style = c1FlexGrid.Styles["ReadOnly_D"];
                c1FlexGrid.Cols["Thickness"].Style.Format = "0.00";
                c1FlexGrid.Cols["DepthTo"].AllowEditing = true;
                c1FlexGrid.Cols["Thickness"].AllowEditing = false;
                return;
            }
            else
            {
                c1FlexGrid.Cols["DepthTo"].Style = c1FlexGrid.Styles["ReadOnly_D"];
                c1FlexGrid.Cols["DepthTo"].Style.Format = "0.00";
                c1FlexGrid.Cols["Thickness"].Style = c1FlexGrid.Styles["Normal_D"];
                c1FlexGrid.Cols["Thickness"].Style.Format = "0.00";
                c1FlexGrid.Cols["DepthTo"].AllowEditing = false;
                c1FlexGrid.Cols["Thickness"].AllowEditing = true;
            }
        }
        /// <summary>
        /// With four rows (header, two data rows, add-new row), either data row can still be
        /// deleted, including row 1. normalDepts then checks the remaining row's start against
        /// IGR_DepthFrom when OK is pressed.
        /// </summary>
        private void c1FlexGrid_BeforeDeleteRow(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Deleting is refused once the grid is down to the header, the layer's own row and the add-new row.
            if (c1FlexGrid.Rows.Count <= 3)
                e.Cancel = true;
        }

        private void c1FlexGrid_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
        {
            // Only column 1 of data rows is custom-painted. All other cells keep default drawing.
            if ((e.Col == 1) & (e.Row > 0) & showHatch)
            {
                Pen bgPen = new Pen(SystemColors.WindowText, 1);
                Pen drawPen = new Pen(SystemColors.Control, 1);
                SolidBrush bgBrush = new SolidBrush(SystemColors.Window);
                SolidBrush fillBrush = new SolidBrush(SystemColors.WindowText);
                // Despite their names, bgPen and both hatch brushes draw in the WindowText color
                // on the Window color, and drawPen draws the right and bottom borders in the
                // Control color.
                HatchBrush blueBrush = new HatchBrush(HatchStyle.BackwardDiagonal, SystemColors.WindowText, SystemColors.Window);
                HatchBrush spaceBrush = new HatchBrush(HatchStyle.ForwardDiagonal, SystemColors.WindowText, SystemColors.Window);

                //очищаем ячейку от дефолтной окраски
                e.Graphics.FillRectangle(bgBrush, e.Bounds);

                //выравнивание границ 
                Rectangle rect = e.Bounds;
                int rx1 = rect.Left;
                // Drawing starts one pixel above the cell and the bottom line sits one pixel
                // inside it, so the borders line up with the default gridlines.
                int ry1 = rect.Top - 1;
                int rx2 = rect.Right;
                int ry2 = rect.Bottom - 1;

                e.Graphics.DrawLine(drawPen, rx2 - 1, ry1, rx2 - 1, ry2);//правая крайняя линия
                e.Graphics.DrawLine(drawPen, rx1, ry2, rx2, ry2);//нижняя крайняя линия

                // The pattern is chosen from the displayed "Cons" text, so a value from the
                // seven-value list and one from the three-value list can share a pattern. Empty or
                // unknown text gets only the cleared background.
                string cons = Convert.ToString(c1FlexGrid.Rows[e.Row]["Cons"]);
                switch (cons)
                {
                    case "Твердая":
                    case "Маловлажный":
                        {
                            // Horizontal lines every 4 pixels while the offset is below the cell
                            // height. A 20-pixel cell gets lines at 4, 8, 12 and 16; the 8-pixel
                            // branch below gets 8 and 16.
                            int yT = 4;//координата по Y для прорисовки линии
                            while (yT < e.Bounds.Height)//пока координата не выйдет за границы ячейки
                            {
                                e.Graphics.DrawLine(bgPen, rx1, ry1 + yT, rx2 - 1, ry1 + yT);//рисуем очередную линию
                                yT = yT + 4;//увеличиваем координату 
                            }
                            break;
                        }
                    case "Полутвердая":
                        {
                            int yPT = 8;
                            while (yPT < e.Bounds.Height)
                            {
                                e.Graphics.DrawLine(bgPen, rx1, ry1 + yPT, rx2 - 1, ry1 + yPT);
                                yPT = yPT + 8;
                            }
                            break;
                        }
                    case "Тугопластичная":
                        {
                            // A single vertical line at the horizontal centre, e.g. left 10 and
                            // right 50 give x = 30.
                            int x_mid = (rx1 + rx2) / 2;
                            e.Graphics.DrawLine(bgPen, x_mid, ry1, x_mid, ry2);

                            break;
                        }
                    case "Пластичная":
                    case "Мягкопластичная":
                    case "Влажный":
                        {
                            e.Graphics.FillRectangle(blueBrush, e.Bounds);
                            break;
                        }
                    case "Текучепластичная":
                        {
                            e.Graphics.FillRectangle(spaceBrush, e.Bounds);
                            break;
                        }
                    case "Текучая":
                    case "Насыщенный водой":
                        {
                            e.Graphics.FillRectangle(fillBrush, e.Bounds);
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }                           //рисуем стандартное содержимое ячейки
                e.DrawCell(C1.Win.C1FlexGrid.DrawCellFlags.Content);

            }

        }

        /// <summary>
        /// Row 1 becomes the IGR_ bounds and code, and rows 2 up to the row before the add-new row
        /// become the lists. Nothing is written unless normalDepts accepts the grid.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (!normalDepts())
            {
                MessageBox.Show("Ошибка задания глубин и мощностей.\nДля сохранения данных откорректируйте глубины.");
                return;
            }

            //DepthFrom
            double depthFrom = Convert.ToDouble(c1FlexGrid.GetData(1, 2));
            //DepthTo
            double depthTo = Convert.ToDouble(c1FlexGrid.GetData(1, 3));
            //Consisten
            string consS = Convert.ToString(c1FlexGrid.GetData(1, 6));

            // Text that matches none of the names, including an empty cell, is stored as 0, the
            // same code as the first name.
            int Cons = 0;

            if (consS == "Твердая")
                Cons = 0;
            else if (consS == "Полутвердая")
                Cons = 1;
            else if (consS == "Тугопластичная")
                Cons = 2;
            else if (consS == "Пластичная")
                Cons = 3;
            else if (consS == "Мягкопластичная")
                Cons = 4;
            else if (consS == "Текучепластичная")
                Cons = 5;
            else if (consS == "Текучая")
                Cons = 6;
            else if (consS == "Маловлажный")
                Cons = 10;
            else if (consS == "Влажный")
                Cons = 11;
            else if (consS == "Насыщенный водой")
                Cons = 12;

            IGR_DepthFrom = depthFrom;
            IGR_DepthTo = depthTo;
            IGR_Cons = Cons;

            IGR_DepthFromArray.Clear();
            IGR_DepthToArray.Clear();
            IGR_ConsArray.Clear();

            // The last grid row is the add-new row, so Count - 1 is excluded; the loop runs from
            // row 2 to row Count - 2.
            for (int i = 2; i < c1FlexGrid.Rows.Count - 1; i++)
            {
                //DepthFrom
                double depthFrom1 = Convert.ToDouble(c1FlexGrid.GetData(i, 2));
                //DepthTo
                double depthTo1 = Convert.ToDouble(c1FlexGrid.GetData(i, 3));
                //Consisten
                string consS1 = Convert.ToString(c1FlexGrid.GetData(i, 6));

                int Cons1 = 0;

                if (consS1 == "Твердая")
                    Cons1 = 0;
                else if (consS1 == "Полутвердая")
                    Cons1 = 1;
                else if (consS1 == "Тугопластичная")
                    Cons1 = 2;
                else if (consS1 == "Пластичная")
                    Cons1 = 3;
                else if (consS1 == "Мягкопластичная")
                    Cons1 = 4;
                else if (consS1 == "Текучепластичная")
                    Cons1 = 5;
                else if (consS1 == "Текучая")
                    Cons1 = 6;
                else if (consS1 == "Маловлажный")
                    Cons1 = 10;
                else if (consS1 == "Влажный")
                    Cons1 = 11;
                else if (consS1 == "Насыщенный водой")
                    Cons1 = 12;


                IGR_DepthFromArray.Add(depthFrom1);
                IGR_DepthToArray.Add(depthTo1);
                IGR_ConsArray.Add(Cons1);

            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Column 3 is DepthTo, 4 Thickness, 5 Otm and 2 DepthFrom. Example: rows 2–3 and 3–5;
        /// setting row 1's DepthTo to 3.5 gives thickness 1.5 and Otm baseOtmetka − 3.5, then row 2
        /// starts at 3.5 with thickness 1.5. Row 2's Otm stays the same because its DepthTo did not
        /// change.
        /// </summary>
        private void c1FlexGrid_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
			if(e.Cancel)
				return;

			if(e.Col == 3)
			{
				// For rows after the first, an edited row that is not empty first takes its start
				// from the row above. Row 1's start is never changed here.
				if((e.Row > 1) && (!rowIsEmpty(e.Row)))
				{
					double depthTo = Convert.ToDouble(c1FlexGrid.GetData(e.Row - 1, 3));
					c1FlexGrid.SetData(e.Row, 2, depthTo);
                }

				double currDepthTo = Convert.ToDouble(c1FlexGrid.GetData(e.Row, 3));
				double currDepthFrom = Convert.ToDouble(c1FlexGrid.GetData(e.Row, 2));

				double currThickness = currDepthTo - currDepthFrom;
				c1FlexGrid.SetData(e.Row, 4, currThickness);

				double currBottomOtm = baseOtmetka - currDepthTo;
				c1FlexGrid.SetData(e.Row, 5, currBottomOtm);

				// The next row is updated only if it exists and holds data, so the add-new row is
				// not filled in.
				if((e.Row < c1FlexGrid.Rows.Count - 1) && (!rowIsEmpty(e.Row + 1)))
				{
					c1FlexGrid.SetData(e.Row + 1, 2, currDepthTo);

					currThickness = Convert.ToDouble(c1FlexGrid.GetData(e.Row + 1, 3)) - currDepthTo;
					c1FlexGrid.SetData(e.Row + 1, 4, currThickness);
				}
			}

			if(e.Col == 4)
			{
                if ((e.Row > 1) && (!rowIsEmpty(e.Row)))
				{
					double depthTo = Convert.ToDouble(c1FlexGrid.GetData(e.Row - 1, 3));
					c1FlexGrid.SetData(e.Row, 2, depthTo);
				}

				// Thickness mode: the end depth is start plus the typed thickness, e.g. 3 + 1.5 =
				// 4.5. The neighbour is then updated as in the DepthTo case.
				double currDepthTo = Convert.ToDouble(c1FlexGrid.GetData(e.Row, 2)) + Convert.ToDouble(c1FlexGrid.GetData(e.Row, 4));
				c1FlexGrid.SetData(e.Row, 3, currDepthTo);

				double currBottomOtm = baseOtmetka - currDepthTo;
				c1FlexGrid.SetData(e.Row, 5, currBottomOtm);
                if ((e.Row < c1FlexGrid.Rows.Count - 1) && (!rowIsEmpty(e.Row + 1)))
				{
					c1FlexGrid.SetData(e.Row + 1, 2, currDepthTo);

					double currThickness = Convert.ToDouble(c1FlexGrid.GetData(e.Row + 1, 3)) - currDepthTo;
					c1FlexGrid.SetData(e.Row + 1, 4, currThickness);
                }
			}

            c1FlexGrid.Refresh();
        }
        /// <summary>
        /// Treats the header row and out-of-range indices as empty. A data row counts as empty only
        /// when all four depth values convert to 0 and the "Cons" text is blank; Convert turns a
        /// null cell into 0 or an empty string.
        /// </summary>
        public bool rowIsEmpty(int i)
        {
            if (i <= 0 || i >= c1FlexGrid.Rows.Count)
                return true;

            if (Convert.ToDouble(c1FlexGrid.GetData(i, 2)) != 0) return false;
            if (Convert.ToDouble(c1FlexGrid.GetData(i, 3)) != 0) return false;
            if (Convert.ToDouble(c1FlexGrid.GetData(i, 4)) != 0) return false;
            if (Convert.ToDouble(c1FlexGrid.GetData(i, 5)) != 0) return false;
            if (Convert.ToString(c1FlexGrid.GetData(i, 6)).Trim() != "") return false;

            return true;
        }
        /// <summary>
        /// Every comparison allows a difference of 0.0001. With IGR bounds 2–5 and rows 2–3, 3–5
        /// followed by the add-new row (Count 4), it checks row 1's start 2, row 2's end 5, the 3/3
        /// joint, and that each row's start is not above its end.
        /// </summary>
        public bool normalDepts()
        {
            // Fewer than two rows means there is no data row at all, which is rejected.
            if (c1FlexGrid.Rows.Count < 2)
                return false;

            double begin1 = Convert.ToDouble(c1FlexGrid.GetData(1, 2));
            if ((begin1 < IGR_DepthFrom - 0.0001) || (begin1 > IGR_DepthFrom + 0.0001))
                return false;

            double end1 = Convert.ToDouble(c1FlexGrid.GetData(c1FlexGrid.Rows.Count - 2, 3));
            if ((end1 < IGR_DepthTo - 0.0001) || (end1 > IGR_DepthTo + 0.0001))
                return false;

            // Runs from row 1 to row Count - 3, so each data row's end is matched with the next
            // data row's start and the add-new row is never compared.
            for (int i = 1; i < c1FlexGrid.Rows.Count - 2; i++)
            {
                double end = Convert.ToDouble(c1FlexGrid.GetData(i, 3));
                double begin = Convert.ToDouble(c1FlexGrid.GetData(i + 1, 2));
                if ((end < begin - 0.0001) || (end > begin + 0.0001))
                    return false;
            }


            // Zero-thickness rows pass; only a start deeper than the end (beyond the tolerance)
            // fails.
            for (int i = 1; i < c1FlexGrid.Rows.Count - 1; i++)
            {
                double begin = Convert.ToDouble(c1FlexGrid.GetData(i, 2));
                double end = Convert.ToDouble(c1FlexGrid.GetData(i, 3));
                if (begin > end + 0.0001)
                    return false;
            }




            return true;
        }

        private void справкаToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Passes this form to ShowHelp as the calling window.
            HelpUtils helpUtils = new HelpUtils();
            helpUtils.ShowHelp(this);

            }

    }
}
