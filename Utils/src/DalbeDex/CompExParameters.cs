using System;
using System.Globalization;
using System.Windows.Forms;
using Utils;

namespace DalbeDex
{
  /// <summary>
  /// How piers (ПП, СП) are arranged on a compensator block: with a given step (index 0) or by calculation
  /// (index 1). The caller sets both values, shows the form and reads them back when it ends with OK.
  /// </summary>
  public partial class CompExParameters : Form
  {
    private int indexOfRadioButton;
    private double stepValue;

    public CompExParameters()
    {
      InitializeComponent();
    }

    public int IndexOfRadioButton
    {
      get { return indexOfRadioButton; }
      set
      {
        indexOfRadioButton = value;
        radioStep.Checked = value == 0;
        radioAuto.Checked = value == 1;
      }
    }

    public double StepValue
    {
      get { return stepValue; }
      set
      {
        stepValue = value;
        textBoxStep.Text = value.ToString();
      }
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
      double step;
      if (!double.TryParse(Controller.NormDouble(textBoxStep.Text), NumberStyles.Any, NumberFormatInfo.CurrentInfo, out step))
      {
        MessageBox.Show("Неверное число: " + textBoxStep.Text, "Ошибка");
        textBoxStep.Focus();
        return;
      }
      stepValue = step;
      indexOfRadioButton = radioAuto.Checked ? 1 : 0;
      DialogResult = DialogResult.OK;
    }
  }
}
