using HostMgd.ApplicationServices;
using HostMgd.EditorInput;
using Teigha.DatabaseServices;
using Teigha.Runtime;
using Peldevio.Crossings;
using Peldevio.Shelf;
using SyteRia;
using Application = HostMgd.ApplicationServices.Application;

/// <summary>
/// The commands the palette buttons send for the module's dialogs, joined to the NDrawing entry points as the
/// native commands call them: the casing and the ballasting are picked in the drawing (Enter makes a new one),
/// the compensator block settings and the pier arrangement keep their values between calls and go in and out
/// through the pointers.
/// </summary>
internal static class NDrawingCommands
{
  static int kbVid, kbCountModProlet, kbMinProletov, kbMaxProletov, kbStartNumber, kbSide, kbNumberingDir;
  static double kbProletLen, kbCanMinus, kbVilet, kbViletAng;
  static int pierIndexEdit;
  static double pierStep;

  /// <summary>
  /// The entity picked for editing, when it is of the wrapper's class; null after Enter (a new one).
  /// </summary>
  static bool PickEntity<T>(string prompt, out T entity) where T : Entity
  {
    Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;
    entity = null;
    PromptEntityResult res = ed.GetEntity(prompt);
    if (res.Status == PromptStatus.Cancel)
      return true;
    if (res.Status == PromptStatus.OK)
      entity = res.ObjectId.GetObject(OpenMode.ForWrite) as T;
    if (entity == null)
      ed.WriteMessage("\nВыбран не тот объект.");
    return entity != null;
  }

  [CommandMethod("gtpacr1")]
  public static unsafe void AddSingleCase()
  {
    CaseWrapper singleCase;
    if (!PickEntity("\nВыберите футляр для редактирования <новый>: ", out singleCase))
      return;
    NDrawing.extCreateSingleCaseForm(singleCase == null ? null : (NcDbEntity*)singleCase.UnmanagedObject);
  }

  [CommandMethod("GTPBALLASTGRUNT")]
  public static unsafe void AddBallastGrunt()
  {
    GruntBallastirovkaWrapper ballast;
    if (!PickEntity("\nВыберите балластировку для редактирования <новая>: ", out ballast))
      return;
    NDrawing.extCreateBallastGruntForm(ballast == null ? null : (NcDbEntity*)ballast.UnmanagedObject);
  }

  [CommandMethod("GTPPLKSHOWSEC")]
  public static void ShowShelfSection()
  {
    NDrawing.extShowSectionForm();
  }

  /// <summary>
  /// The shelf dialog for a new shelf (Enter) or the shelf picked; "Настройка ЦМР..." closes it with Retry, the
  /// ground model settings run and the same dialog opens again.
  /// </summary>
  [CommandMethod("GTPPLKADD")]
  public static unsafe void AddShelf()
  {
    CompositeShelfEntity shelf;
    if (!PickEntity("\nВыберите полку для редактирования <новая>: ", out shelf))
      return;
    using (CreateShelfForm form = new CreateShelfForm())
    {
      if (shelf != null && !form.FromEntity(new CompositeShelfWrapper(shelf.UnmanagedObject.ToPointer())))
        return;
      Document doc = Application.DocumentManager.MdiActiveDocument;
      DocumentLock doclock = doc.LockDocument();
      while (Application.ShowModalDialog(form) == System.Windows.Forms.DialogResult.Retry)
        CreateShelfForm.DgmSetDialog();
      doclock.Dispose();
    }
  }

  [CommandMethod("GTPNDZCB")]
  public static unsafe void UstanovkiKb()
  {
    int vid = kbVid, countModProlet = kbCountModProlet, minProletov = kbMinProletov, maxProletov = kbMaxProletov;
    int startNumber = kbStartNumber, side = kbSide, numberingDir = kbNumberingDir;
    double proletLen = kbProletLen, canMinus = kbCanMinus, vilet = kbVilet, viletAng = kbViletAng;
    if (!NDrawing.extUstanovkiKb(&vid, &proletLen, &canMinus, &countModProlet, &vilet, &viletAng, &minProletov, &maxProletov, &startNumber, &side, &numberingDir, 0, 0))
      return;
    kbVid = vid; kbCountModProlet = countModProlet; kbMinProletov = minProletov; kbMaxProletov = maxProletov;
    kbStartNumber = startNumber; kbSide = side; kbNumberingDir = numberingDir;
    kbProletLen = proletLen; kbCanMinus = canMinus; kbVilet = vilet; kbViletAng = viletAng;
    Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(string.Format(
      "\nКБ: вид {0}, пролет {1}, уменьшение {2}, изменяемых {3}, пролетов {4}-{5}, вылет {6}, угол {7}, номер {8}, сторона {9}, нумерация {10}",
      vid, proletLen, canMinus, countModProlet, minProletov, maxProletov, vilet, Utils.ConverterMod.AngleToString(viletAng), startNumber, side, numberingDir));
  }

  [CommandMethod("GTPNDZPIERMOVE")]
  public static unsafe void CompExParameters()
  {
    int indexEdit = pierIndexEdit;
    double step = pierStep;
    if (NDrawing.extCompExParameters(&indexEdit, &step) != (int)PromptStatus.OK)
      return;
    pierIndexEdit = indexEdit;
    pierStep = step;
    Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(string.Format("\nРасстановка опор: режим {0}, шаг {1}", indexEdit, step));
  }
}
