using System;
using System.Collections.Generic;
using ReadProfile;

// Список пикетов, считанных из файла или получаемый для них в результате 
// различных преобразований и операций.
namespace ReadProfile
{
        //***************************************************************
        // Одна запись пикета - одна запись введенного значения в профиль, во флажки, 
        // подвижки по пикетам. Одно число может быть объявлено одновременно 
        // пикетом, отметкой в профиле, флажком и т.д. В этих записях хранится 
        // список из DataRecord.
    public class DataRecordList
    {
        // Список точек.
        private List<DataRecord> m_dataList;
        public List<DataRecord> DataList
        {
            get { return m_dataList; }
        }

        // Создание пустого списка.
        public DataRecordList()
        {
            m_dataList = new List<DataRecord>();
        }
        // Копирующий конструктор.
        public DataRecordList(DataRecordList list)
        {
            // The list is created before Copy, which clears it and then fills it with deep copies
            // of the records.
            m_dataList = new List<DataRecord>();
            Copy(list);
        }

        public int Count
        {
            get { return DataList.Count; }
        }

        // Получить запись по индексу.
        public DataRecord getRecord(int index)
        {
            // An empty list returns null. Out-of-range indexes are clamped rather than rejected,
            // so getRecord(-5) gives the first record and getRecord(Count + 3) gives the last.
            if (Count == 0)
            {
                return null;
            }
            // Индексы должны быть от 0 до Count-1.
            if (index < 0)
            {
                index = 0;
            }
            if (index >= Count)
            {
                index = Count - 1;
            }

            return DataList[index];
        }
        // Добавить запись в конец списка.
        public void addRecord(DataRecord rec)
        {
            DataList.Add(rec);
        }

        // Вставить запись в список по позиции.
        public void insRecord(int index, DataRecord rec)
        {
            // Индексы должны быть от 0 до Count-1, но позицию можно устанавливать
            // от 0 до Count.
            if (index < 0)
            {
                index = 0;
            }
            // Insertion allows index == Count, which appends. Larger values are clamped to an
            // append.
            if (index > Count)
            {
                index = Count;
            }

            DataList.Insert(index, rec);
        }

        public void delRecord(int index)
        {
            if (Count == 0)
            {
                return;
            }
            // Индексы должны быть от 0 до Count-1.
            if (index < 0)
            {
                index = 0;
            }
            // As in getRecord, a wrong index removes the first or last record instead of throwing.
            if (index >= Count)
            {
                index = Count - 1;
            }

            DataList.RemoveAt(index);
        }
        public void clear()
        {
            if (Count == 0)
            {
                return;
            }

            DataList.Clear();
        }

        // Заменить запись по индексу.
        public void setRecord(int index, DataRecord rec)
        {
            if (Count == 0)
            {
                return;
            }
            // Индексы должны быть от 0 до Count-1.
            if (index < 0)
            {
                index = 0;
            }
            if (index >= Count)
            {
                index = Count - 1;
            }

            DataList[index] = rec;
        }

        // Поменять местами две записи.
        public void swapRecords(int index1, int index2)
        {
            if (Count < 2)
            {
                return;
            }
            // Индексы должны быть от 0 до Count-1.
            if (index1 < 0)
            {
                index1 = 0;
            }
            if (index1 >= Count)
            {
                index1 = Count - 1;
            }
            if (index2 < 0)
            {
                index2 = 0;
            }
            if (index2 >= Count)
            {
                index2 = Count - 1;
            }
            // Indexes that clamp to the same slot do nothing. For example, with 3 records,
            // swapRecords(5, 2) does not swap.
            if (index1 == index2)
            {
                return;
            }

            DataRecord tmp = DataList[index1];
            DataList[index1] = DataList[index2];
            DataList[index2] = tmp;
        }

        // Ищем запись с отметкой в промежутке между val1 и val2.
        // Возвращает индекс найденной записи или -1.
        public int find_Otm_prof(int startIndex, double val1, double val2)
        {
            if (startIndex < 0)
            {
                startIndex = 0;
            }
            int findIndex = -1;
            // getRecord is used with i already inside the valid range, so its clamping never
            // changes i here.
            for (int i = startIndex; i < Count; i++)
            {
                DataRecord rec = getRecord(i);
                if ((rec.Otm_prof >= val1) && (rec.Otm_prof <= val2))
                {
                    findIndex = i;
                    break;
                }
            }

            return findIndex;
        }
        // Ищем запись с расстоянием в промежутке между val1 и val2.
        // Предполагается, что вторая граница больше первой.
        // Возвращает индекс найденной записи или -1.
        public int find_Dist_prof(int startIndex, double val1, double val2)
        {
            if (startIndex < 0)
            {
                startIndex = 0;
            }
            int findIndex = -1;
            for (int i = startIndex; i < Count; i++)
            {
                DataRecord rec = getRecord(i);
                if ((rec.Dist_prof >= val1) && (rec.Dist_prof <= val2))
                {
                    findIndex = i;
                    break;
                }
            }

            return findIndex;
        }
        // Ищем запись с отметкой в промежутке между val1 и val2.
        // Возвращает индекс найденной записи или -1.
        public int find_Otm_podv(int startIndex, double val1, double val2)
        {
            if (startIndex < 0)
            {
                startIndex = 0;
            }
            int findIndex = -1;
            for (int i = startIndex; i < Count; i++)
            {
                DataRecord rec = getRecord(i);
                if ((rec.Otm_podv >= val1) && (rec.Otm_podv <= val2))
                {
                    findIndex = i;
                    break;
                }
            }

            return findIndex;
        }
        // Ищем запись с расстоянием в промежутке между val1 и val2.
        // Предполагается, что вторая граница больше первой.
        // Возвращает индекс найденной записи или -1.
        public int find_Dist_podv(int startIndex, double val1, double val2)
        {
            if (startIndex < 0)
            {
                startIndex = 0;
            }
            int findIndex = -1;
            for (int i = startIndex; i < Count; i++)
            {
                DataRecord rec = getRecord(i);
                if ((rec.Dist_podv >= val1) && (rec.Dist_podv <= val2))
                {
                    findIndex = i;
                    break;
                }
            }

            return findIndex;
        }

        // Ищем запись с фиксированным значением отметки в профиле.
        // Возвращает индекс найденной записи или -1.
        public int find_Otm_prof(int startIndex, double val)
        {
            // The value is matched as it is written (half a unit of its last digit), because
            // values read from a drawing carry rounding noise (153.10000000000002).
            return find_Otm_prof(startIndex, val.ToString());
        }
        // Ищем запись с фиксированным значением накопленного расстояния
        // в профиле.
        // Возвращает индекс найденной записи или -1.
        public int find_Dist_prof(int startIndex, double val)
        {
            return find_Dist_prof(startIndex, val.ToString());
        }
        // Ищем запись с фиксированным значением отметки.
        // Возвращает индекс найденной записи или -1.
        public int find_Otm_podv(int startIndex, double val)
        {
            return find_Otm_podv(startIndex, val.ToString());
        }
        // Ищем запись с фиксированным значением расстояния между пикетами.
        // Возвращает индекс найденной записи или -1.
        public int find_Dist_podv(int startIndex, double val)
        {
            return find_Dist_podv(startIndex, val.ToString());
        }

        // По строковому представлению ищем число.
        public int find_Otm_prof(int startIndex, String str)
        {
            double val = double.NaN;
            double halfD = 0.0;
            String val_str = str.Trim().Replace('.', ',');

            int p = val_str.LastIndexOf(',');
            if (p == -1)
            {
                p = 0;
            }
            else
            {
                p = val_str.Length - 1 - p;
            }
            // Half a unit of the last typed digit: "12,3" has p = 1, so halfD = 5 / 100 = 0.05 and
            // the search covers 12.25..12.35; "12" has p = 0, so halfD = 0.5. The text is matched
            // as it would be rounded on display.
            halfD = 5.0 / Math.Pow(10.0, p + 1);
            try
            {
                // If parsing fails, val stays NaN. Every comparison with NaN is false, so the
                // search then returns -1 instead of throwing.
                val = System.Convert.ToDouble(val_str.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
            }
            return find_Otm_prof(startIndex, val - halfD, val + halfD);
        }
        // По строковому представлению ищем число.
        public int find_Dist_prof(int startIndex, String str)
        {
            double val = double.NaN;
            double halfD = 0.0;
            String val_str = str.Trim().Replace('.', ',');

            int p = val_str.LastIndexOf(',');
            if (p == -1)
            {
                p = 0;
            }
            else
            {
                p = val_str.Length - 1 - p;
            }
            halfD = 5.0 / Math.Pow(10.0, p + 1);
            try
            {
                val = System.Convert.ToDouble(val_str.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
            }
            return find_Dist_prof(startIndex, val - halfD, val + halfD);
        }
        // По строковому представлению ищем число.
        public int find_Otm_podv(int startIndex, String str)
        {
            double val = double.NaN;
            double halfD = 0.0;
            String val_str = str.Trim().Replace('.', ',');

            int p = val_str.LastIndexOf(',');
            if (p == -1)
            {
                p = 0;
            }
            else
            {
                p = val_str.Length - 1 - p;
            }
            halfD = 5.0 / Math.Pow(10.0, p + 1);
            try
            {
                val = System.Convert.ToDouble(val_str.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
            }
            return find_Otm_podv(startIndex, val - halfD, val + halfD);
        }
        // По строковому представлению ищем число.
        public int find_Dist_podv(int startIndex, String str)
        {
            double val = double.NaN;
            double halfD = 0.0;
            String val_str = str.Trim().Replace('.', ',');

            int p = val_str.LastIndexOf(',');
            if (p == -1)
            {
                p = 0;
            }
            else
            {
                p = val_str.Length - 1 - p;
            }
            halfD = 5.0 / Math.Pow(10.0, p + 1);
            try
            {
                val = System.Convert.ToDouble(val_str.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
            }
            return find_Dist_podv(startIndex, val - halfD, val + halfD);
        }

        public int find_Picket(int startIndex, String str)
        {
            if (startIndex < 0)
            {
                startIndex = 0;
            }
            int findIndex = -1;
            for (int i = startIndex; i < Count; i++)
            {
                // Both station names are trimmed before they are compared. The comparison is
                // ordinal and case-sensitive.
                if (getRecord(i).Picket.Trim().Equals(str.Trim()))
                {
                    findIndex = i;
                    break;
                }
            }

            return findIndex;
        }

        // Вычисление длин пикетов.
        public void CalcPicketLength(double prec)
        {
            int stInd = 0;
            int curInd = 0;
            double pLen = 0.0;
            for (int i = 0; i < Count; i++)     
            {
                DataRecord rec = getRecord(i);
                curInd = i;
                if (rec.is_Picket())
                {
                    // A total within prec of 100 is snapped to exactly 100. For example, 99.998
                    // with prec 0.01 becomes 100.0, while 99.9 stays as it is.
                    if (Math.Abs(pLen - 100.0) < prec)
                    {
                        pLen = 100.0;
                    }
                    // Every record from the previous station up to, but not including, this one
                    // gets the finished length. The station record itself opens the next span.
                    for (int j = stInd; j < curInd; j++)
                    {
                        getRecord(j).PicketLength = pLen;
                    }
                    // The station's own Dist_podv starts the new span. Records before the first
                    // station take the sum of their own distances in the same way.
                    if (rec.is_Dist_podv())
                    {
                        pLen = rec.Dist_podv;
                    }
                    else
                    {
                        pLen = 0.0;
                    }
                    stInd = i;
                }
                else if (rec.is_Dist_podv())
                {
                    pLen += rec.Dist_podv;
                }
            }
            // Обработка последнего пикета.
            if (Math.Abs(pLen - 100.0) < prec)
            {
                pLen = 100.0;
            }
            for (int i = stInd; i < Count; i++)
            {
                getRecord(i).PicketLength = pLen;
            }
        }

        // Объединение списка точек со списком подвижек.
        // Производятся следующие операции:
        // 1. Выравнивание размеров списков добавлением пустых записей.
        // 2. Перенос в список точек значений подвижек и пикетов.
        public void MergeLists(ref DataRecordList podvList)
        {
            // Если список точек короче списка подвижек, недостающие записи
            // добавляются в последнюю группу списка точек.
            if (Count < podvList.Count)
            {
                String groupLast = getLastGroupFileName();
                int n = podvList.Count - Count;
                for (int i = 0; i < n; i++)
                {
                    DataRecord rec = new DataRecord();
                    rec.FileName = groupLast;
                    addRecord(rec);
                }
            }
            else if (Count > podvList.Count)
            {
                int n = Count - podvList.Count;
                for (int i = 0; i < n; i++)
                {
                    DataRecord rec = new DataRecord();
                    podvList.addRecord(rec);
                }
            }

            // Теперь просматриваем записи и устанавливаем для них значения подвижек.
            // Размеры списков здесь равны.
            for (int i = 0; i < Count; i++)
            {
                DataRecord recThis = getRecord(i);
                DataRecord recPodv = podvList.getRecord(i);
                recThis.Otm_podv = recPodv.Otm_podv;
                recThis.Dist_podv = recPodv.Dist_podv;
                recThis.Picket = recPodv.Picket;
                recThis.PicketLength = recPodv.PicketLength;
            }
        }

        // Копирующая процедура. Свой список точек будет содержать копии точек списка list.
        public void Copy(DataRecordList list)
        {
            // Очищаем свой список.
            DataList.Clear();

            // Копируем записи в свой список.
            for (int i = 0; i < list.Count; i++)
            {
                DataRecord pnt = new DataRecord(list.getRecord(i));
                DataList.Add(pnt);
            }
        }

        // Последняя fileName в групповом списке.
        public String getLastGroupFileName()
        {
            if (Count <= 0)
            {
                return "";
            }
            return getRecord(Count - 1).FileName;
        }
        // Если mmm - групповой список, как может выглядить его часть list для
        // имени файла "ddd":
        // {nnn, aaa, 10.000000, 120.55055, а 1, 30.0},
        // {ddd, bbb, 20.000634, 120.550558, б 2, 20.0},
        // {ddd, bbb, 30.000634, 120.550558, б 2, 20.0}.
        // Процедура выдачи списка DataRecordList с заданным именем файла.
        // Процедура добавляет в список list записи, соответсвующие данному имени файла.
        // list - результат, fname - входной параметр.
        public bool getGroup(String fname, ref DataRecordList list)
        {
            // The output list is always cleared first, even when the call returns false for a
            // blank name.
            list.clear();
            if (fname.Trim().Length <= 0)
            {
                return false;
            }

            for (int i = 0; i < Count; i++)
            {
                DataRecord pnt = getRecord(i);
                // The file name is compared exactly here, while the blank check above trims it.
                // Records are deep-copied, so edits to list do not reach this list.
                if (pnt.FileName.Equals(fname))
                {
                    DataRecord newPnt = new DataRecord(pnt);
                    list.addRecord(newPnt);
                }
            }
            return true;
        }
        
        // Процедура присоединяет к текущему списку записи списка list, помечая их
        // именем файла fileName.
        public bool addGroup(ref DataRecordList list, String fileName)
        {
            if (fileName.Trim().Length <= 0)
            {
                return false;
            }

            for (int i = 0; i < list.Count; i++)
            {
                DataRecord pnt = list.getRecord(i);
                // This renames the records of the caller's list in place before they are copied,
                // so list is changed as a side effect.
                pnt.FileName = fileName;
                DataRecord newPnt = new DataRecord(pnt);
                addRecord(newPnt);
            }
            return true;
        }

        // Если в списке присутствуют записи в данной группе в количестве превышающем 0, то 
        // возвращается истина. Иначе - ложь.
        public bool findGroup(String fileName)
        {
            DataRecordList tmpList = new DataRecordList();
            getGroup(fileName, ref tmpList);
            if (tmpList.Count > 0)
            {
                return true;
            }
            return false;
        }

        // Начальная позиция записи с данным именем.
        public int findGroupStartIndex(String fileName)
        {
            // This check makes a full copy of the group only to test that it is not empty. The
            // loop below would return -1 on its own anyway.
            if (!findGroup(fileName))
            {
                return -1;
            }

            for (int i = 0; i < Count; i++)
            {
                DataRecord rec = getRecord(i);
                if (rec.FileName.Equals(fileName))
                {
                    return i;      // Найдена позиция начала группы.
                }
            }
            return -1;
        }
        // Конечная позиция записи с данным именем.
        public int findGroupEndIndex(String fileName)
        {
            int stPos = findGroupStartIndex(fileName);
            if (stPos == -1)
            {
                return -1;
            }

            int finPos = -1;
            // Only the first run of records with this name is scanned. If the same name appears
            // again later, those later records are not counted.
            for (int i = stPos; i < Count; i++)
            {
                DataRecord rec = getRecord(i);
                if (!rec.FileName.Equals(fileName))
                {
                    break;
                }
                finPos = i;
            }

            return finPos;
        }

        // Проверяем начинается ли заход с данного индекса. Т.е. этот заход
        // следует после одного из предыдущих заходов. Последовательность
        // считывающихся заходов может быть:
        //
        // 0
        // 1
        // 2
        // 1
        // 3
        // 
        // Это результат ошибки оператора.
        public bool isGroupStartIndex(int pos)
        {
            String fileName = "";
            // The scan starts with an empty name, so index 0 counts as a group start unless its
            // FileName is empty. A position is a start only where the name differs from the record
            // just before it.
            for (int i = 0; i < Count; i++)
            {
                DataRecord rec = getRecord(i);
                if (!rec.FileName.Equals(fileName))
                {
                    if (i == pos)
                    {
                        return true;
                    }
                    fileName = rec.FileName;
                }
            }
            return false;
        }

        public void renumberGroupsFromStartIndex(int stIndex, String fileName)
        {
            if ((stIndex < 0) || (stIndex >= Count))
            {
                return;
            }

            // Only the run of records that share the stIndex record's name, starting at stIndex,
            // is renamed. The scan stops at the first record with a different name.
            String f = getRecord(stIndex).FileName;
            for (int i = stIndex; i < Count; i++)
            {
                DataRecord rec = getRecord(i);
                if (!rec.FileName.Equals(f))
                {
                    break;
                }
                rec.FileName = fileName;
            }
        }

        // Процедура удаляет записи с заданным именем файла.
        public void removeGroup(String fileName)
        {
            for (int i = 0; i < Count; i++)
            {
                DataRecord rec = getRecord(i);
                if (rec.FileName.Equals(fileName))
                {
                    delRecord(i);
                    i--;
                }
            }
        }

        // Перемещаем начало группы записей к концу предыдущей группы.
        public void moveNextGroupStartPos(int pos)
        {
            // This renames pos..end of its run to the following group's name, which moves the
            // boundary back to pos. It does nothing when the run is the last one in the list.
            if ((pos < 0) || (pos >= Count))
            {
                return;
            }
            // Группа заканчивается fileName1.
            String fileName1 = getRecord(pos).FileName;
            // Ищем конец группы.
            int endPos1 = findGroupEndIndex(fileName1);
            // endPos1 must leave at least one record after it, so that pos2 is still a valid
            // index.
            if (endPos1 > Count - 2)
            {
                return;
            }
            // Позиция начала следующего файла.
            int pos2 = endPos1 + 1;
            String fileName2 = getRecord(pos2).FileName;
            // Переименовываем все элементы первой группы в fileName2.
            for (int i = pos; i <= endPos1; i++)
            {
                getRecord(i).FileName = fileName2;
            }
        }

        // Перемещаем конец группы записей к началу следующей группы.
        public void movePrevGroupEndPos(int pos)
        {
            if ((pos < 0) || (pos >= Count))
            {
                return;
            }
            // Группа заканчивается fileName1.
            String fileName1 = getRecord(pos).FileName;
            // Ищем начало группы.
            int startPos1 = findGroupStartIndex(fileName1);
            // This renames start..pos of the run to the preceding group's name. It does nothing
            // when the group starts at index 0, because there is no previous group.
            if (startPos1 < 1)
            {
                return;
            }
            // Позиция конца предыдущего файла.
            int pos2 = startPos1 - 1;
            String fileName2 = getRecord(pos2).FileName;
            // Переименовываем все элементы первой группы в fileName2.
            for (int i = startPos1; i <= pos; i++)
            {
                getRecord(i).FileName = fileName2;
            }
        }

        // Получаем в списке список имен файлов. Каждое имя файла только один раз.
        public void getGroupFileNameList(ref List<String> groupFileNameList)
        {
            groupFileNameList.Clear();
            if (Count <= 0)
            {
                return;
            }

            String fileNameCur = "";
            for (int i = 0; i < Count; i++)
            {
                DataRecord rec = getRecord(i);
                // Names are deduplicated only between neighbours. A name that comes back after
                // another group, as in the operator error described above, is listed again.
                if (!rec.FileName.Equals(fileNameCur))
                {
                    fileNameCur = rec.FileName;
                    groupFileNameList.Add(fileNameCur);
                }
            }
        }
    }
}
