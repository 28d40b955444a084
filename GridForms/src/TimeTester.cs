/*
 * Records elapsed wall-clock time for named checkpoints against one shared static start time.
 * Start empties the list and resets the start, and every pick appends a record measured from that
 * start, so times are cumulative rather than per step. The Show variants also display the latest
 * or every record in a message box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GridForms
{
    public class TimeTester
    {
        /// <summary>
        /// Set when the class is first used, so picks made before any Start call measure from that
        /// moment.
        /// </summary>
        public static DateTime StartTime = DateTime.Now;
        public static List<TimeRecord> TimeList = new List<TimeRecord>();

        public static void Start()
        {
            TimeList.Clear();
            StartTime = DateTime.Now;
        }
        public static void Pick(string operation)
        {
            DateTime CurTime = DateTime.Now;
            TimeRecord t = new TimeRecord();
            t.Operation = operation;
            t.Time = CurTime - StartTime;
            TimeList.Add(t);
        }
        public static void PickAndShow(string operation)
        {
            DateTime CurTime = DateTime.Now;
            TimeRecord t = new TimeRecord();
            t.Operation = operation;
            t.Time = CurTime - StartTime;
            TimeList.Add(t);
            MessageBox.Show(t.GetTimeString());
        }
        /// <summary>
        /// Adds a checkpoint and shows all of them. The list and StartTime stay unchanged, so later
        /// picks keep accumulating.
        /// </summary>
        public static void PickAndShowAll(string operation)
        {
            DateTime CurTime = DateTime.Now;
            TimeRecord t = new TimeRecord();
            t.Operation = operation;
            t.Time = CurTime - StartTime;
            TimeList.Add(t);
            string s = "";
            foreach (TimeRecord tr in TimeList)
            {
                // Records appear in pick order, each followed by a newline and a carriage return.
                s += tr.GetTimeString() + "\n\r";
            }
            MessageBox.Show(s);
        }
    }

    public class TimeRecord
    {
        public string Operation = "";
        public TimeSpan Time;
        public string GetTimeString()
        {
            // Joins the seconds and milliseconds parts, e.g. 1 min 2.345 s gives sec 2.345 and
            // "op: 1мин. 2.345сек."; hours are left out, and the decimal separator follows the
            // current culture.
            double sec = (double)Time.Seconds + (double)Time.Milliseconds / 1000;
            return Operation + ": " + Time.Minutes.ToString() + "мин. " + sec.ToString("F3") + "сек.";
        }
    }
}
