using System;
using System.Globalization;
using System.Windows.Forms;
using HostMgd.ApplicationServices;
using Teigha.DatabaseServices;
using Peldevio.Crossings;
using Utils;
using Application = HostMgd.ApplicationServices.Application;

namespace CaseForm
{
  /// <summary>
  /// Casing (футляр) parameters. FromEntity fills the form from a casing in the drawing and OK writes the edits
  /// back to it; without FromEntity the form starts empty and OK adds a new casing to the drawing.
  /// </summary>
  public partial class CaseParamForm : Form
  {
    private CaseWrapper caseWrapper;

    public CaseParamForm()
    {
      InitializeComponent();
    }

    public void FromEntity(CaseWrapper wrapper)
    {
      caseWrapper = wrapper;
      textBoxDiam.Text = wrapper.CaseDiam.ToString();
      textBoxWallThick.Text = wrapper.WallThick.ToString();
      textBoxIsolateWidth.Text = wrapper.IsolateWidth.ToString();
      textBoxInwallStep.Text = wrapper.InwallStep.ToString();
      checkBoxBySnip.Checked = wrapper.BySnip;
      textBoxPiketStart.Text = new Piket(wrapper.PiketStart).ToString();
      textBoxPiketEnd.Text = new Piket(wrapper.PiketEnd).ToString();
    }

    /// <summary>
    /// A number typed with ',' or '.'; an empty box counts as 0. A wrong number is reported and focused.
    /// </summary>
    internal static bool ReadDouble(TextBox box, out double value)
    {
      value = 0.0;
      if (box.Text.Trim().Length == 0
        || double.TryParse(Controller.NormDouble(box.Text), NumberStyles.Any, NumberFormatInfo.CurrentInfo, out value))
        return true;
      MessageBox.Show("Неверное число: " + box.Text, "Ошибка");
      box.Focus();
      return false;
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
      double diam, wallThick, isolateWidth, inwallStep;
      if (!ReadDouble(textBoxDiam, out diam) || !ReadDouble(textBoxWallThick, out wallThick)
        || !ReadDouble(textBoxIsolateWidth, out isolateWidth) || !ReadDouble(textBoxInwallStep, out inwallStep))
        return;
      bool isNew = caseWrapper == null;
      if (isNew)
        caseWrapper = new CaseWrapper();
      caseWrapper.CaseDiam = diam;
      caseWrapper.WallThick = wallThick;
      caseWrapper.IsolateWidth = isolateWidth;
      caseWrapper.InwallStep = inwallStep;
      caseWrapper.BySnip = checkBoxBySnip.Checked;
      caseWrapper.PiketStart = new Piket(textBoxPiketStart.Text).Value;
      caseWrapper.PiketEnd = new Piket(textBoxPiketEnd.Text).Value;
      if (isNew)
      {
        Database db = Application.DocumentManager.MdiActiveDocument.Database;
        using (Transaction tr = db.TransactionManager.StartTransaction())
        {
          BlockTableRecord space = (BlockTableRecord)tr.GetObject(db.CurrentSpaceId, OpenMode.ForWrite);
          space.AppendEntity(caseWrapper);
          tr.AddNewlyCreatedDBObject(caseWrapper, true);
          tr.Commit();
        }
      }
      DialogResult = DialogResult.OK;
    }
  }
}
