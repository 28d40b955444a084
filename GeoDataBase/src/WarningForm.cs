using System.Windows.Forms;

namespace GeoDataBase
{
  /// <summary>
  /// Окно предупреждения: показывает в textBox1 сведения о записи, XML которой не прочитался
  /// </summary>
  public class WarningForm : Form
  {
    public TextBox textBox1;

    public WarningForm()
    {
      textBox1 = new TextBox();
      textBox1.Dock = DockStyle.Fill;
      textBox1.ReadOnly = true;
      Controls.Add(textBox1);
      ClientSize = new System.Drawing.Size(300, 24);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      StartPosition = FormStartPosition.CenterScreen;
      Text = "Предупреждение";
    }
  }
}
