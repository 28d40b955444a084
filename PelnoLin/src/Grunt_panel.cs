/*
 * A fixed-layout panel: a bold bordered name label above text boxes for description, scale and
 * code.
 */
namespace PelnoLin
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Detail panel of a GRUNT node in EditTemplateForm: name, description, hatch scale and code.
    /// </summary>
    public class Grunt_panel : UserControl
    {
        /// <summary>
        /// Public, like the three boxes, so outside code sets and reads them.
        /// </summary>
        public Label name_label;
        public TextBox descr_box;
        public TextBox Scale_box;
        public TextBox code_box;
        private Label label1;
        private Label label2;
        private Label label3;

        public Grunt_panel()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.name_label = new Label();
            this.label1 = new Label();
            this.descr_box = new TextBox();
            this.label2 = new Label();
            this.Scale_box = new TextBox();
            this.label3 = new Label();
            this.code_box = new TextBox();
            base.SuspendLayout();
            this.name_label.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.name_label.BorderStyle = BorderStyle.Fixed3D;
            this.name_label.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.name_label.Location = new Point(15, 13);
            this.name_label.Name = "name_label";
            this.name_label.Size = new Size(285, 18);
            this.name_label.TabIndex = 0;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 37);
            this.label1.Name = "label1";
            this.label1.Size = new Size(60, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Описание:";
            this.descr_box.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.descr_box.Location = new Point(15, 56);
            this.descr_box.Multiline = true;
            this.descr_box.Name = "descr_box";
            this.descr_box.ScrollBars = ScrollBars.Vertical;
            this.descr_box.Size = new Size(285, 80);
            this.descr_box.TabIndex = 2;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 150);
            this.label2.Name = "label2";
            this.label2.Size = new Size(54, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Масштаб:";
            this.Scale_box.Location = new Point(72, 147);
            this.Scale_box.Name = "Scale_box";
            this.Scale_box.Size = new Size(81, 20);
            this.Scale_box.TabIndex = 4;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(164, 150);
            this.label3.Name = "label3";
            this.label3.Size = new Size(29, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Код:";
            this.code_box.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.code_box.Location = new Point(199, 147);
            this.code_box.Name = "code_box";
            this.code_box.Size = new Size(101, 20);
            this.code_box.TabIndex = 6;
            base.AutoScaleDimensions = new SizeF(6F, 13F);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.name_label);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.descr_box);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.Scale_box);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.code_box);
            base.Name = "Grunt_panel";
            base.Size = new Size(315, 291);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
