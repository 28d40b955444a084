using System.Collections.Generic;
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
/// and change nothing. The palette's other geology buttons that name a dialog of GridForms open it the same way: the group
/// template editor (SGGEDIT), loading groups into the drawing (SGGDEF), a layer's sub-intervals (RGEONHOLEEDIT), the
/// probe points (GEDITPLANPROBEPOINTSTP), the geology settings (STARTGEOSETTINGS) and loading the soil structure
/// (SAVERGESTRUCT).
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
    // The list whose read failed is left null: an empty one takes its place.
    geo_DB.holeList = geo_DB.holeList ?? new HoleList();
    geo_DB.rgeList = geo_DB.rgeList ?? new RGEList();
    geo_DB.sggList = geo_DB.sggList ?? new SGGlist();
    geo_DB.grCodeList = geo_DB.grCodeList ?? new GrCodelist();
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

  /// <summary>
  /// The manager's grid does not carry a hole's station, plus, resistance and ID, and gives an empty cell back as 0,
  /// false or the least date: the drawing's hole of the same designation keeps these.
  /// </summary>
  static Hole Kept(Hole hole, Hole was)
  {
    if (was == null)
      return hole;
    hole.ID = was.ID;
    hole.Picket = was.Picket;
    hole.Plus = was.Plus;
    hole.Resistance = was.Resistance;
    foreach (FieldInfo field in typeof(Hole).GetFields())
      if (field.GetValue(was) == null && field.GetValue(hole) is System.ValueType value && value.Equals(System.Activator.CreateInstance(value.GetType())))
        field.SetValue(hole, null);
    return hole;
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
      List<Hole> was = new List<Hole>(geo_DB.holeList.Holes);
      geo_DB.holeList.Holes.Clear();
      foreach (TmpHole hole in geo_DB.tmpHoleList.Holes)
        geo_DB.holeList.Holes.Add(Kept(new Hole(hole), was.Find(h => h.Obozn == hole.Obozn)));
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

  [CommandMethod("SGGEDIT")]
  public static void SggEdit()
  {
    Application.ShowModalDialog(new SGGeditor());
  }

  [CommandMethod("SGGDEF")]
  public static void SggDef()
  {
    Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;
    if (!OpenGeology())
      return;
    NewBridge().LoadExSggXmlFile();
    if (Module1.open_DB())
      ed.WriteMessage("\nСтроительные группы грунтов в чертеже: " + geo_DB.sggList.SggList.Count + ".");
  }

  static readonly string[] consNames = { "Твердая", "Полутвердая", "Тугопластичная", "Пластичная", "Мягкопластичная", "Текучепластичная", "Текучая" };

  /// <summary>
  /// The layer of a hole (asked for by its designation and number from the top) with its consistency sub-intervals;
  /// the sub-intervals belong to the hole drawn on the profile (the native half), so they are reported.
  /// </summary>
  [CommandMethod("RGEONHOLEEDIT")]
  public static void RgeOnHoleEdit()
  {
    Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;
    if (!OpenGeology())
      return;
    PromptResult pr = ed.GetString("\nОбозначение скважины: ");
    if (pr.Status != PromptStatus.OK)
      return;
    Hole hole = geo_DB.holeList.Holes.Find(h => h.Obozn == pr.StringResult.Trim());
    if (hole == null || hole.RGEList.Count == 0)
    {
      ed.WriteMessage("\nНет скважины со слоями: " + pr.StringResult);
      return;
    }
    pr = ed.GetString("\nНомер слоя сверху <1>: ");
    int n;
    if (pr.Status != PromptStatus.OK || !int.TryParse(pr.StringResult.Trim() == "" ? "1" : pr.StringResult.Trim(), out n) || n < 1 || n > hole.RGEList.Count)
      return;
    RGEonHole layer = hole.RGEList[n - 1];
    HolesDispRun run = NewBridge();
    run.fieldName = "Консистенция";
    run.IGR = layer.IGRnumber;
    run.naimen = layer.KrNaimen;
    run.depthFrom = layer.DepthFrom ?? 0.0;
    run.depthTo = layer.DepthTo ?? 0.0;
    run.baseOtm = hole.Z ?? 0.0;
    run.cons = System.Array.IndexOf(consNames, (layer.Cons ?? "").Trim());
    if (run.StartRgeOnHoleForm() != 1)
      return;
    ed.WriteMessage("\nСлой " + layer.KrNaimen + string.Format(" {0:F2}-{1:F2}: консистенция {2}, подынтервалов {3}", run.depthFrom, run.depthTo, run.cons, run.depthFromArray.Count));
    for (int i = 0; i < run.depthFromArray.Count; i++)
      ed.WriteMessage("\n  " + string.Format("{0:F2}-{1:F2} код {2}", run.depthFromArray[i], run.depthToArray[i], run.consArray[i]));
  }

  /// <summary>
  /// The probe points are the drawing's holes of that type, the peat of each its first layer (soil, depth, and the peat
  /// type kept as the layer's consistency); on OK their designation, station, plus, position, depth and peat are saved
  /// back, and the peat of each point is reported.
  /// </summary>
  [CommandMethod("GEDITPLANPROBEPOINTSTP")]
  public static void EditProbePoints()
  {
    Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;
    if (!OpenGeology())
      return;
    List<Hole> points = geo_DB.holeList.Holes.FindAll(h => h.HType == HoleType.ZONDPOINT);
    DialogsRun run = new DialogsRun();
    foreach (Hole hole in geo_DB.holeList.Holes)
      if (!string.IsNullOrEmpty(hole.Picket) && !run.picketList.Contains(hole.Picket))
        run.picketList.Add(hole.Picket);
    for (int i = 0; i < points.Count; i++)
    {
      Hole p = points[i];
      RGEonHole first = p.RGEList.Count > 0 ? p.RGEList[0] : null;
      run.numberList.Add((i + 1).ToString());
      run.oboznList.Add(p.Obozn);
      run.pkList.Add(p.Picket ?? "");
      run.plusList.Add(p.Plus ?? 0.0);
      run.rgeList.Add(first == null ? "" : first.IGRnumber);
      run.gruntList.Add(first == null ? "" : first.KrNaimen);
      run.torfTypeList.Add(first == null ? "" : (first.Cons ?? "").Trim());
      run.depthList.Add(first == null ? 0.0 : first.DepthTo ?? 0.0);
      run.xList.Add(p.X ?? 0.0);
      run.yList.Add(p.Y ?? 0.0);
      run.PRSdepthList.Add(0.0);
      run.holeDepthList.Add(p.Depth ?? 0.0);
    }
    run.StartProbePointsForm();
    if (run.isCancel)
      return;
    for (int i = 0; i < run.numberList.Count; i++)
    {
      Hole p = i < points.Count ? points[i] : new Hole { HType = HoleType.ZONDPOINT, Prim = "" };
      if (i >= points.Count)
        geo_DB.holeList.Holes.Add(p);
      p.Obozn = run.oboznList[i];
      p.Picket = run.pkList[i];
      p.Plus = run.plusList[i];
      p.X = run.xList[i];
      p.Y = run.yList[i];
      p.Depth = run.holeDepthList[i];
      if (p.RGEList.Count == 0)
        p.RGEList.Add(new RGEonHole { DepthFrom = 0, GeoIndex = " ", FullOp = " ", Prim = " ", Hatch = " " });
      RGEonHole peat = p.RGEList[0];
      peat.IGRnumber = run.rgeList[i];
      peat.KrNaimen = run.gruntList[i];
      peat.Cons = run.torfTypeList[i];
      peat.DepthTo = run.depthList[i];
      ed.WriteMessage("\nТочка " + run.numberList[i] + " " + p.Obozn + ": РГЭ " + run.rgeList[i] + " " + run.gruntList[i] + ", тип " + run.torfTypeList[i] + string.Format(", глубина {0:F2}", run.depthList[i]));
    }
    for (int i = run.numberList.Count; i < points.Count; i++)
      geo_DB.holeList.Holes.Remove(points[i]);
    if (Module1.save_DB())
      ed.WriteMessage("\nТочки зондирования сохранены: " + run.numberList.Count + ".");
  }

  [CommandMethod("STARTGEOSETTINGS")]
  public static void GeoSettings()
  {
    DialogsRun run = new DialogsRun();
    run.StartGeoSettingsForm();
    if (!run.isCancel)
      Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage("\nНастройки геологии сохранены.");
  }

  /// <summary>
  /// Loads the soil structure file (found through the host's search, else chosen in a file dialog) into the drawing.
  /// </summary>
  [CommandMethod("SAVERGESTRUCT")]
  public static void SaveRgeStruct()
  {
    Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;
    if (GruntLibrary.loadXmlFile("GruntStruct.xml") && GruntLibrary.loadXmlDictionary())
      ed.WriteMessage("\nСтруктура грунтов загружена в чертеж: " + GruntLibrary.document.DocumentElement.ChildNodes.Count + " групп/грунтов.");
  }
}
