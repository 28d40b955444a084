namespace PelnoLin
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Main window. It holds the template file (tmpl_file, tmpl_document and its two template
    /// containers), the patterns of the .pat file (hatchList), and a Param_panel for editing a
    /// soil property. The panel shows the name of the chosen pattern on hatch_label and draws
    /// dopHatch / zamHatch at their scales into hatch_panel. The "Шаблоны..." button opens
    /// EditTemplateForm with this form as its parentForm.
    /// </summary>
    public class MainForm : Form
    {
        public string tmpl_file = "";
        public XmlDocument tmpl_document;
        public XmlNode gruntShablonsNode;
        public XmlNode propertyShablonsNode;
        public HatchList hatchList = new HatchList();
        public Hatch dopHatch;
        public Hatch zamHatch;
        public double dopHatchScale;
        public double zamHatchScale;
        public bool redrawHatch = true;
        public Label hatch_label;
        public Panel hatch_panel;
        private Param_panel param_panel1;
        private Button templates_btn;
        private Label label1;
        private Label file_label;

        public MainForm(string tmplFile, string hatchFile)
        {
            this.InitializeComponent();
            // A new property starts as a list (PARAM_LIST is index 0) with no values.
            this.param_panel1.type_cb.SelectedIndex = 0;
            this.param_panel1.prop_table.Rows.RemoveRange(1, this.param_panel1.prop_table.Rows.Count - 1);
            this.tmpl_file = tmplFile;
            this.file_label.Text = tmplFile;
            this.openTemplates();
            this.hatchList.hatchFile = hatchFile;
            this.hatchList.loadHatch();
        }

        /// <summary>
        /// Reads the template file again and finds the GRUNTSHABLONS and PROPERTYSHABLONS
        /// containers, wherever they sit under the root.
        /// </summary>
        private void openTemplates()
        {
            this.tmpl_document = new XmlDocument();
            this.tmpl_document.Load(this.tmpl_file);
            this.gruntShablonsNode = this.tmpl_document.GetElementsByTagName("GRUNTSHABLONS")[0];
            this.propertyShablonsNode = this.tmpl_document.GetElementsByTagName("PROPERTYSHABLONS")[0];
        }

        private void templates_btn_Click(object sender, EventArgs e)
        {
            EditTemplateForm form = new EditTemplateForm();
            form.parentForm = this;
            // Deleting in EditTemplateForm changes tmpl_document at once; after Cancel the file,
            // which was not saved, is read again so that the deletions are dropped.
            if (form.ShowDialog(this) != DialogResult.OK)
            {
                this.openTemplates();
            }
        }

        /// <summary>
        /// The replacing pattern first, the additional one over it.
        /// </summary>
        private void hatch_panel_Paint(object sender, PaintEventArgs e)
        {
            this.drawHatch(e.Graphics, this.zamHatch, this.zamHatchScale);
            this.drawHatch(e.Graphics, this.dopHatch, this.dopHatchScale);
        }

        /// <summary>
        /// Draws each line family of the pattern over the whole panel. Pattern units times scale
        /// give pixels; the origin is the bottom left corner and Y grows upward, as in the
        /// drawing. Within a family, line k starts at k * (deltaX, deltaY) in the line's own
        /// axes, and its dash list repeats along it (a negative value is a gap, 0 a dot).
        /// </summary>
        private void drawHatch(Graphics g, Hatch hatch, double scale)
        {
            if (hatch == null)
            {
                return;
            }
            Size size = this.hatch_panel.ClientSize;
            Pen pen = new Pen(Color.Black, 0);
            for (int i = 0; i < hatch.getLineCount(); i++)
            {
                HatchLine line = hatch.getLine(i);
                GraphicsState state = g.Save();
                g.TranslateTransform(0, size.Height);
                g.ScaleTransform(1, -1);
                g.TranslateTransform((float)(line.X * scale), (float)(line.Y * scale));
                g.RotateTransform((float)line.angle);
                // Every point of the panel lies within radius of the family's origin.
                double radius = Math.Sqrt(size.Width * size.Width + size.Height * size.Height)
                    + Math.Sqrt(line.X * line.X + line.Y * line.Y) * Math.Abs(scale);
                double dx = line.deltaX * scale;
                double dy = line.deltaY * scale;
                double period = 0;
                for (int j = 0; j < line.getStripCount(); j++)
                {
                    period += (Math.Abs(line.getStrip(j).length) + Math.Abs(line.getStrip(j).gap)) * scale;
                }
                int count = Math.Abs(dy) < 1.0 ? 0 : (int)Math.Min(Math.Ceiling(radius / Math.Abs(dy)), 1000);
                for (int k = -count; k <= count; k++)
                {
                    float y = (float)(k * dy);
                    double x0 = k * dx;
                    if (period < 1.0)
                    {
                        g.DrawLine(pen, (float)-radius, y, (float)radius, y);
                        continue;
                    }
                    double x = x0 - Math.Ceiling((x0 + radius) / period) * period;
                    while (x < radius)
                    {
                        for (int j = 0; j < line.getStripCount(); j++)
                        {
                            HatchStrip strip = line.getStrip(j);
                            foreach (double value in new double[] { strip.length * scale, strip.gap * scale })
                            {
                                if (value >= 0)
                                {
                                    g.DrawLine(pen, (float)x, y, (float)(x + Math.Max(value, 1.0)), y);
                                }
                                x += Math.Abs(value);
                            }
                        }
                    }
                }
                g.Restore(state);
            }
            pen.Dispose();
        }

        private void InitializeComponent()
        {
            this.param_panel1 = new Param_panel();
            this.templates_btn = new Button();
            this.label1 = new Label();
            this.file_label = new Label();
            this.hatch_label = new Label();
            this.hatch_panel = new Panel();
            base.SuspendLayout();
            this.file_label.Location = new Point(12, 14);
            this.file_label.Name = "file_label";
            this.file_label.Size = new Size(420, 17);
            this.file_label.TabIndex = 0;
            this.templates_btn.Location = new Point(438, 9);
            this.templates_btn.Name = "templates_btn";
            this.templates_btn.Size = new Size(110, 23);
            this.templates_btn.TabIndex = 1;
            this.templates_btn.Text = "Шаблоны...";
            this.templates_btn.UseVisualStyleBackColor = true;
            this.templates_btn.Click += new EventHandler(this.templates_btn_Click);
            this.param_panel1.BorderStyle = BorderStyle.Fixed3D;
            this.param_panel1.Location = new Point(12, 40);
            this.param_panel1.Name = "param_panel1";
            this.param_panel1.Size = new Size(315, 291);
            this.param_panel1.TabIndex = 2;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(336, 44);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Штриховка:";
            this.hatch_label.BorderStyle = BorderStyle.Fixed3D;
            this.hatch_label.Location = new Point(336, 62);
            this.hatch_label.Name = "hatch_label";
            this.hatch_label.Size = new Size(212, 19);
            this.hatch_label.TabIndex = 4;
            this.hatch_panel.BackColor = Color.White;
            this.hatch_panel.BorderStyle = BorderStyle.Fixed3D;
            this.hatch_panel.Location = new Point(336, 87);
            this.hatch_panel.Name = "hatch_panel";
            this.hatch_panel.Size = new Size(212, 244);
            this.hatch_panel.TabIndex = 5;
            this.hatch_panel.Paint += new PaintEventHandler(this.hatch_panel_Paint);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(560, 343);
            base.Controls.Add(this.file_label);
            base.Controls.Add(this.templates_btn);
            base.Controls.Add(this.param_panel1);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.hatch_label);
            base.Controls.Add(this.hatch_panel);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.Name = "MainForm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PelnoLin";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
