/*
 * Edits the coefficients of one soil ballasting in a property grid, plus a UBO mark picker, and
 * writes them to a GruntBallastirovkaWrapper entity. The constructor fills koef from
 * BallastKoefficients and shows it in the grid. FromEntity, when called, binds an existing entity
 * and copies its fields into koef. On OK the values go back into that entity, or into a new one
 * appended to the drawing's current space.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using HostMgd.ApplicationServices;
using Teigha.DatabaseServices;
using Peldevio.Crossings;
using Application = HostMgd.ApplicationServices.Application;

namespace BallastNew
{
  /// <summary>
  /// Soil ballasting (балластировка грунтом): its coefficients in a PropertyGrid under their display names, and
  /// the UBO mark whose load qn it uses. A new ballasting starts from the coefficient store (MnpBalastData.xml);
  /// FromEntity shows a ballasting of the drawing. OK writes the values to the entity, or adds a new one.
  /// </summary>
  public partial class MnpBallastGruntForm : Form
  {
    /// <summary>
    /// Null until FromEntity binds an entity; buttonOK_Click treats null as a new ballasting.
    /// </summary>
    private GruntBallastirovkaWrapper ballastWrapper;
    /// <summary>
    /// The object the grid edits through PropDispNameWrapper, so grid changes land here, and both
    /// transfer methods read and write it.
    /// </summary>
    private BallastKoefficients koef;

    public MnpBallastGruntForm()
    {
      InitializeComponent();
      koef = BallastKoefficients.GetClone();
      comboUbo.Items.AddRange(koef.UBOs);
      // Selects the first mark only when the list has one; with an empty list SelectedItem stays
      // null, and OK then leaves QNubo untouched.
      if (comboUbo.Items.Count > 0)
        comboUbo.SelectedIndex = 0;
      propertyGridKoef.SelectedObject = new PropDispNameWrapper(koef);
    }

    public void FromEntity(GruntBallastirovkaWrapper wrapper)
    {
      ballastWrapper = wrapper;
      koef.G = wrapper.g;
      koef.Hv = wrapper.HV;
      koef.H0 = wrapper.H0;
      koef.Kpon = wrapper.Kpon;
      koef.Ngr = wrapper.nGr;
      koef.GammaN = wrapper.GammaN;
      koef.GammaGr = wrapper.GammaGr;
      koef.SetFiGrRad(wrapper.FiGr);
      koef.CGr = wrapper.CGr;
      koef.GammaS = wrapper.GammaS;
      koef.GammaV = wrapper.GammaV;
      koef.KNV = wrapper.kNV;
      koef.EGr = wrapper.eGr;
      koef.E0 = wrapper.E0;
      koef.GammaSt = wrapper.GammaSt;
      koef.Nsig = wrapper.nSig;
      koef.GammaSig = wrapper.GammaSig;
      koef.TubeDiametr = wrapper.Dn;
      koef.WallThick = wrapper.WallThick;
      koef.Lgruz = wrapper.LGruz;
      koef.Htg = wrapper.HTrGr;
      koef.Lzah = wrapper.LZah;
      koef.Bpol = wrapper.BPol;
      koef.Npolos = wrapper.NPolos;
      koef.B = wrapper.BTran;
      // The entity keeps the reciprocal of koef's Ikrut: ITran 0.02 shows as Ikrut 50, and
      // buttonOK_Click inverts it back.
      koef.Ikrut = 1.0 / wrapper.ITran;
      // The entity stores only qn, so the mark is looked up from the text form of that number.
      string mark = koef.UboMarkByQn(wrapper.QNubo.ToString());
      comboUbo.SelectedItem = mark;
      // The grid does not notice changes made to koef in code, so it is redrawn.
      propertyGridKoef.Refresh();
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
      bool isNew = ballastWrapper == null;
      if (isNew)
        ballastWrapper = new GruntBallastirovkaWrapper();
      ballastWrapper.g = koef.G;
      ballastWrapper.HV = koef.Hv;
      ballastWrapper.H0 = koef.H0;
      ballastWrapper.Kpon = koef.Kpon;
      ballastWrapper.nGr = koef.Ngr;
      ballastWrapper.GammaN = koef.GammaN;
      ballastWrapper.GammaGr = koef.GammaGr;
      // The angle passes through koef's FiGrRad and SetFiGrRad pair in both directions.
      ballastWrapper.FiGr = koef.FiGrRad();
      ballastWrapper.CGr = koef.CGr;
      ballastWrapper.GammaS = koef.GammaS;
      ballastWrapper.GammaV = koef.GammaV;
      ballastWrapper.kNV = koef.KNV;
      ballastWrapper.eGr = koef.EGr;
      ballastWrapper.E0 = koef.E0;
      ballastWrapper.GammaSt = koef.GammaSt;
      ballastWrapper.nSig = koef.Nsig;
      ballastWrapper.GammaSig = koef.GammaSig;
      ballastWrapper.Dn = koef.TubeDiametr;
      ballastWrapper.WallThick = koef.WallThick;
      ballastWrapper.LGruz = koef.Lgruz;
      ballastWrapper.HTrGr = koef.Htg;
      ballastWrapper.LZah = koef.Lzah;
      ballastWrapper.BPol = koef.Bpol;
      ballastWrapper.NPolos = koef.Npolos;
      ballastWrapper.BTran = koef.B;
      ballastWrapper.ITran = 1.0 / koef.Ikrut;
      if (comboUbo.SelectedItem != null)
      {
        double qn;
        // The mark's qn text is normalised with NormDouble before parsing with the current
        // culture; if parsing fails, QNubo keeps its previous value.
        if (double.TryParse(Utils.Controller.NormDouble(koef.QnValueByUbo((string)comboUbo.SelectedItem)), NumberStyles.Any, NumberFormatInfo.CurrentInfo, out qn))
          ballastWrapper.QNubo = qn;
      }
      if (isNew)
      {
        // Only a new wrapper is added, to the active document's current space.
        // AddNewlyCreatedDBObject hands it to the transaction, and nothing reaches the database
        // without Commit.
        Database db = Application.DocumentManager.MdiActiveDocument.Database;
        using (Transaction tr = db.TransactionManager.StartTransaction())
        {
          BlockTableRecord space = (BlockTableRecord)tr.GetObject(db.CurrentSpaceId, OpenMode.ForWrite);
          space.AppendEntity(ballastWrapper);
          tr.AddNewlyCreatedDBObject(ballastWrapper, true);
          tr.Commit();
        }
      }
      // Setting DialogResult closes the modal form; Cancel closes through buttonCancel without
      // touching the entity.
      DialogResult = DialogResult.OK;
    }
  }
}
