/*
 * Edits a caller's compensator-block settings held in public fields. The Load handler copies the
 * fields into the controls, and OK parses every text box before it writes any field back, so a
 * rejected entry leaves all fields unchanged. Cancel leaves them unchanged too.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Utils;

namespace KbstructRec
{
  /// <summary>
  /// Settings of a standard compensator block (КБ) put on an angle: its kind, spans, offset, side and pier
  /// numbering. The caller sets the fields, shows the form, and reads the fields back when it ends with OK.
  /// </summary>
  public partial class SelectKBVars : Form
  {
    /// <summary>
    /// 0 trapezoid, 1 П-shaped block.
    /// </summary>
    public int vid;
    public double proletLen;
    public double canMinus;
    public int countModProlet;
    public int minProletov;
    public int maxProletov;
    public double vilet;
    public double angVilet;
    public int startNumber;
    public int side;
    public int numberingDir;
    /// <summary>
    /// Lengths of the trapezoid and of the П-shaped block, shown beside their kind.
    /// </summary>
    public int[] kompLen = new int[2];

    public SelectKBVars()
    {
      InitializeComponent();
      comboSide.Items.AddRange(new object[] { "Слева", "Справа" });
      comboNumberingDir.Items.AddRange(new object[] { "По ходу трассы", "Против хода трассы" });
      Load += SelectKBVars_Load;
    }

    private void SelectKBVars_Load(object sender, EventArgs e)
    {
      // The lengths from kompLen are appended to the designer captions, so kompLen must be set
      // before the form is shown.
      radioTrap.Text += " (" + kompLen[0] + " м)";
      radioPryam.Text += " (" + kompLen[1] + " м)";
      // A vid other than 0 or 1 leaves both buttons unchecked; OK then stores 0, because only a
      // checked radioPryam gives 1.
      radioTrap.Checked = vid == 0;
      radioPryam.Checked = vid == 1;
      textBoxProletLen.Text = proletLen.ToString();
      textBoxCanMinus.Text = canMinus.ToString();
      // NumericUpDown throws if a value falls outside its designer range of -100000 to 100000.
      numCountModProlet.Value = countModProlet;
      numMinProletov.Value = minProletov;
      numMaxProletov.Value = maxProletov;
      textBoxVilet.Text = vilet.ToString();
      textBoxAngVilet.Text = ConverterMod.AngleToString(angVilet);
      numStartNumber.Value = startNumber;
      // SelectedIndex accepts only -1, 0 or 1 here, since each combo holds two items; any other
      // value throws.
      comboSide.SelectedIndex = side;
      comboNumberingDir.SelectedIndex = numberingDir;
    }

    private static bool ReadDouble(TextBox box, out double value)
    {
      // The text goes through Controller.NormDouble before it is parsed with the current culture.
      if (double.TryParse(Controller.NormDouble(box.Text), NumberStyles.Any, NumberFormatInfo.CurrentInfo, out value))
        return true;
      MessageBox.Show("Неверное число: " + box.Text, "Ошибка");
      box.Focus();
      return false;
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
      double newProletLen, newCanMinus, newVilet, newAngVilet;
      if (!ReadDouble(textBoxProletLen, out newProletLen) || !ReadDouble(textBoxCanMinus, out newCanMinus)
        || !ReadDouble(textBoxVilet, out newVilet))
        return;
      // StringToAngle signals bad text with FormatException, which is handled like a bad number;
      // other exceptions propagate.
      try
      {
        newAngVilet = ConverterMod.StringToAngle(textBoxAngVilet.Text);
      }
      catch (FormatException)
      {
        MessageBox.Show("Неверный угол: " + textBoxAngVilet.Text, "Ошибка");
        textBoxAngVilet.Focus();
        return;
      }
      vid = radioPryam.Checked ? 1 : 0;
      proletLen = newProletLen;
      canMinus = newCanMinus;
      // The decimal values are truncated to int, and the ±100000 range fits.
      countModProlet = (int)numCountModProlet.Value;
      minProletov = (int)numMinProletov.Value;
      maxProletov = (int)numMaxProletov.Value;
      vilet = newVilet;
      angVilet = newAngVilet;
      startNumber = (int)numStartNumber.Value;
      side = comboSide.SelectedIndex;
      numberingDir = comboNumberingDir.SelectedIndex;
      // Setting DialogResult closes the modal form with OK.
      DialogResult = DialogResult.OK;
    }
  }
}
