/*
 * A modal list of pattern names: loadHatchList fills it from a HatchList and selects the first
 * row, OK copies the selected name to hatchName and closes with OK, Cancel closes with Cancel.
 */
namespace PelnoLin
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Pattern picker opened by Param_panel. loadHatchList fills the list with the patterns of a
    /// HatchList; OK returns DialogResult.OK with the chosen pattern's name in hatchName.
    /// </summary>
    public class HatchForm : Form
    {
        /// <summary>
        /// Keeps its empty start value unless OK closes the form, so read it only after
        /// DialogResult.OK.
        /// </summary>
        public string hatchName = "";
        private ListBox hatch_list;
        private Button OK_btn;
        private Button Cancel_btn;

        public HatchForm()
        {
            this.InitializeComponent();
        }

        public void loadHatchList(HatchList list)
        {
            this.hatch_list.Items.Clear();
            for (int i = 0; i < list.getHatchCount(); i++)
            {
                this.hatch_list.Items.Add(list.getHatch(i).name);
            }
            // Setting SelectedIndex to 0 on an empty list would throw.
            if (this.hatch_list.Items.Count > 0)
            {
                this.hatch_list.SelectedIndex = 0;
            }
        }

        private void OK_btn_Click(object sender, EventArgs e)
        {
            // With no row selected, OK and Enter do nothing and the form stays open.
            if (this.hatch_list.SelectedItem == null)
            {
                return;
            }
            this.hatchName = Convert.ToString(this.hatch_list.SelectedItem);
            base.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Cancel_btn_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.hatch_list = new ListBox();
            this.OK_btn = new Button();
            this.Cancel_btn = new Button();
            base.SuspendLayout();
            this.hatch_list.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.hatch_list.Location = new Point(12, 12);
            this.hatch_list.Name = "hatch_list";
            this.hatch_list.Size = new Size(200, 238);
            this.hatch_list.TabIndex = 0;
            this.OK_btn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.OK_btn.Location = new Point(12, 260);
            this.OK_btn.Name = "OK_btn";
            this.OK_btn.Size = new Size(75, 23);
            this.OK_btn.TabIndex = 1;
            this.OK_btn.Text = "OK";
            this.OK_btn.UseVisualStyleBackColor = true;
            this.OK_btn.Click += new EventHandler(this.OK_btn_Click);
            this.Cancel_btn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Cancel_btn.Location = new Point(93, 260);
            this.Cancel_btn.Name = "Cancel_btn";
            this.Cancel_btn.Size = new Size(75, 23);
            this.Cancel_btn.TabIndex = 2;
            this.Cancel_btn.Text = "Отмена";
            this.Cancel_btn.UseVisualStyleBackColor = true;
            this.Cancel_btn.Click += new EventHandler(this.Cancel_btn_Click);
            base.AcceptButton = this.OK_btn;
            base.CancelButton = this.Cancel_btn;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(224, 295);
            base.Controls.Add(this.hatch_list);
            base.Controls.Add(this.OK_btn);
            base.Controls.Add(this.Cancel_btn);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "HatchForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Штриховка";
            base.ResumeLayout(false);
        }
    }
}
