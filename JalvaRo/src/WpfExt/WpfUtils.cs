/*
 * Provides helpers and control subclasses that let list items and grid layouts be given as short
 * strings. The List setters of ListBoxExt and ComboBoxExt split a space-separated string and pass
 * each token through WpfUtils.AddList. AddList turns escape sequences back into spaces, quotes and
 * angle brackets before AddListSimple wraps the text in an item. GridExt builds row and column
 * definitions from counts or size strings, and TextBoxColumn fixes the three-column layout that
 * SplitWpfBindObject fills with label and input pairs.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace WpfExt
{
    public static class WpfUtils
    {
	    /// <summary>
	    /// Tokens cannot hold spaces once List has split on them, so "_" stands for a space, "'"
	    /// becomes a double quote, and "[[" and "]]" become angle brackets. Example: " Layer_[[2]]
	    /// " becomes "Layer &lt;2&gt;".
	    /// </summary>
	    public static void AddList(System.Windows.Controls.Primitives.Selector list, string str)
	    {
		    if (list==null || string.IsNullOrEmpty(str)) return;
		    string tmpstr = str.Trim().Replace("_", " ").Replace("'", "\"");
            tmpstr = tmpstr.Replace("[[", "<").Replace("]]", ">");
		    AddListSimple(list, tmpstr);
	    }
        /// <summary>
        /// Only a ListBox or ComboBox, including their subclasses, gets an item; any other Selector
        /// is left unchanged. The text is added as given.
        /// </summary>
        public static void AddListSimple(System.Windows.Controls.Primitives.Selector list, string str)
        {
            if ((list == null) || string.IsNullOrEmpty(str)) return;
            ContentControl item = null;
            if (list is ListBox)
            {
                item = new ListBoxItem();
            }
            if (list is ComboBox)
            {
                item = new ComboBoxItem();
            }
            if (item==null) return;

            item.Margin = new Thickness(3, 0, 3, 0);
            item.Padding = new Thickness(0);
            item.Content = str;
            list.Items.Add(item);
        }
        /// <summary>
        /// Adds a horizontal panel holding a 14-unit square in the given colour with a black 1-unit
        /// border, followed by the text.
        /// </summary>
        public static void AddColorItem(System.Windows.Controls.Primitives.Selector list, int Red, int Green, int Blue, string item)
        {
	        double size = 14;
	        if (item==null) return;
	        Color color = new Color();
	        color.A = 255;
	        // The casts keep the low 8 bits in the default unchecked context, so 300 becomes 44;
	        // values are meant to be 0 to 255.
	        color.R = (byte)Red;
	        color.G = (byte)Green;
	        color.B = (byte)Blue;
	        Color borderColor = new Color();
	        borderColor.A = 255;
	        borderColor.R = 0;
	        borderColor.G = 0;
	        borderColor.B = 0;
	        Rectangle rect = new Rectangle();
	        rect.Stroke = new SolidColorBrush(borderColor);
	        rect.StrokeThickness = 1;
	        rect.Height = size;
	        rect.Width = size;
	        rect.Margin = new Thickness(3, 1, 3, 1);
	        rect.Fill = new SolidColorBrush(color);
	        Label label = new Label();
	        label.Margin = new Thickness(3, 0, 3, 0);
	        label.Padding = new Thickness(0);
	        label.VerticalAlignment = VerticalAlignment.Center;
	        label.Content = item;
	        StackPanel panel = new StackPanel();
	        panel.Orientation = Orientation.Horizontal;
	        panel.Children.Add(rect);
	        panel.Children.Add(label);
	        list.Items.Add(panel);
        }
        /// <summary>
        /// Adds a black bar whose thickness scales with weight as w = weight * 14 / 211, so 211
        /// gives 14 units and 50 gives about 3.3. Anything under 1, such as weight 10 at about
        /// 0.66, is raised to 1 so the bar stays visible.
        /// </summary>
        public static void AddWeight(System.Windows.Controls.Primitives.Selector list, int weight, string item)
        {
            if (item==null) return;
	        double size = 14;
	        double width = 42;
	        double koef = size/211;
	        double w = weight * koef;
	        if (w < 1) w = 1;

	        Color lineColor = new Color();
	        lineColor.A = 255;
	        lineColor.R = 0;
	        lineColor.G = 0;
	        lineColor.B = 0;
	        Rectangle lineRect = new Rectangle();
	        lineRect.Height = w;
	        lineRect.Width = width;
	        lineRect.Margin = new Thickness(3, 1, 3, 1);
	        lineRect.Fill = new SolidColorBrush(lineColor);

	        // Fully transparent, 14 units tall and 1 wide, so every entry keeps the same height
	        // whatever the bar thickness.
	        Color color = new Color();
	        color.A = 0;
	        color.R = 255;
	        color.G = 255;
	        color.B = 255;
	        Rectangle rect = new Rectangle();
	        rect.Height = size;
	        rect.Width = 1;
	        rect.Margin = new Thickness(3, 1, 3, 1);
	        rect.Fill = new SolidColorBrush(color);

	        Label label = new Label();
	        label.Margin = new Thickness(3, 0, 3, 0);
	        label.Padding = new Thickness(0);
	        label.VerticalAlignment = VerticalAlignment.Center;
	        label.Content = item;
	        StackPanel panel = new StackPanel();
	        panel.Orientation = Orientation.Horizontal;
	        panel.Children.Add(lineRect);
	        panel.Children.Add(label);
	        panel.Children.Add(rect);
	        list.Items.Add(panel);
        }
    }
    public class GridExt : Grid
    {
        /// <summary>
        /// Setting a count replaces all row definitions with that many default ones, so earlier
        /// heights are lost; zero or a negative value leaves none.
        /// </summary>
        public int Rows
        {
            get { return this.RowDefinitions.Count; }
            set
            {
                this.RowDefinitions.Clear();
                for (int ind = 0; ind < value; ind++)
                {
                    this.RowDefinitions.Add(new RowDefinition());
                }
            }
        }
        /// <summary>
        /// Same as Rows, for column definitions.
        /// </summary>
        public int Columns
        {
            get { return this.ColumnDefinitions.Count; }
            set
            {
                this.ColumnDefinitions.Clear();
                for (int ind = 0; ind < value; ind++)
                {
                    this.ColumnDefinitions.Add(new ColumnDefinition());
                }
            }
        }
        /// <summary>
        /// Takes space-separated, case-insensitive sizes: "auto", "*", a number with "*" for a
        /// weighted star, or a plain number for pixels. Example: "Auto 2* 30" gives an Auto row, a
        /// 2-star row and a 30-pixel row. Tokens that do not parse are skipped; reading the
        /// property gives an empty string.
        /// </summary>
        public string RowsHeight
        {
            get { return ""; }
            set
            {
                this.RowDefinitions.Clear();
                string[] strs = value.Split(' ');
                foreach (string one_str in strs)
                {
                    string str = one_str.Trim().ToLower();
                    if (str == null) continue;
                    if (str == "") continue;
                    if (str == " ") continue;
                    RowDefinition row = new RowDefinition();
                    if (str == "auto")
                    {
                        row.Height = new GridLength(1, GridUnitType.Auto);
                    }
                    else if (str == "*")
                    {
                        row.Height = new GridLength(1, GridUnitType.Star);
                    }
                    else if (str.Contains("*"))
                    {
                        // All asterisks are removed, so "2*" and "*2" both give weight 2.
                        string starCount = str.Replace("*", "");
                        int dlina;
                        if (!Int32.TryParse(starCount, out dlina)) continue;
                        row.Height = new GridLength(dlina, GridUnitType.Star);
                    }
                    else
                    {
                        int dlina;
                        if (!Int32.TryParse(str, out dlina)) continue;
                        row.Height = new GridLength(dlina, GridUnitType.Pixel);
                    }
                    this.RowDefinitions.Add(row);
                }
            }
        }
        /// <summary>
        /// Same token rules as RowsHeight, applied to columns.
        /// </summary>
        public string ColumnsWidth
        {
            get { return ""; }
            set
            {
                this.ColumnDefinitions.Clear();
                string[] strs = value.Split(' ');
                foreach (string one_str in strs)
                {
                    string str = one_str.Trim().ToLower();
                    if (str == null) continue;
                    if (str == "") continue;
                    if (str == " ") continue;
                    ColumnDefinition column = new ColumnDefinition();
                    if (str == "auto")
                    {
                        column.Width = new GridLength(1, GridUnitType.Auto);
                    }
                    else if (str == "*")
                    {
                        column.Width = new GridLength(1, GridUnitType.Star);
                    }
                    else if (str.Contains("*"))
                    {
                        string starCount = str.Replace("*", "");
                        int dlina;
                        if (!Int32.TryParse(starCount, out dlina)) continue;
                        column.Width = new GridLength(dlina, GridUnitType.Star);
                    }
                    else
                    {
                        int dlina;
                        if (!Int32.TryParse(str, out dlina)) continue;
                        column.Width = new GridLength(dlina, GridUnitType.Pixel);
                    }
                    this.ColumnDefinitions.Add(column);
                }
            }
        }
    }
    /// <summary>
    /// Sets up a label column, a stretching middle column and an input column;
    /// AddDynamicInBoxColumn puts labels in column 0 and inputs in column 2.
    /// </summary>
    public class TextBoxColumn : GridExt
    {
        public TextBoxColumn()
            : base()
        {
            this.ColumnsWidth = "Auto * Auto";
        }
    }
    /// <summary>
    /// Default size and spacing for dynamically built list boxes.
    /// </summary>
    public class ListBoxExt : ListBox
    {
        public ListBoxExt()
            : base()
        {
            this.MinWidth = 60;
            this.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            this.Margin = new System.Windows.Thickness(3);
            this.Padding = new Thickness(4, 3, 4, 3);
        }
        /// <summary>
        /// Replaces all items with the space-separated tokens. Example: "Red Dark_blue" gives "Red"
        /// and "Dark blue". Reading it gives an empty string.
        /// </summary>
        public string List
        {
            get { return ""; }
            set
            {
                this.Items.Clear();
                string[] strs = value.Split(' ');
                foreach (string one_str in strs)
                {
                    if (one_str == null) continue;
                    if (one_str == "") continue;
                    if (one_str == " ") continue;
                    WpfUtils.AddList(this, one_str);
                }
            }
        }
        /// <summary>
        /// "row,column" sets the Grid.Row and Grid.Column attached values, for example "1,2";
        /// spaces around the numbers are accepted, and text without exactly two integer parts is
        /// ignored.
        /// </summary>
        public string RowCol
        {
            get { return ""; }
            set
            {
                string[] strs = value.Split(',');
                if (strs.Length != 2) return;
                string rowText = strs[0];
                string colText = strs[1];
                int row;
                if (!Int32.TryParse(rowText, out row)) return;
                int col;
                if (!Int32.TryParse(colText, out col)) return;
                System.Windows.Controls.Grid.SetRow(this, row);
                System.Windows.Controls.Grid.SetColumn(this, col);
            }
        }
    }
    /// <summary>
    /// Combo-box counterpart of ListBoxExt, with the same defaults and the same List and RowCol
    /// rules.
    /// </summary>
    public class ComboBoxExt : ComboBox
    {
        public ComboBoxExt()
            : base()
        {
            this.MinWidth = 60;
            this.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            this.Margin = new System.Windows.Thickness(3);
            this.Padding = new Thickness(4, 3, 4, 3);
        }
        public string List
        {
            get { return ""; }
            set
            {
                this.Items.Clear();
                string[] strs = value.Split(' ');
                foreach (string one_str in strs)
                {
                    if (one_str == null) continue;
                    if (one_str == "") continue;
                    if (one_str == " ") continue;
                    WpfUtils.AddList(this, one_str);
                }
            }
        }
        public string RowCol
        {
            get { return ""; }
            set
            {
                string[] strs = value.Split(',');
                if (strs.Length != 2) return;
                string rowText = strs[0];
                string colText = strs[1];
                int row;
                if (!Int32.TryParse(rowText, out row)) return;
                int col;
                if (!Int32.TryParse(colText, out col)) return;
                System.Windows.Controls.Grid.SetRow(this, row);
                System.Windows.Controls.Grid.SetColumn(this, col);
            }
        }
    }
}
