// Stand-in for ComponentOne C1FlexGrid (C1.Win.C1FlexGrid): selection-change events, tree nodes
// (Rows.InsertNode, Node.Image, Tree), check-box cells of Boolean columns, and the display settings
// the soil template editor (PelnoLin) sets. Written from what that code calls.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace C1.Win.C1FlexGrid
{
    public enum AllowSortingEnum { None, SingleColumn, MultiColumn, MultiColumnToRight }
    public enum FocusRectEnum { None, Light, Heavy, Solid, Raised, Inset }
    public enum HighLightEnum { Never, Always, WithFocus }
    public enum ShowButtonsEnum { WhenEditing, WithFocus, Always, Never }
    public enum ShowSortPositionEnum { None, Number, Arrow, Both }
    [Flags] public enum TreeStyleFlags { None = 0, Lines = 1, Symbols = 2, ButtonBar = 4, Leaf = 8, Simple = 3, Complete = 7, CompleteLeaf = 15 }

    public class RangeEventArgs : EventArgs
    {
        public RangeEventArgs(CellRange oldRange, CellRange newRange) { OldRange = oldRange; NewRange = newRange; }
        public CellRange OldRange { get; }
        public CellRange NewRange { get; }
        public bool Cancel { get; set; }
    }

    public delegate void RangeEventHandler(object sender, RangeEventArgs e);

    /// <summary>Where the outline is drawn; Column -1 means no tree.</summary>
    public class GridTree
    {
        public int Column { get; set; } = -1;
        public DashStyle LineStyle { get; set; }
        public TreeStyleFlags Style { get; set; }
        /// <summary>Expands the outline to the given level; rows are never collapsed here, so all stay shown.</summary>
        public void Show(int level) { }
    }

    /// <summary>A row made a node by Rows.InsertNode: indented by Level in the tree column, with its Image.</summary>
    public class Node
    {
        internal Node(int level) { Level = level; }
        public int Level { get; set; }
        public Image Image { get; set; }
    }

    public partial class Row
    {
        /// <summary>The row's node, or null when it is not a node row.</summary>
        public Node Node { get; internal set; }
    }

    public partial class RowCollection
    {
        public Node InsertNode(int index, int level)
        {
            Row row = Insert(index);
            row.Node = new Node(level);
            return row.Node;
        }
    }

    public partial class C1FlexGrid
    {
        public GridTree Tree { get; } = new GridTree();
        public bool ShowCellLabels { get; set; }
        public FocusRectEnum FocusRect { get; set; } = FocusRectEnum.Light;
        public HighLightEnum HighLight { get; set; } = HighLightEnum.Always;
        public ShowSortPositionEnum ShowSortPosition { get; set; }

        /// <summary>Before the cursor moves (OldRange still current), after it moved, then SelChange.</summary>
        public event RangeEventHandler BeforeSelChange, AfterSelChange;
        public event EventHandler SelChange;

        /// <summary>The Selection the cursor (row, col) would give.</summary>
        CellRange RangeAt(int row, int col)
        {
            bool rows = SelectionMode == SelectionModeEnum.Row || SelectionMode == SelectionModeEnum.RowRange || SelectionMode == SelectionModeEnum.ListBox;
            return rows ? new CellRange(this, row, Cols.Fixed, row, Cols.Count - 1) : new CellRange(this, row, col, row, col);
        }

        bool RaiseBeforeSelChange(int row, int col, out RangeEventArgs e)
        {
            e = new RangeEventArgs(Selection, RangeAt(row, col));
            if (row == _row && col == _col && _rowSel == _row && _colSel == _col) { e = null; return true; }
            BeforeSelChange?.Invoke(this, e);
            return !e.Cancel;
        }

        void RaiseAfterSelChange(RangeEventArgs e)
        {
            if (e == null) return;
            AfterSelChange?.Invoke(this, new RangeEventArgs(e.OldRange, Selection));
            SelChange?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Data cells of a Boolean column show a check box instead of text.</summary>
        bool IsCheckCell(int row, int col) => row >= Rows.Fixed && col >= Cols.Fixed && Cols[col].DataType == typeof(bool);

        bool DrawCheck(Graphics g, Rectangle rc, int row, int col)
        {
            if (!IsCheckCell(row, col) || Rows[row].IsNew) return false;
            var box = new Rectangle(rc.X + (rc.Width - 13) / 2, rc.Y + (rc.Height - 13) / 2, 13, 13);
            System.Windows.Forms.ControlPaint.DrawCheckBox(g, box, true.Equals(GetData(row, col))
                ? System.Windows.Forms.ButtonState.Checked | System.Windows.Forms.ButtonState.Flat : System.Windows.Forms.ButtonState.Flat);
            return true;
        }

        /// <summary>A click on an editable check cell toggles it, as an edit: AfterAddRow on the new row, then AfterEdit.</summary>
        void ToggleBoolCell(int row, int col)
        {
            if (row != _row || col != _col || !IsCheckCell(row, col)) return;
            if (!AllowEditing || !Rows[row].AllowEditing || !Cols[col].AllowEditing) return;
            SetData(row, col, !true.Equals(GetData(row, col)));
            if (Rows[row].IsNew)
            {
                Rows[row].IsNew = false;
                StructureChanged();
                AfterAddRow?.Invoke(this, new RowColEventArgs(row, col));
            }
            AfterEdit?.Invoke(this, new RowColEventArgs(row, col));
        }

        /// <summary>In the tree column a node's text is indented by its level, after its image.</summary>
        Rectangle DrawNode(Graphics g, Rectangle rc, int row, int col)
        {
            Node node = Rows[row].Node;
            if (col != Tree.Column || node == null) return rc;
            int x = rc.X + 2 + node.Level * 14;
            if (node.Image != null)
            {
                g.DrawImage(node.Image, x, rc.Y + (rc.Height - node.Image.Height) / 2, node.Image.Width, node.Image.Height);
                x += node.Image.Width + 2;
            }
            return new Rectangle(x, rc.Y, Math.Max(0, rc.Right - x), rc.Height);
        }
    }
}
