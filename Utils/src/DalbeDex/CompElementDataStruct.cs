namespace DalbeDex
{
  /// <summary>
  /// Data of one compensator element as the native compensator reads and writes it: its piers with spans, the
  /// distances and tangents of both ends, the lengths and the flags.
  /// </summary>
  public struct CompElementDataStruct
  {
    public PierWithProlet[] piersData;
    public double delta;
    public double delta2;
    public double tangens;
    public double tangens2;
    public double fullLength;
    public double techLen;
    public bool autoArange;
    public double otvodOsnov;
    public double otvodSpinka;
    public bool elementShow;
  }
}
