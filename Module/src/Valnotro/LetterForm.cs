using System;
using System.Windows.Forms;

namespace Valnotro.Forms
{
  /// <summary>
  /// Letter (notice) listing the roles it is written for, with a name and a number of road works. The caller
  /// sets the fields before showing the form; OK keeps what the user changed in them.
  /// </summary>
  public partial class LetterForm : Form
  {
    public bool createForeman;
    public bool createEtalon;
    public bool createHolder;
    public bool createEquip;
    public bool createbrigadier;
    public bool createDefectoscopist;
    public bool createTuner;
    public bool createTekhnik;
    public string MayName;
    public int DorRab;

    public LetterForm()
    {
      InitializeComponent();
      Load += LetterForm_Load;
    }

    private void LetterForm_Load(object sender, EventArgs e)
    {
      checkForeman.Checked = createForeman;
      checkEtalon.Checked = createEtalon;
      checkHolder.Checked = createHolder;
      checkEquip.Checked = createEquip;
      checkBrigadier.Checked = createbrigadier;
      checkDefectoscopist.Checked = createDefectoscopist;
      checkTuner.Checked = createTuner;
      checkTekhnik.Checked = createTekhnik;
      textBoxMayName.Text = MayName;
      numDorRab.Value = DorRab;
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
      createForeman = checkForeman.Checked;
      createEtalon = checkEtalon.Checked;
      createHolder = checkHolder.Checked;
      createEquip = checkEquip.Checked;
      createbrigadier = checkBrigadier.Checked;
      createDefectoscopist = checkDefectoscopist.Checked;
      createTuner = checkTuner.Checked;
      createTekhnik = checkTekhnik.Checked;
      MayName = textBoxMayName.Text;
      DorRab = (int)numDorRab.Value;
      DialogResult = DialogResult.OK;
    }
  }
}
