using System;
using System.Data;
using System.IO;

namespace Tests.AccessReader
{
    /// <summary>
    /// Writes the three old databases AccessReader reads, as stand-in Access files (DataSet XML with schema,
    /// see stubs/Access), with the tables and column types its Field&lt;T&gt; reads expect.
    /// </summary>
    public static class StandInMdb
    {
        const string Hole = "ID:i|Обозначение|X:d|Y:d|Отметка устья Z:d|Глубина:d|Начата:t|Окончена:t|Заполнена:b|Примечание|Сопротивление:d|Пикет|Плюсовка:d|Отметка на профиле:d|Тип:h";
        const string Layer = "ОбознCкважины|Краткое наименование грунта|Полное описание грунта|Номер в ИГР|Геологический индекс|Глубина от:d|Глубина до:d|Мощность:d|Отметка подошвы:d|Условное обозначение штриховки|Консистенция|Признак необходимости мягкой подсыпки:b|Сопротивление:d|Примечание|Строительная группа";
        const string Sample = "ОбознCкважины|Глубина отбора:d|Примечание|Вид образца";
        const string Water = "ОбознCкважины|Глубина появления:d|Глубина установившаяся:d|Дата замера ГП:t|Дата замера ГУ:t|Примечание";
        const string Soil = "Краткое наименование грунта|Полное описание  грунта|Номер РГЭ|Геологический индекс|ГИописание|Условное обозначение штриховки|Консистенция|Признак необходимости мягкой подсыпки:b|Примечание|Строительная группа";
        const string Group = "Строительная группа|Наименование|Характеристика|Плотность залегания|Разработка одноковшовыми|Разработка траншейными цепными|Разработка траншейными роторными|Разработка скреперами|Разработка бульдозерами|Разработка грейдерами|Разработка грейдер-элеваторами|Разработка крановыми машинами|Разработка вручную|Разрыхление клин-молотом|Нарезка прорезей|Примечание";

        /// <summary>A table whose columns are "name:type" (i Int32, h Int16, d Double, t DateTime, b Boolean, none String).</summary>
        static DataTable Table(string name, string columns, object[][] rows)
        {
            DataTable table = new DataTable(name);
            foreach (string c in columns.Split('|'))
            {
                string[] p = c.Split(':');
                Type type = p.Length == 1 ? typeof(string) : p[1] == "i" ? typeof(int) : p[1] == "h" ? typeof(short) : p[1] == "d" ? typeof(double) : p[1] == "t" ? typeof(DateTime) : typeof(bool);
                table.Columns.Add(p[0], type);
            }
            foreach (object[] row in rows ?? new object[0][])
            {
                DataRow r = table.NewRow();
                for (int i = 0; i < row.Length && i < table.Columns.Count; i++) r[i] = row[i] ?? DBNull.Value;
                table.Rows.Add(r);
            }
            return table;
        }

        static void Write(string file, params DataTable[] tables)
        {
            DataSet ds = new DataSet("Access");
            foreach (DataTable t in tables) ds.Tables.Add(t);
            ds.WriteXml(file, XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// GEO_name.mdb and RGE_name.mdb in dir, MN_GRCODES.MDB in codesDir; the temporary (ТМП_) tables hold the same rows.
        /// Each hole row: ID, designation, type code; layers, samples and water levels are given by designation.
        /// </summary>
        public static void WriteAll(string dir, string name, string codesDir, object[][] holes, object[][] layers, object[][] samples, object[][] water, object[][] soils, object[][] groups, object[][] codes)
        {
            object[][] holeRows = Array.ConvertAll(holes, h => new object[] { h[0], h[1], 100.5, 200.25, 150.0, 12.0, new DateTime(2010, 5, 3), new DateTime(2010, 5, 4), true, "прим", 7.5, "12", 3.5, 149.5, h[2], true, false });
            Write(Path.Combine(dir, "GEO_" + name + ".mdb"),
                Table("СКВАЖИНЫ", Hole, holeRows), Table("РГЭ", Layer, layers), Table("ОТБОР_ГРУНТОВ", Sample, samples), Table("УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД", Water, water),
                Table("ТМП_СКВАЖИНЫ", Hole + "|Видимость:b|В трассе:b", holeRows), Table("ТМП_РГЭ", Layer, layers), Table("ТМП_ОТБОР_ГРУНТОВ", Sample, samples), Table("ТМП_УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД", Water, water));
            Write(Path.Combine(dir, "RGE_" + name + ".mdb"), Table("Текущие_РГЭ", Soil, soils), Table("ТМП_Текущие_РГЭ", Soil, soils), Table("СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА", Group, groups));
            Write(Path.Combine(codesDir, "MN_GRCODES.MDB"), Table("ГРУНТ_КОД", "Грунт|Код:i", codes));
        }
    }
}
