// Stand-in for ComponentOne C1FlexGrid (C1.Win.C1FlexGrid): the sort, mouse and owner-draw types the
// geology screens (GridForms) use, and the C1Input date box.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    [Flags] public enum SortFlags { None = 0, Ascending = 1, Descending = 2, AsDisplayed = 4, IgnoreCase = 8, UseColSort = 16 }
    [Flags] public enum AutoSizeFlags { None = 0, IgnoreHidden = 1, IgnoreMerged = 2, SameSize = 4 }
    [Flags] public enum DrawCellFlags { Background = 1, Border = 2, Content = 4, All = 7 }
    public enum DrawModeEnum { Normal, OwnerDraw }

    public partial class SortColEventArgs
    {
        public SortColEventArgs(int col, SortFlags order) : this(col) { Order = order; }
        public SortFlags Order { get; }
        /// <summary>Set by a BeforeSort handler that sorted the grid itself: the grid then does not.</summary>
        public bool Handled { get; set; }
        public bool Cancel { get; set; }
    }

    public class BeforeMouseDownEventArgs : EventArgs
    {
        public BeforeMouseDownEventArgs(MouseButtons button, int x, int y) { Button = button; X = x; Y = y; }
        public MouseButtons Button { get; }
        public int X { get; }
        public int Y { get; }
        public bool Cancel { get; set; }
    }

    /// <summary>A cell about to be painted: the handler draws it (Handled) or lets the grid draw it.</summary>
    public class OwnerDrawCellEventArgs : EventArgs
    {
        readonly C1FlexGrid _grid;
        internal OwnerDrawCellEventArgs(C1FlexGrid grid, Graphics g, int row, int col, Rectangle bounds, CellStyle style)
        {
            _grid = grid; Graphics = g; Row = row; Col = col; Bounds = bounds; Style = style;
        }
        public int Row { get; }
        public int Col { get; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public CellStyle Style { get; set; }
        public bool Handled { get; set; }
        /// <summary>Draws the parts asked for as the grid would.</summary>
        /// <summary>Draws those parts of the cell; the cell then counts as drawn (Handled), as in C1.</summary>
        public void DrawCell(DrawCellFlags flags) { _grid.DrawCellParts(Graphics, Bounds, Row, Col, Style, flags); Handled = true; }
    }

    public class HitTestInfo
    {
        internal HitTestInfo(int row, int col) { Row = row; Column = col; }
        /// <summary>-1 outside the cells.</summary>
        public int Row { get; }
        public int Column { get; }
    }

    public delegate void BeforeMouseDownEventHandler(object sender, BeforeMouseDownEventArgs e);
    public delegate void OwnerDrawCellEventHandler(object sender, OwnerDrawCellEventArgs e);
}

namespace C1.Win.C1FlexGrid.Util.BaseControls
{
    public enum BorderStyleEnum { None, FixedSingle, Fixed3D, Light3D, XpThemes }
}

namespace C1.Win.C1Input
{
    /// <summary>A date box: Value is the DateTime shown, or null when the box is empty.</summary>
    public class C1DateEdit : DateTimePicker
    {
        public new object Value
        {
            get { return Checked ? (object)base.Value : null; }
            set
            {
                ShowCheckBox = true;
                Checked = value is DateTime;
                if (value is DateTime d) base.Value = d;
            }
        }
    }
}
