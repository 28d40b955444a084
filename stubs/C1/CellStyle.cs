// Stand-in for ComponentOne C1FlexGrid (C1.Win.C1FlexGrid): sparse cell styles and the StyleInfo /
// ColumnInfo strings that forms keep in their .resx files.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// A style sets only the elements given to it; the rest come from its parent (Normal for named
    /// styles, Normal for Fixed), and Normal's unset elements from the grid's own colours and font.
    /// </summary>
    public class CellStyle
    {
        internal readonly C1FlexGrid Grid;
        internal CellStyle Parent;
        internal Color? _back, _fore;
        internal Font _font;
        internal string _format, _comboList;
        internal TextAlignEnum? _align;
        internal bool? _wrap;
        internal Type _dataType;
        internal TextDirectionEnum? _textDir;

        internal CellStyle(C1FlexGrid grid, string name, CellStyle parent) { Grid = grid; Name = name; Parent = parent; }

        public string Name { get; }
        public Color BackColor { get => _back ?? Parent?.BackColor ?? SystemColors.Window; set { _back = value; Grid.Invalidate(); } }
        public Color ForeColor { get => _fore ?? Parent?.ForeColor ?? SystemColors.WindowText; set { _fore = value; Grid.Invalidate(); } }
        public Font Font { get => _font ?? Parent?.Font ?? Grid.Font; set { _font = value; Grid.Invalidate(); } }
        public string Format { get => _format ?? Parent?.Format ?? ""; set { _format = value; Grid.Invalidate(); } }
        /// <summary>"a|b|c": a drop-down list in the editor ("|a|b" lets the user type too); "" none.</summary>
        public string ComboList { get => _comboList ?? Parent?.ComboList ?? ""; set => _comboList = value; }
        public TextAlignEnum TextAlign { get => _align ?? Parent?.TextAlign ?? TextAlignEnum.GeneralCenter; set { _align = value; Grid.Invalidate(); } }
        public bool WordWrap { get => _wrap ?? Parent?.WordWrap ?? false; set { _wrap = value; Grid.Invalidate(); } }
        public Type DataType { get => _dataType ?? Parent?.DataType; set => _dataType = value; }
        /// <summary>Up / Down: the text is drawn turned a quarter turn (ReadProfile's narrow columns).</summary>
        public TextDirectionEnum TextDirection { get => _textDir ?? Parent?.TextDirection ?? TextDirectionEnum.Normal; set { _textDir = value; Grid.Invalidate(); } }

        /// <summary>Sets one element from its StyleInfo / ColumnInfo text form; unknown keys are ignored.</summary>
        internal void SetElement(string key, string value)
        {
            switch (key)
            {
                case "BackColor": _back = ParseColor(value); break;
                case "ForeColor": _fore = ParseColor(value); break;
                case "Font": _font = (Font)new FontConverter().ConvertFromInvariantString(value); break;
                case "Format": _format = value; break;
                case "ComboList": _comboList = value; break;
                case "TextAlign": _align = (TextAlignEnum)Enum.Parse(typeof(TextAlignEnum), value); break;
                case "WordWrap": _wrap = bool.Parse(value); break;
                case "DataType": _dataType = Type.GetType(value, false); break;
            }
        }

        static Color ParseColor(string s)
        {
            string[] p = s.Split(',');
            if (p.Length >= 3)
            {
                int[] v = Array.ConvertAll(p, x => int.Parse(x.Trim(), CultureInfo.InvariantCulture));
                return p.Length == 3 ? Color.FromArgb(v[0], v[1], v[2]) : Color.FromArgb(v[0], v[1], v[2], v[3]);
            }
            return Color.FromName(s.Trim());
        }
    }

    public class CellStyleCollection : IEnumerable
    {
        readonly C1FlexGrid _grid;
        readonly List<CellStyle> _list = new List<CellStyle>();

        internal CellStyleCollection(C1FlexGrid grid)
        {
            _grid = grid;
            Normal = Make("Normal", null);
            Fixed = Make("Fixed", Normal);
            Fixed._back = SystemColors.Control; Fixed._fore = SystemColors.ControlText; Fixed._align = TextAlignEnum.CenterCenter;
            Highlight = Make("Highlight", Normal);
            Highlight._back = SystemColors.Highlight; Highlight._fore = SystemColors.HighlightText;
            EmptyArea = Make("EmptyArea", Normal);
            EmptyArea._back = SystemColors.AppWorkspace;
            Editor = Make("Editor", Normal);
        }

        CellStyle Make(string name, CellStyle parent)
        {
            var s = new CellStyle(_grid, name, parent);
            _list.Add(s);
            return s;
        }

        public CellStyle Normal { get; }
        public CellStyle Fixed { get; }
        public CellStyle Highlight { get; }
        public CellStyle EmptyArea { get; }
        public CellStyle Editor { get; }
        public int Count => _list.Count;
        public CellStyle this[int index] => _list[index];

        /// <summary>A name not yet known makes a new empty style under Normal, as the code expects.</summary>
        public CellStyle this[string name] => _list.Find(s => s.Name == name) ?? Add(name);
        public CellStyle Add(string name) => Make(name, Normal);
        /// <summary>A new style that takes the elements it does not set from basedOn.</summary>
        public CellStyle Add(string name, CellStyle basedOn) => Make(name, basedOn ?? Normal);
        public IEnumerator GetEnumerator() => _list.GetEnumerator();

        /// <summary>Reads "Name{Key:Value;Key:"quoted;value";}\tName{…}" as written in StyleInfo.</summary>
        internal void Parse(string info)
        {
            foreach (var block in Blocks(info))
            {
                CellStyle s = this[block.Key];
                foreach (var kv in block.Value) s.SetElement(kv.Key, kv.Value);
            }
        }

        /// <summary>Splits "head{k:v;…}" blocks; quoted values may hold ';', '{' and '}'.</summary>
        internal static IEnumerable<KeyValuePair<string, List<KeyValuePair<string, string>>>> Blocks(string text)
        {
            int i = 0;
            while (text != null && i < text.Length)
            {
                int open = text.IndexOf('{', i);
                if (open < 0) yield break;
                string head = text.Substring(i, open - i).Trim();
                var items = new List<KeyValuePair<string, string>>();
                var sb = new System.Text.StringBuilder();
                bool quoted = false;
                for (i = open + 1; i < text.Length; i++)
                {
                    char ch = text[i];
                    if (ch == '"') { quoted = !quoted; continue; }
                    if (!quoted && (ch == ';' || ch == '}'))
                    {
                        string item = sb.ToString(); sb.Clear();
                        int colon = item.IndexOf(':');
                        if (colon > 0) items.Add(new KeyValuePair<string, string>(item.Substring(0, colon).Trim(), item.Substring(colon + 1)));
                        if (ch == '}') break;
                        continue;
                    }
                    sb.Append(ch);
                }
                i++;
                yield return new KeyValuePair<string, List<KeyValuePair<string, string>>>(head, items);
            }
        }
    }
}
