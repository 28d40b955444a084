/*
 * Opens modal WinForms dialogs for a drawing host from entry points that take plain flags, values
 * or native pointers. Each method builds a form and fills it from its arguments or from a native
 * entity. It then locks the active document, shows the form modally and disposes the lock. The
 * dialog outcome goes back to the caller as a PromptStatus cast to int, or as a bool, and some
 * methods also write the edited values back through the caller's pointers.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using HostMgd.ApplicationServices;
using HostMgd.EditorInput;
using CaseForm;
using SyteRia;
using Peldevio.Crossings;
using BallastNew;
using Valnotro.Forms;
using KbstructRec;
using Application = HostMgd.ApplicationServices.Application;

internal static class NDrawing
{
  /// <summary>
  /// Each bool is marshalled as a single byte. The eight flags, mayName and dorRab go straight into
  /// LetterForm. The method returns PromptStatus.OK whatever the user does in the dialog.
  /// </summary>
  public static int extCreateAdvisedForm([MarshalAs(UnmanagedType.U1)] bool createForeman, [MarshalAs(UnmanagedType.U1)] bool createEtalon, [MarshalAs(UnmanagedType.U1)] bool createHolder, [MarshalAs(UnmanagedType.U1)] bool createEquip, [MarshalAs(UnmanagedType.U1)] bool createBrigadier, [MarshalAs(UnmanagedType.U1)] bool createDefectoscopist, [MarshalAs(UnmanagedType.U1)] bool createTuner, [MarshalAs(UnmanagedType.U1)] bool createMexanik,string mayName, int dorRab)
  {
      LetterForm letterform = new LetterForm();
      letterform.createForeman = createForeman;
      letterform.createEtalon = createEtalon;
      letterform.createHolder = createHolder;
      letterform.createEquip = createEquip;
      letterform.createbrigadier = createBrigadier;
      letterform.createDefectoscopist = createDefectoscopist;
      letterform.createTuner = createTuner;
      letterform.createTekhnik = createMexanik;

      letterform.MayName = mayName;
      letterform.DorRab = dorRab;
      Document activeDocument = Application.DocumentManager.MdiActiveDocument;
 
      // The lock is taken before the dialog opens and disposed once it closes, so the active
      // document stays locked for the whole time the form is shown.
      DocumentLock doclock = activeDocument.LockDocument();
      Application.ShowModalDialog(letterform);
      doclock.Dispose();
      return (int)PromptStatus.OK;
  }

  /// <summary>
  /// A null pointer opens an empty form. Otherwise the native entity is wrapped through
  /// setPointerForEdit and the form loads its values with FromEntity before it is shown.
  /// </summary>
  internal static unsafe int extCreateSingleCaseForm(NcDbEntity* pSingleCase)
  {
      Peldevio.Crossings.CaseWrapper singleCaseWrapper;
      CaseParamForm caseParamForm=new CaseParamForm();
      if (pSingleCase != null)
      {
          singleCaseWrapper = new Peldevio.Crossings.CaseWrapper();
          singleCaseWrapper.setPointerForEdit((void*)pSingleCase);
          caseParamForm.FromEntity(singleCaseWrapper);
      }
      Document activeDocument = Application.DocumentManager.MdiActiveDocument;

      DocumentLock doclock = activeDocument.LockDocument();
      DialogResult activeDlg= Application.ShowModalDialog(caseParamForm);
      doclock.Dispose();
      // Only DialogResult.Cancel maps to PromptStatus.Cancel, so any other result, such as OK or
      // Abort, is reported as OK.
      if (activeDlg != DialogResult.Cancel)
          return (int)PromptStatus.OK;
      else
          return (int)PromptStatus.Cancel;      
  }

  /// <summary>
  /// Follows the same null-or-edit and Cancel-mapping pattern as extCreateSingleCaseForm, using the
  /// ground ballast wrapper and form.
  /// </summary>
  internal static unsafe int extCreateBallastGruntForm(NcDbEntity* pGruntBallasting)
  {
      GruntBallastirovkaWrapper gruntBallastWrapper;
      MnpBallastGruntForm ballastGruntForm = new MnpBallastGruntForm();
      if (pGruntBallasting != null)
      {
          gruntBallastWrapper = new Peldevio.Crossings.GruntBallastirovkaWrapper();
          gruntBallastWrapper.setPointerForEdit((void*)pGruntBallasting);
          ballastGruntForm.FromEntity(gruntBallastWrapper);
      }
      Document activeDocument = Application.DocumentManager.MdiActiveDocument;

      DocumentLock doclock = activeDocument.LockDocument();
      DialogResult activeDlg = Application.ShowModalDialog(ballastGruntForm);
      doclock.Dispose();
      if (activeDlg != DialogResult.Cancel)
          return (int)PromptStatus.OK;
      else
          return (int)PromptStatus.Cancel;
  }
  
  /// <summary>
  /// CreateShelfForm.ShowSection is called while the document is locked, and the method returns
  /// PromptStatus.OK regardless of what happens there.
  /// </summary>
  internal static int extShowSectionForm()
  {
      Document activeDocument = Application.DocumentManager.MdiActiveDocument;

      DocumentLock doclock = activeDocument.LockDocument();
      CreateShelfForm.ShowSection();
      doclock.Dispose();

      return (int)PromptStatus.OK;
  }

  /// <summary>
  /// Eleven pointer arguments act as in/out values, while trapLen and pryamLen are input only and
  /// fill kompLen[0] and kompLen[1]. Returns true only when the dialog ends with OK, and only then
  /// are the eleven values written back. kompLen is never copied out.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool extUstanovkiKb(int* vid, double* proletLen, double* canMinus, int* countModProlet, double* vilet, double* viletAng, int* minProletov, int* maxProletov, int* startNumber, int* side, int* numberingDir, int trapLen, int pryamLen)
  {
      SelectKBVars selectKbVars = new SelectKBVars();
      selectKbVars.startNumber = *startNumber;
      selectKbVars.side = *side;
      selectKbVars.numberingDir = *numberingDir;

      selectKbVars.vilet = *vilet;
      selectKbVars.angVilet = *viletAng;

      selectKbVars.vid = *vid;
      selectKbVars.proletLen = *proletLen;
      selectKbVars.canMinus = *canMinus;
      selectKbVars.countModProlet = *countModProlet;
      selectKbVars.minProletov = *minProletov;
      selectKbVars.maxProletov = *maxProletov;
      selectKbVars.kompLen[0] = trapLen;
      selectKbVars.kompLen[1] = pryamLen;
      Document activeDocument = Application.DocumentManager.MdiActiveDocument;

      DocumentLock doclock = activeDocument.LockDocument();
      // The main window is the owner of the dialog, and the outcome is then read from the form's
      // DialogResult property.
      Application.ShowModalDialog(Application.MainWindow, (Form)selectKbVars);
      if (selectKbVars.DialogResult == DialogResult.OK)
      {
          *numberingDir = selectKbVars.numberingDir;

          *startNumber = selectKbVars.startNumber;
          *side = selectKbVars.side;

          *vilet = selectKbVars.vilet;
          *viletAng = selectKbVars.angVilet;

          *vid = selectKbVars.vid;
          *proletLen = selectKbVars.proletLen;
          *canMinus = selectKbVars.canMinus;
          *countModProlet = selectKbVars.countModProlet;
          *minProletov = selectKbVars.minProletov;
          *maxProletov = selectKbVars.maxProletov;

          // On both branches the lock is disposed before returning.
          doclock.Dispose();
          return true;
      }
      else
      {
          doclock.Dispose();
          return false;
      }
  }

  /// <summary>
  /// indexEdit and step are in/out pointers. They are changed only when the dialog ends with OK,
  /// and the method then returns PromptStatus.OK, otherwise PromptStatus.Cancel.
  /// </summary>
  internal static unsafe int extCompExParameters(int* indexEdit, double* step)
  {
      DalbeDex.CompExParameters compExParameters = new DalbeDex.CompExParameters();
      compExParameters.IndexOfRadioButton = *indexEdit;
      compExParameters.StepValue = *step;
      Document activeDocument = Application.DocumentManager.MdiActiveDocument;

      DocumentLock doclock = activeDocument.LockDocument();
      Application.ShowModalDialog(Application.MainWindow, (Form)compExParameters);
      // Any result other than OK leaves both pointed-to values as they were.
      if (compExParameters.DialogResult != DialogResult.OK)
      {
          doclock.Dispose();
          return (int)PromptStatus.Cancel;
      }
      else
      {
          int index=compExParameters.IndexOfRadioButton;
          *indexEdit = index;
          double stepValue = compExParameters.StepValue;
          *step = stepValue;
          // A negative step forces the index to 1 whichever option was chosen. For example, a
          // chosen index of 0 with a step of -5 is returned as index 1 and step -5.
          if (stepValue < 0)
              *indexEdit = 1;
          doclock.Dispose();
          return (int)PromptStatus.OK;
      }
  }
}
