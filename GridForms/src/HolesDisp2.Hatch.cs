namespace GridForms
{
  // drawNewHatch and drawOldHatch of the borehole manager: RGEworkSet's (RGEworkSet.ReplaceRecordAndNewHatch.cs,
  // RGEworkSet.OldHatch.cs) fill this form's hatchList and isHatch, with RGEworkSet.hatch_Data entries.
  public partial class HolesDisp2
  {
    private void drawNewHatch(string codeString)
    {
      RGEworkSet.drawNewHatch(codeString, ref isHatch, hatchList);
    }

    private void drawOldHatch(string hatchStr)
    {
      RGEworkSet.drawOldHatch(hatchStr, ref isHatch, hatchList);
    }
  }
}
