// Stand-in for ComponentOne C1FlexGrid (C1.Win.C1FlexGrid): the enums and event types ReadProfile names
// beside those in Types.cs.
using System;

namespace C1.Win.C1FlexGrid
{
    public enum CheckEnum { None, Checked, Unchecked }
    public enum TextDirectionEnum { Normal, Up, Down }
    [Flags] public enum ClearFlags { Content = 1, Style = 2, UserData = 4, All = 7 }
    public enum FileFormatEnum { TextComma, TextTab, Excel }
    [Flags] public enum FileFlags { None = 0, IncludeFixedCells = 1, AsDisplayed = 2 }

    public partial class SortColEventArgs : EventArgs
    {
        public SortColEventArgs(int col) { Col = col; }
        public int Col { get; }
    }

    public delegate void SortColEventHandler(object sender, SortColEventArgs e);
}
