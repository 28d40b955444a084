// Stand-in for ComponentOne C1FlexGrid (C1.Win.C1FlexGrid): rows, columns and their collections.
// Fixed rows/columns share one 0-based index space with the data ones (row 0 is the header).
using System;
using System.Collections;
using System.Collections.Generic;

namespace C1.Win.C1FlexGrid
{
    public abstract class RowCol
    {
        internal readonly C1FlexGrid Grid;
        CellStyle _style;
        internal RowCol(C1FlexGrid grid) { Grid = grid; }

        public abstract int Index { get; }
        public bool AllowEditing { get; set; } = true;
        public bool AllowResizing { get; set; } = true;
        public bool AllowDragging { get; set; } = true;
        public bool AllowMerging { get; set; }
        public bool Visible { get; set; } = true;
        public object UserData { get; set; }
        /// <summary>Get makes an empty style (under Normal) when none is set, as the code expects.</summary>
        public CellStyle Style
        {
            get => _style ?? (_style = new CellStyle(Grid, "", Grid.Styles.Normal));
            set { _style = value; Grid.Invalidate(); }
        }
        internal CellStyle StyleOrNull => _style;
        public Type DataType { get => StyleOrNull?.DataType; set => Style.DataType = value; }
        public string ComboList { get => StyleOrNull?.ComboList ?? ""; set => Style.ComboList = value; }
        public TextAlignEnum TextAlign { get => Style.TextAlign; set => Style.TextAlign = value; }

        /// <summary>Clears this row's or column's cells: their values and check boxes (Content), their styles (Style).</summary>
        public void Clear(ClearFlags flags)
        {
            for (int i = 0; i < (this is Row ? Grid.Cols.Count : Grid.Rows.Count); i++)
            {
                Row row = this as Row ?? Grid.Rows[i];
                Column col = this as Column ?? Grid.Cols[i];
                if ((flags & ClearFlags.Content) != 0) { row.Data.Remove(col); row.Checks.Remove(col); }
                if ((flags & ClearFlags.Style) != 0) row.CellStyles.Remove(col);
            }
            if ((flags & ClearFlags.UserData) != 0) UserData = null;
            Grid.Invalidate();
        }
    }

    public partial class Row : RowCol
    {
        internal readonly Dictionary<Column, object> Data = new Dictionary<Column, object>();
        internal readonly Dictionary<Column, CellStyle> CellStyles = new Dictionary<Column, CellStyle>();
        internal readonly Dictionary<Column, CheckEnum> Checks = new Dictionary<Column, CheckEnum>();
        internal int _height = -1;
        internal Row(C1FlexGrid grid) : base(grid) { }

        public override int Index => Grid.Rows.IndexOf(this);
        /// <summary>True for the template row kept at the bottom while AllowAddNew is on.</summary>
        public bool IsNew { get; internal set; }
        /// <summary>-1 means the collection's DefaultSize.</summary>
        public int Height { get => _height; set { _height = value; Grid.Invalidate(); } }
        internal int HeightDisplay => !Visible ? 0 : _height >= 0 ? _height : Grid.Rows.DefaultSize;
        public object this[int col] { get => Grid.GetData(Index, col); set => Grid.SetData(Index, col, value); }
        /// <summary>The text of this row's cell in the first fixed column.</summary>
        public string Caption
        {
            get => Grid.Cols.Fixed > 0 ? Convert.ToString(Grid.GetData(Index, 0)) : "";
            set { if (Grid.Cols.Fixed > 0) Grid.SetData(Index, 0, value); }
        }
        public object this[string colName] { get => Grid.GetData(Index, colName); set => Grid.SetData(Index, colName, value); }
    }

    public partial class Column : RowCol
    {
        internal int _width = -1;
        internal Column(C1FlexGrid grid) : base(grid) { }

        public override int Index => Grid.Cols.IndexOf(this);
        public string Name { get; set; }
        public bool AllowSorting { get; set; } = true;
        /// <summary>Whether the grid's filter button shows in this column's header (when the grid allows filtering).</summary>
        public AllowFiltering AllowFiltering { get; set; }
        /// <summary>-1 means the collection's DefaultSize.</summary>
        public int Width { get => _width; set { _width = value; Grid.Invalidate(); } }
        internal int WidthDisplay => !Visible ? 0 : _width >= 0 ? _width : Grid.Cols.DefaultSize;
        /// <summary>The text of this column's cell in the first fixed row.</summary>
        public string Caption
        {
            get => Grid.Rows.Fixed > 0 ? Convert.ToString(Grid.GetData(0, Index)) : "";
            set { if (Grid.Rows.Fixed > 0) Grid.SetData(0, Index, value); }
        }
        public object this[int row] { get => Grid.GetData(row, Index); set => Grid.SetData(row, Index, value); }
        /// <summary>Maps a cell value to the image drawn in the cell (ImageAndText false: the image only).</summary>
        public IDictionary ImageMap { get; set; }
        public bool ImageAndText { get; set; } = true;
    }

    /// <summary>Common list logic: Count grows with new items or truncates; Fixed is clamped to Count.</summary>
    public abstract class RowColCollection<T> : IEnumerable where T : RowCol
    {
        internal readonly C1FlexGrid Grid;
        internal readonly List<T> List = new List<T>();
        int _fixed = 1;
        internal RowColCollection(C1FlexGrid grid) { Grid = grid; }
        internal abstract T Make();

        public virtual int Count
        {
            get => List.Count;
            set
            {
                while (List.Count > Math.Max(value, 0)) List.RemoveAt(List.Count - 1);
                while (List.Count < value) List.Add(Make());
                Grid.StructureChanged();
            }
        }
        public int Fixed { get => Math.Min(_fixed, List.Count); set { _fixed = value; Grid.StructureChanged(); } }
        public int DefaultSize { get; set; }
        public int MinSize { get; set; }
        public int MaxSize { get; set; }
        public T this[int index] => List[index];
        internal int IndexOf(T item) => List.IndexOf(item);

        public virtual T Add() => Insert(List.Count);
        public virtual T Insert(int index)
        {
            T item = Make();
            List.Insert(index, item);
            Grid.StructureChanged();
            return item;
        }
        public void Remove(int index) => RemoveRange(index, 1);
        public void RemoveRange(int index, int count)
        {
            List.RemoveRange(index, count);
            Grid.StructureChanged();
        }
        public void Move(int indexOld, int indexNew)
        {
            T item = List[indexOld];
            List.RemoveAt(indexOld);
            List.Insert(indexNew, item);
            Grid.StructureChanged();
        }
        public IEnumerator GetEnumerator() => List.GetEnumerator();
    }

    public partial class RowCollection : RowColCollection<Row>
    {
        internal RowCollection(C1FlexGrid grid) : base(grid) { DefaultSize = 17; }
        internal override Row Make() => new Row(Grid);
        internal Row NewRow => List.Count > 0 && List[List.Count - 1].IsNew ? List[List.Count - 1] : null;

        /// <summary>Setting Count leaves the new-row template (if any) after the rows asked for.</summary>
        public override int Count
        {
            get => base.Count;
            set { if (NewRow != null) List.RemoveAt(List.Count - 1); base.Count = value; }
        }
        /// <summary>Adds a data row, before the new-row template when there is one.</summary>
        public override Row Add() => Insert(NewRow != null ? List.Count - 1 : List.Count);
    }

    public class ColumnCollection : RowColCollection<Column>
    {
        internal ColumnCollection(C1FlexGrid grid) : base(grid) { DefaultSize = 75; }
        internal override Column Make() => new Column(Grid);
        /// <summary>The column with this Name, or null.</summary>
        public Column this[string name] => List.Find(c => c.Name == name);
    }
}
