/*
 * Registers four host CAD commands for reading profile drawings, editing the results, changing
 * reader settings and opening help. RPeditor and RPeditorT share one pipeline: list the open
 * documents, let FileListForm pick files with direction and scales, copy settings from a new
 * EditProfForm into one DWGReader, then activate and lock each chosen document in turn and read
 * it. Successful reads are passed to EditProfForm.loadGroup, and failures raise an alert.
 * EditProfForm is shown modeless at the end. RPeditorT takes its defaults from the
 * InitClass.myCtrl panel, while RPeditor asks for them in ProfParamInputForm.
 */
using System;
using HostMgd.ApplicationServices;
using Teigha.Runtime;
using System.Collections.Generic;
using System.Reflection;

namespace ReadProfile
{
    public class Class
    {
        [CommandMethod("RPeditor", CommandFlags.UsePickSet)]
        public static void RPeditor()
        {
            // Collect all files in a session into List <FileRecord>
            var fileRecordList = new List<FileRecord>();

            // Each open document becomes a record holding only its name; direction and scales are
            // left at their defaults for the dialog to fill.
            foreach (Document doc in HostMgd.ApplicationServices.Application.DocumentManager)
            {
                fileRecordList.Add(new FileRecord
                {
                    fileName = doc.Name
                });
            }

            // With no open documents there is nothing to offer, so the command ends before any
            // dialog appears.
            if (fileRecordList.Count <= 0)
                return;

            // Designate FileListForm with file list 
            FileListForm fileListForm = new FileListForm();
            // The same list instance is handed to the form; the choice made in the dialog comes
            // back separately through outList.
            fileListForm.loadFileList(ref fileRecordList);

            if (HostMgd.ApplicationServices.Application.ShowModalDialog(fileListForm)
                != System.Windows.Forms.DialogResult.OK)
                return;

            // The list is emptied and rebuilt from outList so that only the files the user kept go
            // on, each with the direction and scales chosen for it.
            fileRecordList.Clear();

            // Designate User selected files
            for (int i = 0; i < fileListForm.outList.Count; i++)
            {
                var fileRecord = new FileRecord
                {
                    dir = fileListForm.outList[i].dir,
                    fileName = fileListForm.outList[i].fileName,
                    scaleX = fileListForm.outList[i].scaleX,
                    scaleY = fileListForm.outList[i].scaleY
                };
                fileRecordList.Add(fileRecord);
            }

            // An OK with nothing selected also ends the command here.
            if (fileRecordList.Count <= 0)
                return;

            // The new form is made before reading so that its settings object can configure the
            // reader, and so that it can collect the groups read from each file.
            var editProfForm = new EditProfForm();

            // The settings are copied into the reader once; every file in the loop below is read
            // with the same values.
            var dwgReader = new DWGReader
            {
                otstup = editProfForm.settings.podvalOtstup,
                distType = editProfForm.settings.distType,
                profLayer = editProfForm.settings.profLayer,
                otmLayer = editProfForm.settings.otmLayer,
                distLayer = editProfForm.settings.distLayer,
                pkLayer = editProfForm.settings.pkLayer,
                otmZag = editProfForm.settings.otmZag,
                distZag = editProfForm.settings.distZag,
                pkZag = editProfForm.settings.pkZag,
                otmSelMethod = editProfForm.settings.otmSelMethod,
                distSelMethod = editProfForm.settings.distSelMethod,
                pkSelMethod = editProfForm.settings.pkSelMethod,
                distTextOrient = editProfForm.settings.distTextOrient,
                pkTextOrient = editProfForm.settings.pkTextOrient,
                pkFindMethod = editProfForm.settings.pkFindMethod,
                pkLenType = editProfForm.settings.pkLenType,
                pkLinesRegard = editProfForm.settings.PkLinesRegard,
                otmLinesRegard = editProfForm.settings.otmLinesRegard,
                isDistMissing = editProfForm.settings.isDistMissing,
                pkStringYtol = editProfForm.settings.PkStringYtol,
                otmPkLinesXtol = editProfForm.settings.otmPkLinesXtol,
                isConsistentPk = editProfForm.settings.isConsistentPk,
                isRubPkLen = editProfForm.settings.isRubPkLen
            };

            var profParamForm = new ProfParamInputForm();

            // Cancelling this dialog ends the command without reading any file.
            if (HostMgd.ApplicationServices.Application.ShowModalDialog(profParamForm)
                != System.Windows.Forms.DialogResult.OK)
                return;

            editProfForm.direction = profParamForm.dirBox.SelectedIndex;

            dwgReader.otmetka = 0;
            try
            {
                dwgReader.otmetka = Convert.ToDouble(profParamForm.otmBox.Text);
            }
            catch
            {
            }

            // Loop through all selected files
            for (int fileNum = 0; fileNum < fileRecordList.Count; fileNum++)
            {
                FileRecord record = fileRecordList[fileNum];

                // The chosen file is located by exact name among the open documents, and it is
                // made active only when it isn't already; the reader and the lock below both work
                // on MdiActiveDocument.
                foreach (Document doc in HostMgd.ApplicationServices.Application.DocumentManager)
                {
                    if (doc.Name.Equals(record.fileName))
                    {
                        if (HostMgd.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Name.Equals(record.fileName))
                            break; //already active

                        HostMgd.ApplicationServices.Application.DocumentManager.MdiActiveDocument = doc;
                        break;
                    }
                }

                dwgReader.scaleX = record.scaleX;
                dwgReader.scaleY = record.scaleY;
                // profileDir is 0 only when the file's direction equals the common direction and
                // both are 0 or both are 1. For example, dir 1 with direction 1 gives 0, and dir 0
                // with direction 1 gives 1.
                dwgReader.profileDir = 0;

                if ((record.dir != 0 || editProfForm.direction != 0) && (record.dir != 1 || editProfForm.direction != 1))
                    dwgReader.profileDir = 1;

                
                    // The using block releases the lock even when Read throws, and the lock covers
                    // both the read and the transfer of its arrays.
                    using (DocumentLock docLock = HostMgd.ApplicationServices.Application.DocumentManager.MdiActiveDocument.LockDocument())
                    {
                        // Read returns 0 on success; any other code selects an alert text in the
                        // switch below.
                        int res = dwgReader.Read();
                        if (res == 0)
                        {
                            editProfForm.loadGroup(record.fileName, record.dir, dwgReader.scaleX, dwgReader.scaleY, dwgReader.otmetka, dwgReader.otmArray, 
                                dwgReader.distArray, 
                                dwgReader.otmPdvArray, 
                                dwgReader.distPdvArray, 
                                dwgReader.pkArray, 
                                dwgReader.pkLengthArray);

                            // After a successful read, the last elevation read from this file
                            // replaces otmetka, so the next file receives this file's end value
                            // instead of the typed one. An empty otmArray leaves the previous
                            // value in place.
                            if (dwgReader.otmArray.Count > 0)
                                dwgReader.otmetka = dwgReader.otmArray[dwgReader.otmArray.Count - 1];

                            // The one reader is reused for every file, and Reset runs only after a
                            // success.
                            dwgReader.Reset();
                        }
                        else
                        {
                            // Codes without a case, including negative ones, keep this default
                            // text.
                            string msg = "Неизвестная ошибка";
                            switch (res)
                            {
                                case 1:
                                    msg = "Неверно введены масштабы профиля";
                                    break;
                                case 2:
                                    msg = "Ошибка поиска текста отметок подвала";
                                    break;
                                case 3:
                                    msg = "На заданном слое примитивов не обнаружено";
                                    break;
                                case 4:
                                    msg = "Профиль состоит из частей,\nне стыкующихся по координате X";
                                    break;
                                case 5:
                                    msg = "Ошибка поиска текста отметок подвала";
                                    break;
                                case 6:
                                    msg = "Ошибка поиска линий засечек расстояний подвала";
                                    break;
                                case 7:
                                    msg = "Ошибка поиска текста расстояний подвала";
                                    break;
                                case 8:
                                    msg = "Ошибка поиска текста пикетов подвала";
                                    break;
                                case 9:
                                    msg = "Не совпадает количество отметок  и линий подвала";
                                    break;
                                case 10:
                                    msg = "Ошибка чтения неправильных пикетов";
                                    break;
                            }

                            // A failed file is reported and skipped; the loop goes on with the
                            // next one.
                            HostMgd.ApplicationServices.Application.ShowAlertDialog(msg);
                        }

                    }

            }

            // The editor opens even if every read failed, holding only the groups that did load.
            HostMgd.ApplicationServices.Application.ShowModelessDialog(editProfForm);
        }

        /// <summary>
        /// Works like RPeditor, but the scales, the elevation and the direction come from the panel
        /// in InitClass.myCtrl instead of a modal parameter dialog.
        /// </summary>
        [CommandMethod("RPeditorT", CommandFlags.UsePickSet)]
        public static void RPeditorT()
        {
            // The cast throws InvalidCastException if myCtrl is not a ModelessForm. The box texts
            // are read once, before any dialog opens.
            string scaleXbox = ((ModelessForm)InitClass.myCtrl).scaleXbox.Text;
            string scaleYbox = ((ModelessForm)InitClass.myCtrl).scaleYbox.Text;
            string otmBox = ((ModelessForm)InitClass.myCtrl).otmBox.Text;
            bool direction = ((ModelessForm)InitClass.myCtrl).dirBox.Checked;

            // The form is created before the list is built because its XscMap and YscMap translate
            // the panel's scale texts into scale values.
            var fileListForm = new FileListForm();

            // Collect all files in a session into List <FileRecord>
            var fileRecordList = new List<FileRecord>();

            foreach (Document doc in HostMgd.ApplicationServices.Application.DocumentManager)
            {
                var fileRecord = new FileRecord
                {
                    fileName = doc.Name
                };

                // A text that is not a key in the map makes TryGetValue write the default of the
                // value type into the record, so that scale starts from that default in the
                // dialog.
                fileListForm.XscMap.TryGetValue(scaleXbox, out fileRecord.scaleX);
                fileListForm.YscMap.TryGetValue(scaleYbox, out fileRecord.scaleY);

                fileRecordList.Add(fileRecord);
            }

            if (fileRecordList.Count <= 0)
                return;

            // Designate FileListForm with file list 

            fileListForm.loadFileList(ref fileRecordList);

            // Cancel ends the command before any reading.
            if (HostMgd.ApplicationServices.Application.ShowModalDialog(fileListForm)
                != System.Windows.Forms.DialogResult.OK)
                return;

            // The records are rebuilt from outList, as in RPeditor, so the per-file choices made
            // in the dialog replace the panel defaults.
            fileRecordList.Clear();

            // Designate User selected files
            for (int i = 0; i < fileListForm.outList.Count; i++)
            {
                var fileRecord = new FileRecord
                {
                    dir = fileListForm.outList[i].dir,
                    fileName = fileListForm.outList[i].fileName,
                    scaleX = fileListForm.outList[i].scaleX,
                    scaleY = fileListForm.outList[i].scaleY
                };
                fileRecordList.Add(fileRecord);
            }

            if (fileRecordList.Count <= 0)
                return;

            var editProfForm = new EditProfForm();

            var dwgReader = new DWGReader
            {
                otstup = editProfForm.settings.podvalOtstup,
                distType = editProfForm.settings.distType,
                profLayer = editProfForm.settings.profLayer,
                otmLayer = editProfForm.settings.otmLayer,
                distLayer = editProfForm.settings.distLayer,
                pkLayer = editProfForm.settings.pkLayer,
                otmZag = editProfForm.settings.otmZag,
                distZag = editProfForm.settings.distZag,
                pkZag = editProfForm.settings.pkZag,
                otmSelMethod = editProfForm.settings.otmSelMethod,
                distSelMethod = editProfForm.settings.distSelMethod,
                pkSelMethod = editProfForm.settings.pkSelMethod,
                distTextOrient = editProfForm.settings.distTextOrient,
                pkTextOrient = editProfForm.settings.pkTextOrient,
                pkFindMethod = editProfForm.settings.pkFindMethod,
                pkLenType = editProfForm.settings.pkLenType,
                pkLinesRegard = editProfForm.settings.PkLinesRegard,
                otmLinesRegard = editProfForm.settings.otmLinesRegard,
                isDistMissing = editProfForm.settings.isDistMissing,
                pkStringYtol = editProfForm.settings.PkStringYtol,
                otmPkLinesXtol = editProfForm.settings.otmPkLinesXtol,
                isConsistentPk = editProfForm.settings.isConsistentPk,
                isRubPkLen = editProfForm.settings.isRubPkLen
            };

            // A checked box maps to direction 0 and an unchecked one to 1; this is the value
            // compared with each record's dir below.
            if (direction)
                editProfForm.direction = 0;
            else
                editProfForm.direction = 1;

            dwgReader.otmetka = 0;
            try
            {
                // Text that fails to convert leaves the starting elevation at 0.
                dwgReader.otmetka = Convert.ToDouble(otmBox);
            }
            catch
            {
            }

            // Loop through all selected files
            for (int fileNum = 0; fileNum < fileRecordList.Count; fileNum++)
            {
                FileRecord record = fileRecordList[fileNum];
                // The named document is made active when it isn't already, because Read and
                // LockDocument both act on MdiActiveDocument.
                foreach (Document doc in HostMgd.ApplicationServices.Application.DocumentManager)
                {
                    if (doc.Name.Equals(record.fileName))
                    {
                        if (HostMgd.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Name.Equals(record.fileName))
                            break; //already active

                        HostMgd.ApplicationServices.Application.DocumentManager.MdiActiveDocument = doc;
                        break;
                    }
                }

                dwgReader.scaleX = record.scaleX;
                dwgReader.scaleY = record.scaleY;
                dwgReader.profileDir = 1;
                if ((record.dir == 0 && editProfForm.direction == 0) || (record.dir == 1 && editProfForm.direction == 1))
                    dwgReader.profileDir = 0;

                // The lock is held for the read and for loading the results, and it is released by
                // the Dispose call at the end of the iteration.
                DocumentLock docLock = HostMgd.ApplicationServices.Application.DocumentManager.MdiActiveDocument.LockDocument();
                int res = dwgReader.Read();

                if (res == 0)
                {
                    // Each successful file adds one group to the editor, with its name, direction,
                    // scales, starting elevation and the arrays from the reader.
                    editProfForm.loadGroup(
                        record.fileName,
                        record.dir,
                        dwgReader.scaleX, dwgReader.scaleY,
                        dwgReader.otmetka,
                        dwgReader.otmArray,
                        dwgReader.distArray,
                        dwgReader.otmPdvArray,
                        dwgReader.distPdvArray,
                        dwgReader.pkArray,
                        dwgReader.pkLengthArray);

                    // The next file starts from this file's last elevation when at least one was
                    // read.
                    if (dwgReader.otmArray.Count > 0)
                        dwgReader.otmetka = dwgReader.otmArray[dwgReader.otmArray.Count - 1];

                    dwgReader.Reset();
                }
                else
                {
                    // The switch maps the reader's return code to the alert text; unlisted codes
                    // keep this default.
                    string msg = "Неизвестная ошибка";
                    switch (res)
                    {
                        case 1:
                            msg = "Неверно введены масштабы профиля";
                            break;
                        case 2:
                            msg = "Ошибка поиска текста отметок подвала";
                            break;
                        case 3:
                            msg = "На заданном слое примитивов не обнаружено";
                            break;
                        case 4:
                            msg = "Профиль состоит из частей,\nне стыкующихся по координате X";
                            break;
                        case 5:
                            msg = "Ошибка поиска текста отметок подвала";
                            break;
                        case 6:
                            msg = "Ошибка поиска линий засечек расстояний подвала";
                            break;
                        case 7:
                            msg = "Ошибка поиска текста расстояний подвала";
                            break;
                        case 8:
                            msg = "Ошибка поиска текста пикетов подвала";
                            break;
                        case 9:
                            msg = "Не совпадает количество отметок  и линий подвала";
                            break;
                        case 10:
                            msg = "Ошибка чтения неправильных пикетов";
                            break;
                    }
                    HostMgd.ApplicationServices.Application.ShowAlertDialog(msg);
                }

                // The lock is disposed on both the success path and the error path before the next
                // file is activated.
                docLock.Dispose();
            }
            // The collected groups are shown in the modeless editor, whatever the number of files
            // that succeeded.
            HostMgd.ApplicationServices.Application.ShowModelessDialog(editProfForm);
        }

        [CommandMethod("RPsettings", CommandFlags.UsePickSet)]
        public static void RPsettings()
        {
            // The EditProfForm serves only as the owner of the settings here; it is never shown.
            // settingsForm reaches those settings through m_parentForm.
            var editProfForm = new EditProfForm();
            var sf = new settingsForm
            {
                m_parentForm = editProfForm
            };

            // The settings are saved only when the dialog closes with OK; otherwise any edits are
            // dropped with the form.
            if (HostMgd.ApplicationServices.Application.ShowModalDialog(sf) != System.Windows.Forms.DialogResult.OK)
                return;

            editProfForm.settings.saveSettings();
        }

        [CommandMethod("RPhelp", CommandFlags.UsePickSet)]
        public static void RPhelp()
        {
            // The help file is looked for in the folder of the running assembly.
            string s1 = Assembly.GetExecutingAssembly().Location;
            // When the path has no backslash, it is left whole and the help file name is appended
            // straight after it.
            int p = s1.LastIndexOf("\\");
            if (p >= 0)
            {
                s1 = s1.Substring(0, p);
            }
            s1 += "\\Red_prof_hlp.chm";
            // The built path is passed to the host's help viewer with an empty topic.
            HostMgd.ApplicationServices.Application.InvokeHelp(s1, "");
        }
    }
}
