/*
 * Copies the parent's settings into the controls on Load and writes them back into the same
 * Setting_ae object on OK. Cancel closes through its button's DialogResult and changes nothing.
 * m_parentForm must be set before the form is shown, because both handlers read its settings.
 */
using System;
using System.Windows.Forms;

namespace AngleEditor
{
    /// <summary>
    /// "Настройки": edits the precisions and the alarm and LMZ colours in the parent form's
    /// settings. The values reach the settings only on OK; the parent then rebuilds its table.
    /// </summary>
    public partial class SettingsForm : Form
    {
        public MainForm m_parentForm = null;

        public SettingsForm()
        {
            InitializeComponent();
        }

        private void SettingsForm_Load(object sender, EventArgs e)
        {
            Setting_ae settings = m_parentForm.settings;
            // NumericUpDown rejects a Value outside its Minimum to Maximum range (0 to 6, or 0 to
            // 2 for angles), so a stored precision beyond that range throws here.
            plusPrec_num.Value = settings.plusPrec;
            radiusPrec_num.Value = settings.radiusPrec;
            anglePrec_num.Value = settings.anglePrec;
            depthPrec_num.Value = settings.depthPrec;
            tangPrec_num.Value = settings.tangPrec;
            lengthPrec_num.Value = settings.lengthPrec;
            avarColor_btn.BackColor = settings.avarColor;
            lmzColor_btn.BackColor = settings.lmzColor;
        }

        // выбор цвета
        private void color_btn_Click(object sender, EventArgs e)
        {
            // Both colour buttons share this handler; the sender's BackColor is both where the
            // dialog starts and where the chosen colour is kept until OK.
            Button btn = (Button)sender;
            colorDialog.Color = btn.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
                btn.BackColor = colorDialog.Color;
        }

        private void OK_btn_Click(object sender, EventArgs e)
        {
            Setting_ae settings = m_parentForm.settings;
            settings.plusPrec = (int)plusPrec_num.Value;
            settings.radiusPrec = (int)radiusPrec_num.Value;
            settings.anglePrec = (int)anglePrec_num.Value;
            settings.depthPrec = (int)depthPrec_num.Value;
            settings.tangPrec = (int)tangPrec_num.Value;
            settings.lengthPrec = (int)lengthPrec_num.Value;
            settings.avarColor = avarColor_btn.BackColor;
            settings.lmzColor = lmzColor_btn.BackColor;

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
