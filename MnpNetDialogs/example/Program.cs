// Example of the native caller's part of the trench dialog (the caller, in the module's native half, is not here):
// it fills the trench records as the caller does, builds the nine data objects over them, shows TrenchForm and
// reports why it closed. It acts on no request: each closeStatus is printed and the dialog is opened again with the
// tab and modes it returned, until OK or Cancel.
// Start: TrenchExample.exe [settings file] [0 project | 1 report]
using System;
using System.Collections.Generic;
using System.IO;
using MnpNetDialogs;

namespace TrenchExample
{
    static unsafe class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            // Without a first argument the settings file is TrenchSettings.txt in the executable's
            // folder; a second argument that is not an integer makes int.Parse throw before any
            // record is created.
            string settingsPath = args.Length > 0 ? args[0]
                : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TrenchSettings.txt");
            int reportRegim = args.Length > 1 ? int.Parse(args[1]) : 0;

            // Fill writes only into trench, report and ext; undo is handed to most data objects
            // but nothing here fills it.
            MnpTrenchDialogData* trench = MnpTrenchDialogData.create();
            MnpTrenchDialogData* report = MnpTrenchDialogData.create();
            MnpTrenchDialogData* undo = MnpTrenchDialogData.create();
            MnpTrenchDialogDataExt* ext = MnpTrenchDialogDataExt.create();
            Fill(trench, report, ext);

            // These are the dialog's view state when it first opens. After each non-final close
            // they are overwritten from the form, so the next opening resumes on the same tab and
            // sub-tabs.
            int curTab = 0, sectSubTab = 3, trueWidth = 1, razrSubTab = 2, trenchCategory = 0;
            // This is read after Fill, so it comes from the categories Fill added to trench.
            string category = MnpTrenchDialogData.category(trench, 0);
            string startMessage = "Пример: участки траншеи ПК 0+0 - ПК 1+0";

            for (;;)
            {
                TrenchForm form;
                // Both strings are pinned only while the data objects and the form are built; the
                // char pointers go to TrenchFormDataPodsyp and TrenchFormDataAdd.
                fixed (char* path = settingsPath)
                fixed (char* cat = category)
                {
                    List<TrenchFormData> data = new List<TrenchFormData>
                    {
                        new TrenchFormDataSection(trench, report, undo, trench, ext, reportRegim, sectSubTab, trueWidth, trenchCategory),
                        new TrenchFormDataGrunt(trench, report, undo, reportRegim),
                        new TrenchFormDataRazrab(trench, report, undo, trench, reportRegim, razrSubTab),
                        new TrenchFormDataPodsyp(trench, undo, path),
                        new TrenchFormDataTamping(trench),
                        new TrenchFormDataStone(trench, undo),
                        new TrenchFormDataLevelling(trench, undo),
                        new TrenchFormDataBottomPrepare(trench, undo),
                        new TrenchFormDataAdd(trench, undo, cat),
                    };
                    form = new TrenchForm(curTab, reportRegim, sectSubTab, trueWidth, razrSubTab, startMessage, data, settingsPath);
                }
                // Only the first opening passes a start message; every reopening passes null.
                startMessage = null;

                // ecNorm and ecCan end the program with exit code 0 and 1. Any other result is a
                // close request, and the loop reopens the dialog.
                int res = MnpNetDialogs.Utils.ShowModalDialog(form);
                if (res == MnpNetDialogs.Utils.ecNorm)
                {
                    Console.WriteLine("OK: категория траншеи " + form.TrenchСategory + ", категория характеристик \"" + form.getСategory() + "\"");
                    return 0;
                }
                if (res == MnpNetDialogs.Utils.ecCan)
                {
                    Console.WriteLine("Cancel");
                    return 1;
                }

                // The program does not act on the request. It only prints closeStatus with the
                // tab, current row and selected row range the form reports.
                Console.WriteLine("closeStatus: " + form.closeStatus + " (вкладка " + form.curTab + ", строка " + form.CurRow
                    + ", выделено " + form.selectRowsStart + ".." + form.selectRowsEnd + ")");
                curTab = form.curTab;
                sectSubTab = form.sectSubTab;
                trueWidth = form.trueWidth;
                razrSubTab = form.RazrabotkaSubTab;
                trenchCategory = form.TrenchСategory;
                // The category string is fetched again, so the next TrenchFormDataAdd gets the
                // form's last value through the pinned pointer.
                category = form.getСategory();
            }
        }

        // Three zones on each tab of the project record, two on the report record's first three tabs.
        static void Fill(MnpTrenchDialogData* trench, MnpTrenchDialogData* report, MnpTrenchDialogDataExt* ext)
        {
            // Zone i runs from b[i] to b[i+1], which gives three zones: 0–250, 250–600 and
            // 600–1000.
            double[] b = { 0, 250, 600, 1000 };
            string[] grunt = { "Суглинок", "Песок", "Глина" };
            for (int i = 0; i < 3; i++)
            {
                // Each zone takes its value from position i of the inline arrays. The middle zone
                // passes -1 for both numbers.
                MnpTrenchDialogData.addZone(trench, 0, b[i], b[i + 1], false,
                    new[] { "Траншея с откосами", "Траншея с вертикальными стенками", "Котлован" }[i],
                    new[] { 1.0, -1, 0.5 }[i], new[] { 1.2, -1, 2.0 }[i]);
                // ext gets one depth triple per zone. For i = 0 it is 1.6, 2.0, 2.4, and for i = 2
                // it is 2.0, 2.4, 3.0.
                MnpTrenchDialogDataExt.addDeep(ext, 1.6 + i * 0.2, 2.0 + i * 0.2, 2.4 + i * 0.3);
                MnpTrenchDialogData.addZone(trench, 1, b[i], b[i + 1], false, grunt[i]);
                MnpTrenchDialogData.addZone(trench, 2, b[i], b[i + 1], false,
                    new[] { "Экскаватор", "Экскаватор", "Вручную" }[i], "Щебень", "Песчаная подушка", 0.1,
                    new[] { "Бульдозер", "Вручную", "Бульдозер" }[i], false);
                // The first value grows 0.1, 0.2, 0.3 across the zones. The third value and the
                // last string are set only in the last zone.
                MnpTrenchDialogData.addZone(trench, 3, b[i], b[i + 1], false,
                    0.1 * (i + 1), 0.2, i == 2 ? 0.3 : 0.0, "Песок мелкий", "Песок мелкий", i == 2 ? "Грунт местный мягкий" : "");
                // The final flag is true for the first and last zones and false for the middle
                // one.
                MnpTrenchDialogData.addZone(trench, 4, b[i], b[i + 1], false, 0.3, 0.02, 2.0, "Песок мелкий", i != 1);
                MnpTrenchDialogData.addZone(trench, 5, b[i], b[i + 1], false, new[] { "5%", "15%", "5%" }[i]);
                // The zone index itself is passed as the integer argument, and the number runs 10,
                // 15, 20.
                MnpTrenchDialogData.addZone(trench, 6, b[i], b[i + 1], false, i, i == 1 ? "Скальный" : "Нескальный", 10.0 + i * 5);
                MnpTrenchDialogData.addZone(trench, 7, b[i], b[i + 1], false, 1.05, 1.1 + i * 0.05, "Песок мелкий");
                // Tab 8 gets a four-value array in each zone, while tab 9 below gets an empty
                // array.
                MnpTrenchDialogData.addZone(trench, 8, b[i], b[i + 1], false,
                    new[] { "Обводнённый", "Сухой", "Обводнённый" }[i], new[] { 0.5, 1.5, 2.0, 2.5 });
                MnpTrenchDialogData.addZone(trench, 9, b[i], b[i + 1], false,
                    new[] { "Талый", "Мёрзлый", "Талый" }[i], new double[0]);
            }
            MnpTrenchDialogData.addCategory(trench, "Обводнённость");
            MnpTrenchDialogData.addCategory(trench, "Мерзлота");

            // The report record gets two 500-long zones, 0–500 and 500–1000, on tabs 0–2 only; the
            // other tabs stay unfilled.
            for (int i = 0; i < 2; i++)
            {
                MnpTrenchDialogData.addZone(report, 0, i * 500, i * 500 + 500, false, "Траншея с откосами", 1.5, 1.0);
                MnpTrenchDialogData.addZone(report, 1, i * 500, i * 500 + 500, false, grunt[i]);
                MnpTrenchDialogData.addZone(report, 2, i * 500, i * 500 + 500, false,
                    "Экскаватор", "", "", 0.0, "Бульдозер", false);
            }
        }
    }
}
