using System.IO;
using System.Reflection;
using GeoDataBase;
using GridForms;
using HostMgd.ApplicationServices;
using HostMgd.EditorInput;
using Teigha.Runtime;
using Application = HostMgd.ApplicationServices.Application;

/// <summary>
/// The commands the palette "Геология" sends for the borehole manager (HOLESDISP2) and the working soil list
/// (RGELIST), joined as the native commands do: the drawing's geology data is opened through Module1, the
/// manager works on the working store filled from it, and on OK/Apply (exit 100/101) the working holes are
/// saved back to the drawing. The other exit codes ask the native half for drawing work; they are reported
/// and change nothing.
/// </summary>
internal static class GeoCommands
{
  /// <summary>
  /// Opens the drawing's geology data; a drawing without it gets an empty store first.
  /// </summary>
  static bool OpenGeology()
  {
    if (Module1.open_DB())
      return true;
    geo_DB.opened = true;
    Module1.clear_DB();
    return Module1.save_DB();
  }

  /// <summary>
  /// The bridge with the drawing's folder and, for the holes bound to the profile (a picket stored), their
  /// profile data.
  /// </summary>
  static HolesDispRun NewBridge()
  {
    HolesDispRun run = new HolesDispRun();
    string dwg = Application.DocumentManager.MdiActiveDocument.Database.Filename;
    if (!string.IsNullOrEmpty(dwg))
      run.projectPath = Path.GetDirectoryName(dwg) + Path.DirectorySeparatorChar;
    int n = 0;
    foreach (Hole hole in geo_DB.holeList.Holes)
      if (!string.IsNullOrEmpty(hole.Picket))
        n++;
    run.InitializeArrays(n);
    int i = 0;
    foreach (Hole hole in geo_DB.holeList.Holes)
    {
      if (string.IsNullOrEmpty(hole.Picket))
        continue;
      run.oboznArray[i] = hole.Obozn;
      run.picketArray[i] = hole.Picket;
      run.plusArray[i] = hole.Plus ?? 0.0;
      run.typeArray[i] = (int)hole.HType;
      run.otmetkaArray[i] = hole.ProfOtm ?? 0.0;
      i++;
    }
    return run;
  }

  static TmpHole ToTmpHole(Hole hole)
  {
    TmpHole tmp = new TmpHole();
    foreach (FieldInfo field in typeof(Hole).GetFields())
      field.SetValue(tmp, field.GetValue(hole));
    tmp.Visible = true;
    tmp.InIGR = false;
    return tmp;
  }

  [CommandMethod("HOLESDISP2")]
  public static void HolesDisp()
  {
    Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;
    if (!OpenGeology())
      return;
    geo_DB.tmpHoleList = new TmpHoleList();
    foreach (Hole hole in geo_DB.holeList.Holes)
      geo_DB.tmpHoleList.Holes.Add(ToTmpHole(hole));
    geo_DB.tmpRgeList = new TmpRGEList();
    geo_DB.tmpRgeList.RgeList.AddRange(geo_DB.rgeList.RgeList);
    geo_DB.tmpOpened = true;
    if (!Module1.tmpSave_DB())
      return;

    HolesDispRun run = NewBridge();
    run.StartForm(false);
    int code = run.exitCode;
    if (code == 100 || code == 101)
    {
      if (!Module1.tmpOpen_DB() || !Module1.open_DB())
        return;
      geo_DB.holeList.Holes.Clear();
      foreach (TmpHole hole in geo_DB.tmpHoleList.Holes)
        geo_DB.holeList.Holes.Add(new Hole(hole));
      if (Module1.save_DB())
        ed.WriteMessage("\nДиспетчер скважин: сохранено скважин " + geo_DB.holeList.Holes.Count + ", РГЭ " + geo_DB.rgeList.RgeList.Count + ".");
    }
    else if ((code >= 1 && code <= 7) || (code >= 44 && code <= 50))
      ed.WriteMessage("\nДиспетчер скважин: код " + code + " - работа с чертежом выполняется модулем чертежа, данные не изменены.");
  }

  [CommandMethod("RGELIST")]
  public static void RgeList()
  {
    Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;
    if (!OpenGeology())
      return;
    HolesDispRun run = NewBridge();
    run.StartRWSForm();
    ed.WriteMessage("\nРабочий перечень грунтов: РГЭ " + run.RgeNumArray.Length + ".");
  }
}
