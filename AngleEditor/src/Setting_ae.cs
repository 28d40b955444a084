using System;
using System.Collections.Generic;
using System.Drawing;

namespace AngleEditor
{
    /// <summary>
    /// Mirrors the persisted user settings of the angle editor in public fields so the forms can
    /// read and edit them freely; nothing is persisted until saveSettings copies the fields back
    /// and calls Save.
    /// </summary>
    public class Setting_ae
    {
        /// <summary>
        /// Field headers, in the order of the column constants of MainForm (numCol … lengthVerCol).
        /// </summary>
        static readonly string[] captions = {
            "№", "Пикетаж", "Тип угла", "Радиус",
            "Угол верт.", "Угол в плане", "Простр. угол", "Поотводная разбивка",
            "Отметка прямого отвода", "Отметка обратного отвода",
            "Глубина прямого отвода", "Верт. глубина прямого отвода",
            "Глубина обратного отвода", "Верт. глубина обратного отвода",
            "Тангенсы", "Длина кривой", "Верт. длина кривой" };

        public Setting_ae()
        {
            this.plusPrec = this.parameters.plusPrec;
            this.radiusPrec = this.parameters.radiusPrec;
            this.anglePrec = this.parameters.anglePrec;
            this.depthPrec = this.parameters.depthPrec;
            this.tangPrec = this.parameters.tangPrec;
            this.lengthPrec = this.parameters.lengthPrec;
            this.heightRow0_v = this.parameters.heightRow0_v;
            this.widthCol0_h = this.parameters.widthCol0_h;
            this.widthCol1_h = this.parameters.widthCol1_h;
            this.opacity = this.parameters.opacity;
            // The font is kept as invariant text ("Microsoft Sans Serif, 8.25pt"), so it reads back
            // whatever the culture's decimal separator.
            this.font = (Font)new FontConverter().ConvertFromInvariantString(this.parameters.font);
            this.avarColor = this.parameters.avarColor;
            this.lmzColor = this.parameters.lmzColor;
            this.tableHorizontal = this.parameters.tableHorizontal;
            this.formLocation = this.parameters.formLocation;
            this.formSize = this.parameters.formSize;

            // Widths and visibility are kept as one ";"-separated value per column; a missing or
            // unreadable entry keeps the default.
            string[] widths = this.parameters.columnWidths.Split(';');
            string[] visible = this.parameters.columnVisible.Split(';');
            for (int i = 0; i < captions.Length; i++)
            {
                int width;
                bool vis;
                if (i >= widths.Length || !int.TryParse(widths[i], out width)) width = 80;
                if (i >= visible.Length || !bool.TryParse(visible[i], out vis)) vis = true;
                columns.Add(new ColumnSetting(captions[i], width, vis));
            }
        }

        /// <summary>
        /// Copies the fields into the settings store and saves it, so the next Setting_ae (the next
        /// opening of the dialog) starts from these values.
        /// </summary>
        public void saveSettings()
        {
            this.parameters.plusPrec = this.plusPrec;
            this.parameters.radiusPrec = this.radiusPrec;
            this.parameters.anglePrec = this.anglePrec;
            this.parameters.depthPrec = this.depthPrec;
            this.parameters.tangPrec = this.tangPrec;
            this.parameters.lengthPrec = this.lengthPrec;
            this.parameters.heightRow0_v = this.heightRow0_v;
            this.parameters.widthCol0_h = this.widthCol0_h;
            this.parameters.widthCol1_h = this.widthCol1_h;
            this.parameters.opacity = this.opacity;
            this.parameters.font = new FontConverter().ConvertToInvariantString(this.font);
            this.parameters.avarColor = this.avarColor;
            this.parameters.lmzColor = this.lmzColor;
            this.parameters.tableHorizontal = this.tableHorizontal;
            this.parameters.formLocation = this.formLocation;
            this.parameters.formSize = this.formSize;

            List<string> widths = new List<string>();
            List<string> visible = new List<string>();
            foreach (ColumnSetting cs in columns)
            {
                widths.Add(cs.width.ToString());
                visible.Add(cs.visible.ToString());
            }
            this.parameters.columnWidths = String.Join(";", widths.ToArray());
            this.parameters.columnVisible = String.Join(";", visible.ToArray());

            this.parameters.Save();
        }

        /// <summary>
        /// The settings of field i, or null for an index outside numCol … lengthVerCol.
        /// </summary>
        public ColumnSetting colSetting(int i)
        {
            if (i < 0 || i >= columns.Count)
                return null;
            return columns[i];
        }

        public void setColumnWidth(int i, int width)
        {
            ColumnSetting cs = colSetting(i);
            if (cs != null)
                cs.width = width;
        }

        // точность (знаков после запятой; для углов: 0 - градусы, 1 - минуты, иначе секунды)
        public int plusPrec;
        public int radiusPrec;
        public int anglePrec;
        public int depthPrec;
        public int tangPrec;
        public int lengthPrec;

        public int heightRow0_v;    // высота строки заголовков (вертикальная таблица)
        public int widthCol0_h;     // ширина колонки заголовков (горизонтальная таблица)
        public int widthCol1_h;     // ширина колонок углов (горизонтальная таблица)

        public double opacity;
        public Font font;
        public Color avarColor;     // аварийные углы
        public Color lmzColor;      // углы за ЛМЗ
        public bool tableHorizontal;
        public Point formLocation;
        public Size formSize;

        private List<ColumnSetting> columns = new List<ColumnSetting>();
        private Properties.Settings parameters = new Properties.Settings();
    }
}
