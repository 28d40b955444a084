/*
 * Loads hatch patterns from a PAT text file into memory and looks them up by name.
 * HatchList.loadHatch reads hatchFile line by line. It skips lines starting with ";;" and blank
 * lines, and opens a new Hatch at each line beginning with "*", taking the name and description
 * from either side of the first comma. Every other line goes to HatchLine.parseStr, which fills
 * the angle, origin and offset, then passes any trailing dash/gap numbers to parseStripStr. After
 * loading, the list is sorted by name so findHatch and getHatch see a stable order.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace PelnoLin
{
    // Структура, описывающая штриховой отрезок линии хэтча
    public struct HatchStrip
    {
        public double length;           // длина штриха
        public double gap;              // длина разрыва
    }

    // Класс, содержащий данные о линии хэтча
    public class HatchLine
    {
        public double angle;            // угол направления линии хэтча
        public double X;                // координата первых точек
        public double Y;                // координата первых точек
        public double deltaX;           // смещение следующей линии хэтча по х
        public double deltaY;           // смещение следующей линии хэтча по y
        /// <summary>
        /// Each HatchStrip holds one consecutive pair from the PAT line, so the flat sequence
        /// "0.5,-0.25,0.1,-0.1" becomes two entries.
        /// </summary>
        public List<HatchStrip> stripList;        // список штриховых отрезков линии [length, gap, length, gap,...]

        // конструктор класса
        public HatchLine()
        {
            angle = 0.0;                              // угол направления линии хэтча
            X = 0.0;                                  // координата первых точек
            Y = 0.0;                                  // координата первых точек
            deltaX = 0.0;                             // смещение следующей линии хэтча по х
            deltaY = 0.0;                             // смещение следующей линии хэтча по y
            stripList = new List<HatchStrip>(); // список штриховых отрезков линии
        }

        // копирующий конструктор
        public HatchLine( HatchLine line )
        {
            angle = line.angle;                             // угол направления линии хэтча
            X = line.X;                                     // координата первых точек
            Y = line.Y;                                     // координата первых точек
            deltaX = line.deltaX;                           // смещение следующей линии хэтча по х
            deltaY = line.deltaY;                           // смещение следующей линии хэтча по y
            stripList = new List<HatchStrip>();       // список штриховых отрезков линии

            // Builds a new list rather than sharing line.stripList, so adding strips to the copy
            // leaves the source line unchanged.
            for (int strip = 0; strip < line.stripList.Count; strip++)
            {
                HatchStrip strip0 = new HatchStrip();
                strip0.length = line.getStrip( strip ).length;
                strip0.gap = line.getStrip( strip ).gap;
                stripList.Add( strip0 );
            }
        }

        public int getStripCount()
        {
            return stripList.Count;
        }

        public void addStrip( HatchStrip strip )
        {
            stripList.Add( strip );
        }

        public HatchStrip getStrip( int index )
        {
            // Out-of-range indexes are not checked here and raise the List indexer's exception.
            return stripList[index];
        }


        // парсит строку файла PAT и присваивает соответствующие значения членам класса
        public bool parseStr( ref string str, System.Globalization.NumberFormatInfo hatchProvider )
        {
            // Every space is removed first, so "45, 0,0" parses like "45,0,0". Because str is
            // passed by ref, the caller's string is left holding the trimmed remainder after
            // parsing.
            str = str.Replace( " ", "" );

            try
            {
                string s_angle = "";
                string s_X = "";
                string s_Y = "";
                string s_deltaX = "";
                string s_deltaY = "";
                int pos = str.IndexOf( ',' );
                // A missing comma (-1) or an empty field (0) rejects the line, but fields already
                // parsed stay assigned to this object. Conversion errors are caught below and also
                // return false.
                if (pos <= 0)
                {
                    return false;
                }

                s_angle = str.Substring( 0, pos ).Trim();
                angle = Convert.ToDouble( s_angle, hatchProvider );
                str = str.Substring( pos + 1).Trim();

                pos = str.IndexOf( ',' );
                if (pos <= 0)
                {
                    return false;
                }

                s_X = str.Substring( 0, pos ).Trim();
                X = Convert.ToDouble( s_X, hatchProvider );
                str = str.Substring( pos + 1 ).Trim();

                pos = str.IndexOf( ',' );
                if (pos <= 0)
                {
                    return false;
                }

                s_Y = str.Substring( 0, pos ).Trim();
                Y = Convert.ToDouble( s_Y, hatchProvider );
                str = str.Substring( pos + 1 ).Trim();

                pos = str.IndexOf( ',' );
                if (pos <= 0)
                {
                    return false;
                }

                s_deltaX = str.Substring( 0, pos ).Trim();
                deltaX = Convert.ToDouble( s_deltaX, hatchProvider );
                str = str.Substring( pos + 1 ).Trim();

                // The fifth field may end the line. For "45,0,0,0,0.125", pos is -1 and deltaY =
                // 0.125 with no strips. For "45,0,0,0,0.125,0.125,-0.0625", one strip (0.125,
                // -0.0625) is added.
                pos = str.IndexOf( ',' );

                if (pos == 0)
                {
                    return false;
                }

                if (pos < 0)
                {
                    s_deltaY = str.Substring( 0 ).Trim();
                    deltaY = Convert.ToDouble( s_deltaY, hatchProvider );
                }
                else
                {
                    
                    s_deltaY = str.Substring( 0, pos ).Trim();
                    deltaY = Convert.ToDouble( s_deltaY, hatchProvider );
                    str = str.Substring( pos + 1 ).Trim();
                    // A trailing comma after deltaY leaves an empty remainder, so no strip parsing
                    // is attempted.
                    if (str.Length > 0)
                        parseStripStr( ref str, hatchProvider ); // парсинг штриховых отрезков
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        // Парсит строку файла PAT и присваивает соответствующие значения членам класса,
        // описывающим штриховые отрезки линии хэтча
        public void parseStripStr( ref string str, System.Globalization.NumberFormatInfo hatchProvider )
        {
            string strPat = str;                // строка с параметрами штриховых линий
            // The remainder is split on every comma, so a trailing comma adds an empty element.
            string[] strListStrip = strPat.Split( new char[] { ',' } );   // список с параметрами штриховых линий

            // With an odd count no strip is added at all. For example, "0.5,-0.25,0.1" or
            // "0.5,-0.25," both leave stripList empty.
            if (strListStrip.Length % 2 == 1) // четное число строк?
            {
                // не четное число
                return;
            }

            // Element 2i is the dash length and element 2i+1 the following gap.
            for (int i = 0; i < strListStrip.Length / 2; i++)
            {
                string str_length = strListStrip[i * 2];
                string str_gap = strListStrip[i * 2 + 1];
                // A pair that fails to convert is dropped on its own; the other pairs are still
                // added.
                try
                {
                    HatchStrip curStrip = new HatchStrip();
                    curStrip.length = Convert.ToDouble( str_length, hatchProvider );
                    curStrip.gap = Convert.ToDouble( str_gap, hatchProvider );

                    // пропуск штриховых линий, которые не видны в AutoCAD из-за малого размера
                    if (strListStrip.Length == 2 &&
                        curStrip.length > 0.000001 && curStrip.gap > -0.000001 && curStrip.gap < 0.000001)
                    {
                        // Reached only when the whole string is exactly one pair with length above
                        // 1e-6 and a gap within ±1e-6. For example, "0.5,0" adds nothing, leaving
                        // the line with no strips.
                        continue;
                    }

                    addStrip( curStrip );
                }
                catch
                {
                }
            }
        }
    }

    // класс, описывающий покрытие
    public class Hatch
    {
        public string name;                           // название покрытия
        public string description;                    // описание покрытия
        /// <summary>
        /// Line definitions are kept in file order.
        /// </summary>
        public List<HatchLine> lineList;     // список линий

        // конструктор класса
        public Hatch()
        {
            name = "";                       // название покрытия
            description = "";                // описание покрытия
            lineList = new List<HatchLine>(); // список линий
        }

        public int getLineCount()
        {
            return lineList.Count;
        }

        public void addLine( HatchLine line )
        {
            lineList.Add( line );
        }

        public HatchLine getLine( int index )
        {
            // Returns a copy made by the copying constructor, so callers cannot alter the stored
            // line through it, unlike HatchList.getHatch, which returns the stored object.
            return new HatchLine( lineList[index] );
        }
    }

    // класс, описывающий список хэтчей, полученных из файла PAT
    public class HatchList
    {
        public string hatchFile;                          // Имя файла с перечнем хэтчей
        public List<Hatch> hatchList;            // Набор хэтчей

        private System.Globalization.NumberFormatInfo hatchProvider;

        // конструктор класса
        public HatchList()
        {
            hatchFile = "";                       // Имя файла с перечнем хэтчей
            hatchList = new List<Hatch>();   // Набор хэтчей

            // A private format with "." as decimal separator makes values such as "0.125" parse
            // the same whatever the current culture's separator is.
            hatchProvider = new System.Globalization.NumberFormatInfo();
            hatchProvider.NumberDecimalSeparator = ".";
            hatchProvider.NumberGroupSeparator = " ";
            hatchProvider.NumberGroupSizes = new int[] { 3 };
        }

        public int getHatchCount()
        {
            return hatchList.Count;
        }

        public void addHatch( Hatch hatch )
        {
            hatchList.Add( hatch );
        }

        public Hatch getHatch( int index )
        {
            return hatchList[index];
        }

        public Hatch findHatch( string name )
        {
            // A linear scan using string.Equals, which is ordinal and case-sensitive. With
            // duplicate names the first one in the current (sorted) order is returned, and null is
            // returned when none matches.
            for (int i = 0; i < getHatchCount(); i++)
            {
                Hatch curr = this.getHatch( i );
                if (curr.name.Equals( name ))
                    return curr;
            }

            return null;
        }

        // загружает список хэтчей из указанного файла PAT
        public bool loadHatch()
        {
            try
            {
                // Clearing first means a reload replaces, not appends. If an exception occurs
                // partway, hatches added before it stay in the list and false is returned.
                hatchList.Clear();

                System.IO.StreamReader file = new System.IO.StreamReader( hatchFile, Encoding.Default );
                object line;
                string str = "";
                Hatch curHatch = null;
                while ((line = file.ReadLine()) != null)
                {
                    str = Convert.ToString( line );
                    str = str.Trim();
                    
                    // Only ";;" is treated as a comment. A line with a single ";" reaches
                    // parseStr, which rejects it for lack of a comma.
                    if (str.StartsWith( ";;" ))  // Пропускаем комментарии
                    {
                        continue;
                    }

                    if (str.StartsWith( "*" ))
                    {
                        // The previous hatch is committed only when the next header appears or at
                        // end of file.
                        if (curHatch != null && !string.IsNullOrEmpty( curHatch.name ))
                            addHatch( curHatch );

                        curHatch = new Hatch();

                        string name = "";
                        string desc = "";

                        // A header with no comma after the name (e.g. "*SOLID") leaves name empty.
                        // That hatch and all its definition lines are discarded at commit time.
                        str = str.Substring( 1 ).Trim();
                        int pos = str.IndexOf( ',' );
                        if (pos > 0)
                        {
                            name = str.Substring( 0, pos ).Trim();
                            try
                            {
                                // "*NAME," yields an empty description.
                                desc = str.Substring( pos + 1 ).Trim();
                            }
                            catch
                            {
                            }
                            curHatch.name = name;
                            curHatch.description = desc;
                        }
                    }
                    else
                    {
                        if (str.Length == 0)  // пустая строка
                        {
                            continue;
                        }
                        // Definition lines appearing before the first header are ignored.
                        if (curHatch != null)
                        {
                            HatchLine newLine = new HatchLine();
                            if (newLine.parseStr( ref str, hatchProvider ))
                                curHatch.addLine( newLine );
                        }
                    }
                }
                // Commits the last hatch, which has no following header to trigger it.
                if (curHatch != null && !string.IsNullOrEmpty( curHatch.name ))
                    addHatch( curHatch );

                file.Close();

                // Sorting after every load keeps indexes used by getHatch in name order.
                this.sortHatch();
                return true;
            }
            catch
            {
                return false;
            }
        }

        // сортировка списка хэтчей по имени по алгоритму пузырька
        public void sortHatch()
        {
            // For each position i, every later j is compared, and a smaller name is swapped into
            // i, so position i ends with the smallest remaining name. Example: [B, A, C] becomes
            // [A, B, C] after the i=0, j=1 swap.
            int Count = getHatchCount();

            for (int i = 0; i < Count - 1; i++)
            {
                for (int j = i + 1; j < Count; j++)
                {
                    Hatch hi = getHatch( i );
                    Hatch hj = getHatch( j );

                    // string.CompareTo uses the current culture's comparison rules, so the order
                    // can differ from findHatch's ordinal equality.
                    if (hi.name.CompareTo( hj.name ) > 0)
                    {
                        swopHatch( i, j );
                    }
                }
            }
        }

        // Поменять местами хатчи с заданными номерами
        public void swopHatch( int ind1, int ind2 )
        {
            // Out-of-range indexes or equal indexes leave the list untouched.
            if (ind1 < 0 || ind2 < 0 || ind1 >= getHatchCount() || ind2 >= getHatchCount())
            {
                return;
            }
            if (ind1 == ind2)
            {
                return;
            }

            // Both references are taken before any removal so neither index shifts under the
            // other.
            Hatch hi = getHatch( ind1 );
            Hatch hj = getHatch( ind2 );
            // RemoveAt followed by Insert at the same index replaces one slot without moving the
            // others. For example, ind1=0, ind2=2 on [A, B, C] gives [C, B, A].
            hatchList.RemoveAt( ind2 );
            hatchList.Insert( ind2, hi );

            hatchList.RemoveAt( ind1 );
            hatchList.Insert( ind1, hj );
        }
    }
}
