/*
 * Loads hatch pattern definitions from a text file into a HatchList of Hatch objects, each made of
 * HatchLine records. loadHatch reads the file line by line. Lines starting with ";;" are skipped,
 * and a line starting with "*" opens a new hatch with a name and description. Every other
 * non-blank line is handed to HatchLine.parseStr for the current hatch. All numbers are parsed
 * with a provider fixed to a "." decimal separator, so the result does not depend on the machine's
 * culture. hatchFile must be set before loadHatch is called.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Globalization;

namespace GridForms
{
    public struct HatchStrip
    {
        public double length;           // длина штриха
        public double gap;              // длина разрыва
    }

    public class HatchLine
    {
        public double angle;
        public double X;
        public double Y;
        public double deltaX;
        public double deltaY;
        public List<HatchStrip> stripList;

        public HatchLine()
        {
            angle = 0.0;
            X = 0.0;
            Y = 0.0;
            deltaX = 0.0;
            deltaY = 0.0;
            stripList = new List<HatchStrip>();
        }

        /// <summary>
        /// Makes a deep copy: because HatchStrip is a struct and the list is rebuilt, changing the
        /// copy's strips leaves the source line untouched.
        /// </summary>
        public HatchLine(HatchLine line)
        {
            angle = line.angle;
            X = line.X;
            Y = line.Y;
            deltaX = line.deltaX;
            deltaY = line.deltaY;
            stripList = new List<HatchStrip>();
            for (int i = 0; i < line.stripList.Count; i++)
            {
                HatchStrip newStrip = new HatchStrip();
                newStrip.length = line.getStrip(i).length;
                newStrip.gap = line.getStrip(i).gap;
                stripList.Add(newStrip);
            }
        }

        public int getStripCount()
        {
            return stripList.Count;
        }

        public void addStrip(HatchStrip strip)
        {
            stripList.Add(strip);
        }

        public HatchStrip getStrip(int index)
        {
            return (HatchStrip)stripList[index];
        }

        /// <summary>
        /// Expects "angle,X,Y,deltaX,deltaY" followed by optional length,gap pairs. Each field is
        /// stored as soon as it parses, so a false return can leave earlier fields already set. str
        /// is passed by ref and is consumed as the fields are read. For example, "45, 0,0, 0,.125"
        /// gives angle 45, X 0, Y 0, deltaX 0 and deltaY 0.125, with no strips.
        /// </summary>
        public bool parseStr(ref string str, NumberFormatInfo hatchProvider)
        {
            // All spaces are removed first, so each later Trim only strips other whitespace such
            // as tabs.
            str = str.Replace(" ", "");
            try
            {
                string angleStr = "";
                string xStr = "";
                string yStr = "";
                string deltaXStr = "";
                string deltaYStr = "";
                int pos = str.IndexOf(',');
                // A missing comma (-1) or an empty field (0) rejects the whole line.
                if (pos <= 0)
                    return false;
                angleStr = str.Substring(0, pos).Trim();
                angle = Convert.ToDouble(angleStr, hatchProvider);
                str = str.Substring(pos + 1).Trim();
                pos = str.IndexOf(',');
                if (pos <= 0)
                    return false;
                xStr = str.Substring(0, pos).Trim();
                X = Convert.ToDouble(xStr, hatchProvider);
                str = str.Substring(pos + 1).Trim();
                pos = str.IndexOf(',');
                if (pos <= 0)
                    return false;
                yStr = str.Substring(0, pos).Trim();
                Y = Convert.ToDouble(yStr, hatchProvider);
                str = str.Substring(pos + 1).Trim();
                pos = str.IndexOf(',');
                if (pos <= 0)
                    return false;
                deltaXStr = str.Substring(0, pos).Trim();
                deltaX = Convert.ToDouble(deltaXStr, hatchProvider);
                str = str.Substring(pos + 1).Trim();
                pos = str.IndexOf(',');
                // deltaY may be the last field, with no comma after it; only an empty deltaY field
                // is rejected.
                if (pos == 0)
                    return false;
                if (pos < 0)
                {
                    deltaYStr = str.Substring(0).Trim();
                    deltaY = Convert.ToDouble(deltaYStr, hatchProvider);
                }
                else
                {
                    deltaYStr = str.Substring(0, pos).Trim();
                    deltaY = Convert.ToDouble(deltaYStr, hatchProvider);
                    str = str.Substring(pos + 1).Trim();
                    // A trailing comma with nothing after it yields a line with no strips.
                    if (str.Length > 0)
                        parseStripStr(ref str, hatchProvider);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Any error here is swallowed, so parseStr still returns true for the line.
        /// </summary>
        public void parseStripStr(ref string str, NumberFormatInfo hatchProvider)
        {
            string[] strArr = str.Split(',');
            // An odd field count means the pairs cannot line up, so every strip is discarded.
            if ((strArr.Length % 2) == 1)
                return;
            for (int i = 0; i < strArr.Length / 2; i++)
            {
                string lengthStr = strArr[i * 2];
                string gapStr = strArr[i * 2 + 1];
                try
                {
                    HatchStrip strip = new HatchStrip();
                    strip.length = Convert.ToDouble(lengthStr, hatchProvider);
                    strip.gap = Convert.ToDouble(gapStr, hatchProvider);
                    // A single pair with a positive length and a zero gap (within 1e-6) is
                    // dropped. For example, "0.5,0" leaves stripList empty, while "0.5,0.25" adds
                    // one strip.
                    if (strArr.Length == 2 && strip.length > 1e-6 && strip.gap > -1e-6 && strip.gap < 1e-6)
                        continue;
                    addStrip(strip);
                }
                catch
                {
                    // A pair that fails to parse is skipped and the remaining pairs are still
                    // read.
                    continue;
                }
            }
            return;
        }
    }




    public class Hatch
    {
        public string name;
        public string description;
        public List<HatchLine> lineList;

        public Hatch()
        {
            name = "";
            description = "";
            lineList = new List<HatchLine>();
        }

        public int getLineCount()
        {
            return lineList.Count;
        }

        public void addLine(HatchLine line)
        {
            lineList.Add(line);
        }

        public HatchLine getLine(int index)
        {
            // Returns a copy, so edits to the result do not change the stored hatch.
            return new HatchLine((HatchLine)lineList[index]);
        }
    }



    public class HatchList
    {
        public string hatchFile;
        public List<Hatch> hatchList;
        private NumberFormatInfo hatchProvider;

        public HatchList()
        {
            hatchFile = "";
            hatchList = new List<Hatch>();
            hatchProvider = new NumberFormatInfo();
            hatchProvider.NumberDecimalSeparator = ".";
            hatchProvider.NumberGroupSeparator = " ";
            hatchProvider.NumberGroupSizes = new int[] { 3 };
        }

        public int getHatchCount()
        {
            return hatchList.Count;
        }

        public void addHatch(Hatch hatch)
        {
            hatchList.Add(hatch);
        }

        public Hatch getHatch(int index)
        {
            return hatchList[index];
        }

        /// <summary>
        /// Runs a case-sensitive linear search; with duplicate names the first match wins, and null
        /// is returned when none matches.
        /// </summary>
        public Hatch findHatch(string name)
        {
            for (int i = 0; i < getHatchCount(); i++)
            {
                Hatch hatch = getHatch(i);
                if (hatch.name.Equals(name))
                    return hatch;
            }
            return null;
        }

        /// <summary>
        /// Hatches are appended to hatchList without clearing it, so loading twice duplicates
        /// entries. Any exception, including a missing file, makes it return false.
        /// </summary>
        public bool loadHatch()
        {
            try
            {
                StreamReader textFile = new StreamReader(hatchFile, Encoding.Default);
                string buff;
                string str = "";
                Hatch hatch = null;

                while ((buff = textFile.ReadLine()) != null)
                {
                    str = Convert.ToString(buff);
                    str = str.Trim();
                    if (str.StartsWith(";;"))
                        continue;

                    // A header closes the previous hatch. For example, "*BRICK, Brick pattern"
                    // gives the name "BRICK" and the description "Brick pattern". A header without
                    // a comma after the name leaves both empty, but the hatch is still created.
                    if (str.StartsWith("*"))
                    {
                        if (hatch != null)
                            addHatch(hatch);
                        hatch = new Hatch();
                        string nameStr = "";
                        string descrStr = "";
                        str = str.Substring(1).Trim();
                        int pos = str.IndexOf(',');
                        if (pos > 0)
                        {
                            nameStr = str.Substring(0, pos).Trim();
                            try
                            {
                                descrStr = str.Substring(pos + 1).Trim();
                            }
                            catch
                            { ; }
                            hatch.name = nameStr;
                            hatch.description = descrStr;
                        }
                        continue;
                    }

                    if (str.Length < 1)
                        continue;

                    // Data lines that come before the first header are ignored.
                    if (hatch != null)
                    {
                        HatchLine line = new HatchLine();
                        bool result = line.parseStr(ref str, hatchProvider);
                        // Lines that fail to parse are dropped silently.
                        if (result)
                            hatch.addLine(line);
                    }
                }
                // The last hatch has no following header to close it, so it is added here.
                if (hatch != null)
                    addHatch(hatch);
                textFile.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
