/*
 * Builds a fixed-size modal "About" box in code, with a label holding the module description and
 * the assembly version, and an OK button that closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GridForms
{
	/// <summary>
	/// Окно "О программе" модуля геологии.
	/// </summary>
	public class AboutForm : Form
	{
		public AboutForm()
		{
			Label label = new Label();
			// The version is read from the assembly at run time, and the "\n" splits the text over
			// the label's two-line height.
			label.Text = "Геология: диспетчер скважин, рабочий перечень грунтов\nВерсия " + typeof(AboutForm).Assembly.GetName().Version;
			label.Location = new Point(12, 12);
			label.Size = new Size(320, 40);
			Button btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Location = new Point(252, 60);
			Controls.Add(label);
			Controls.Add(btnOK);
			AcceptButton = btnOK;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(340, 95);
			Text = "О программе";
		}
	}
}
