// The caller's part of the angle table dialog, as the native half does it: fill the angles and the
// angle types, open MainForm.ShowModalDialog, read back the result code, buttonCode, the current
// angle and the data, and open the dialog again after -5005 (a command or an edited cell) until
// OK or Cancel. Acting on the command in the drawing is the native half's work and is not done here.
using System;
using System.Collections.Generic;
using System.Globalization;
using AngleEditor;

namespace AngleExample
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            List<string> types = new List<string> { "Упругий изгиб", "Холодное гнутьё", "Крутоизогнутый отвод" };
            List<MainForm.AngleData> angles = new List<MainForm.AngleData>
            {
                //                  picket   plus   type radius divide        vert     plan     3D       topOtm  topD  topVD  botOtm  botD  botVD  tang1  tang2  length verLen awar   lmz
                new MainForm.AngleData("ПК0",  0,     0, 0,     "",           0,       0,       0,       120.5,  1.2,  1.2,   120.5,  1.2,  1.2,   0,     0,     0,     0,     false, false),
                new MainForm.AngleData("ПК1",  25.5,  0, 1000,  "",           3.25,    0,       3.25,    118.3,  1.4,  1.4,   118.2,  1.5,  1.5,   28.4,  28.4,  56.7,  56.7,  false, false),
                new MainForm.AngleData("ПК2",  40,    1, 40,    "(R=40)",     10.1,    12.2,    15.75,   116.0,  1.6,  1.6,   115.8,  1.7,  1.6,   3.5,   3.5,   7.0,   6.9,   true,  false),
                new MainForm.AngleData("ПК3",  5.05,  2, 1.5,   "3 x 15°",    45,      5.05,    45.3,    110.2,  2.1,  2.0,   108.9,  2.4,  2.3,   0.6,   0.6,   1.2,   1.1,   false, true),
                new MainForm.AngleData("ПК4",  60,    0, 0,     "",           0,       0,       0,       109.0,  1.8,  1.8,   109.0,  1.8,  1.8,   0,     0,     0,     0,     false, false),
            };

            int currentUgol = 1, currentColumn = MainForm.typeCol;
            for (int opening = 1; ; opening++)
            {
                MainForm form = new MainForm();
                form.angleDataList = angles;
                form.types = types;
                form.currentUgol = currentUgol;
                form.currentColumn = currentColumn;

                int result = MainForm.ShowModalDialog(form);

                Console.WriteLine("opening {0}: result {1}, buttonCode {2}, current angle {3}, current column {4}",
                    opening, result, form.buttonCode, form.currentUgol, form.currentColumn);
                foreach (MainForm.AngleData a in form.angleDataList)
                    Console.WriteLine(string.Format(CultureInfo.InvariantCulture,
                        "  {0}+{1} type {2} ({3}) R={4} divide \"{5}\" otm {6}/{7} depth {8}/{9} vert.depth {10}/{11}",
                        a.picket, a.plus, a.type, a.type >= 0 && a.type < types.Count ? types[a.type] : "?", a.radius, a.divide,
                        a.topOtm, a.bottomOtm, a.topDepth, a.bottomDepth, a.topVertDepth, a.bottomVertDepth));

                if (result != -5005)     // 5100 OK, -5002 Cancel
                    break;
                currentUgol = form.currentUgol;
                currentColumn = form.currentColumn;
            }
        }
    }
}
