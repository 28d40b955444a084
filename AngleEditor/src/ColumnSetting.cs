namespace AngleEditor
{
    /// <summary>
    /// Settings of one table field: its header text, its width in the vertical layout and whether
    /// it is shown.
    /// </summary>
    public class ColumnSetting
    {
        public string caption;
        public int width;
        public bool visible;

        public ColumnSetting(string Caption, int Width, bool Visible)
        {
            caption = Caption;
            width = Width;
            visible = Visible;
        }
    }
}
