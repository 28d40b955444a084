/*
 * Combo box for choosing an ACI color index, built from three special rows, nine standard colors,
 * any extra colors already used, and a final "Выбрать цвет..." row. ColorIndex and the two mapping
 * methods convert between color numbers and row positions. Picking the final row opens the host
 * color dialog instead of choosing a row. A chosen non-standard color is added to userColors and
 * the whole list is rebuilt so its row sits before the picker row.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using HostMgd.EditorInput;

namespace WpfExt {

public class ColorListBox : System.Windows.Controls.ComboBox {
    // В Combobox добавляет список выбора цвета
    // ColorIndex range -99..256
    // - 99 - линия еще не выбрана, отображается, как "Текущий";
    //      - 0 - BYBLOCK; 256 - BYLAYER; 1..255 - основные
    public ColorListBox() {
        MinWidth = 60;
        VerticalAlignment = System.Windows.VerticalAlignment.Center;
        Margin = new Thickness(3);
        Padding = new Thickness(4, 3, 4, 3);
        VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
        colorsListFill();
        // Selects row 0, "Текущий".
        if(Items.Count > 0) ColorIndex = -99;
        SelectionChanged += new SelectionChangedEventHandler(OnSelectionChanged);
    }

    #region определение выбранного плаcта данных : ColorIndex
    public int ColorIndex {
        get { return m_colorIndex; }
        set {
            m_colorIndex = (short)value;
            // The color is added first so that a user color already has a row when
            // ColorToListIndex looks for it.
            addColor(m_colorIndex);
            SelectedIndex = ColorToListIndex(m_colorIndex);
        }
    }
    short ColorToListIndex(short colorIndex) {
        // Индекс "Colors" для цвета
        if(colorIndex == -99) return 0; // строка "Текущий цвет" вместо по слою
        if(colorIndex < 0 || colorIndex > 256) {
            Utils.ErrorMessage("COLORTOLISTINDEX");
            return -2;
        }
        if(colorIndex == 256) return 1; // строка "По слою" в COLORS
        if(colorIndex == 0) return 2;   // строка "По блоку" в COLORS
        // ACI 1..9 map to rows 3..11, for example ACI 5 gives row 7.
        if(colorIndex >= 1 && colorIndex <= 9) return (short)(colorIndex + 2);
        for(short i = 0; i < userColors.Count; i++) {
            // User colors start at row 12; with userColors [34, 120], color 120 is at i = 1 and
            // maps to 1 + 9 + 3 = 13.
            if(userColors[i] == colorIndex) return (short)(i + stdColors + 3);
        }
        Utils.ErrorMessage("COLORTOLISTINDEX_NOOND");
        return -1;
    }
    short ListToColorIndex(short listIndex) {
        if(listIndex < 0 || listIndex >= Items.Count) {
            Utils.ErrorMessage("LISTTOCOLORINDEX");
            return -2;
        }
        // The last row is the picker and stands for no color.
        if(listIndex == Items.Count - 1) {
            Utils.ErrorMessage("LISTTOCOLORINDEX_DLG");
            return -3;
        }
        if(listIndex == 0) return -99;  // строка "Текущий цвет" вместо по слою
        if(listIndex == 1) return 256;  // строка "По слою" в COLORS
        if(listIndex == 2) return 0;    // строка "По блоку" в COLORS
        // Rows 1 and 2 are handled above, so this covers rows 3..11, giving ACI 1..9; row 7 gives
        // 5.
        if(listIndex > 1 && listIndex < stdColors + 3) return (short)(listIndex - 2);
        // Row 13 with userColors [34, 120] gives indx 1 and so color 120.
        short indx = (short)(listIndex - stdColors - 3);
        if(indx < 0 || indx >= userColors.Count) {
            Utils.ErrorMessage("Некорректный индекс userColors!");
            return -1;
        }
        return userColors[indx];
    }
    /// <summary>
    /// These values have fixed rows; any other index must be kept in userColors.
    /// </summary>
    bool IsStdColor(short colorIndex) {
        if(colorIndex == -99) return true;
        if(colorIndex == 256) return true;
        if(colorIndex >= 0 && colorIndex <= 9) return true;
        return false;
    }
    void addColor(short colorIndex) {
        // если не стандартный Color и (с таким индексом еще нет) ->
        // добавить выбранный ColorIndex пользовалельских Color
        if(IsStdColor(colorIndex)) return;
        // Duplicates are skipped so that each user color gets just one row.
        if(userColors.Contains(colorIndex)) return;
        userColors.Add(colorIndex);
        // The full rebuild puts the new row before the picker row and keeps rows 0..11 in place.
        colorsListFill();
    }
    short m_colorIndex = 0;
    #endregion

    void OnSelectionChanged(object sender, SelectionChangedEventArgs e) {
        short indx = (short)this.SelectedIndex;
        // Nothing is selected while colorsListFill clears and refills Items, and that case lands
        // here.
        if(indx < 0) return;
        if(indx < 0 || indx >= Items.Count) {
            Utils.ErrorMessage("ONSELECTIONCHANGED");
            return;
        }
        // Any row but the last only updates the stored color, with no dialog.
        if(indx < Items.Count - 1) {
            m_colorIndex = ListToColorIndex(indx);
            return;
        }
        if(indx != Items.Count - 1) {
            Utils.ErrorMessage("ONSELECTIONCHANGED_DLG");
            return;
        }
        // The -99 "current" value is replaced by 0 before it seeds the dialog.
        short old_colorIndex = (m_colorIndex >= 0) ? m_colorIndex : (short)0;
        HostMgd.Windows.ColorDialog CD = new HostMgd.Windows.ColorDialog();
        CD.SetDialogTabs(HostMgd.Windows.ColorDialog.ColorTabs.ACITab);
        Teigha.Colors.Color cl = new Teigha.Colors.Color();
        cl = Teigha.Colors.Color.FromColorIndex(Teigha.Colors.ColorMethod.ByAci, old_colorIndex);
        CD.Color = cl;
        DialogResult res = CD.ShowDialog();
        if(res == DialogResult.OK) {
            m_colorIndex = CD.Color.ColorIndex;
            addColor(m_colorIndex);
            // Selecting the new row raises SelectionChanged again; that row is not the last, so
            // the handler just maps it back to the same color.
            SelectedIndex = ColorToListIndex(m_colorIndex);
        }
        else this.SelectedIndex = ColorToListIndex(m_colorIndex);
    }
    void colorsListFill() {
        Items.Clear();
        WpfUtils.AddColorItem(this, 255, 255, 255, "Текущий");          // 0
        WpfUtils.AddColorItem(this, 255, 255, 255, "По слою");          // 1 ACI = 256
        WpfUtils.AddColorItem(this, 255, 255, 255, "По блоку");         // 2 ACI = 0
        WpfUtils.AddColorItem(this, 255, 0, 0, "Красный");              // 3 ACI = 1
        WpfUtils.AddColorItem(this, 255, 255, 0, "Желтый");             // 4 ACI = 2
        WpfUtils.AddColorItem(this, 0, 255, 0, "Зеленый");              // 5 ACI = 3
        WpfUtils.AddColorItem(this, 0, 255, 255, "Голубой");            // 6 ACI = 4
        WpfUtils.AddColorItem(this, 0, 0, 255, "Синий");                // 7 ACI = 5
        WpfUtils.AddColorItem(this, 255, 0, 255, "Фиолетовый");         // 8 ACI = 6
        WpfUtils.AddColorItem(this, 255, 255, 255, "Черный/Белый");     // 9 ACI = 7
        WpfUtils.AddColorItem(this, 191, 191, 191, "Светло-серый");     // 10 ACI = 8
        WpfUtils.AddColorItem(this, 127, 127, 127, "Серый");            // 11 ACI = 9
        foreach(short ind in userColors) {
            // The swatch for a user color comes from the ACI-to-RGB lookup, and its label is the
            // color number.
            int cRgb = Teigha.Colors.EntityColor.LookUpRgb((byte)ind);
            Teigha.Colors.EntityColor ecol = new Teigha.Colors.EntityColor(cRgb);
            short r = ecol.Red;
            short g = ecol.Green;
            short b = ecol.Blue;
            WpfUtils.AddColorItem(this, r, g, b, ind.ToString());
        }
        WpfUtils.AddColorItem(this, 255, 255, 255, "Выбрать цвет..."); // последняя строка - выбор
    }
    /// <summary>
    /// Count of the ACI 1..9 rows; with the three special rows before them, user colors begin at
    /// row 12.
    /// </summary>
    const short stdColors = 9;
    const short fullColors = 12;  // верх
    /// <summary>
    /// Insertion order here fixes the order of the user rows.
    /// </summary>
    List<short> userColors = new List<short>();
}
}
