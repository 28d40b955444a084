using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Teigha.DatabaseServices;
using Teigha.Geometry;

namespace GridForms
{
    public class DialogsRun
    {
        /// <summary>
        /// Значение флага того, что пользователь прервал действия
        /// </summary>
        public bool isCancel; //if true, user clicked Cancel button

        /// <summary>
        /// Значение флага того, что пользователь выбрал перезапись значений, которые уже есть
        /// </summary>
        public bool isReplace;

        #region Variables for Structures in form
        /// <summary>
        /// These fields take their meaning from the method that last filled them: GetGeoSettings,
        /// StartSelectRgeForm and StartKolonkiForm all write into a1/a5.
        /// </summary>
        public bool a1; //переключатель вывода обозначений
        public bool a2; //переключатель вывода отметок устья скважин
        public bool a3; //переключатель вывода линии отбора
        public bool a4; //переключатель вывода УГВ
        public int a5; //индекс строки в списке РГЭ
        public int a6; //indexForThree
        public int a7; //radioButtonNumber
        public bool a8; //переключатель вывода отметок зондировочных точек
        #endregion

        #region Lists for data
        /// <summary>
        /// Список пикетов
        /// </summary>
        public List<string> picketList;

        /// <summary>
        /// Список номеров
        /// </summary>
        public List<string> numberList;

        /// <summary>
        /// Список обозначений
        /// </summary>
        public List<string> oboznList;

        /// <summary>
        /// Список ПК и ординат ПРС
        /// </summary>
        public List<string> pkList;

        /// <summary>
        /// Список абцисс ПРС
        /// </summary>
        public List<double> plusList;

        /// <summary>
        /// Список РГЭ
        /// </summary>
        public List<string> rgeList;

        /// <summary>
        /// Список типов торфа и заторфованных грунтов
        /// </summary>
        public List<string> torfTypeList;

        /// <summary>
        /// Список разновидностей грунтов
        /// </summary>
        public List<string> gruntList;

        /// <summary>
        /// Список толщин торфа и заторфованных грунтов
        /// </summary>
        public List<double> depthList;

        /// <summary>
        /// Список абцисс скважин и ординат ПРС по X
        /// </summary>
        public List<double> xList;

        /// <summary>
        /// Список абцисс скважин и ординат ПРС по Y
        /// </summary>
        public List<double> yList;

        /// <summary>
        /// Cписок глубин ПРС
        /// </summary>
        public List<double> PRSdepthList;

        /// <summary>
        /// Список глубин скважин
        /// </summary>
        public List<double> holeDepthList;

        /// <summary>
        /// Список количества подрезов в скважинах
        /// </summary>
        public List<int> numHoleList;
        #endregion

        #region Variables for settings
        /// <summary>
        /// Путь к базе данных
        /// </summary>
        public string DBstr;
        public string layer1; //Слой колодца
        public string layer2; //Слой устья
        public string layer3; //Слой подошвы   
        public string layer4; //Слой УГВ
        public string layer5; //Слой отбора
        public string layer6; //Слой номера
        public string layer7; //Слой обозначения
        public string layer8; //Слой отметки
        public string layer9; //Слой глубины
        public string layer10; //Слой РГЭ
        public string layer11; //Слой РГЭ
        public string layer12; //Слой РГЭ
        public string layer13; //Слой "ПРС"
        public string layer14; //Слой отбора
        public string layer15; //Слой отбора

        /// <summary>
        /// Цвет заливки слоя УГВ
        /// </summary>
        public int waterColor;

        /// <summary>
        /// Отступ от кровли скважин
        /// </summary>
        public double depthRange;

        /// <summary>
        /// Минимальная плотность
        /// </summary>
        public double consDensity;
        #endregion

        #region Writing and reading settings
        public bool waterVisibility; //Переключатель вывода УГВ
        public bool hideRgeNumber; //вычитание первого знака номера РГЭ
        public bool hideGenezis; //вычитание генетического типа для РГЭ
        public bool holeOboznVisibility; //переключатель наличия обозначения в скважине
        public bool holeDepthVisibility; //переключатель наличия глубин в скважине
        public bool holeOtmVisibility; //переключатель наличия отметок устья в скважине
        public bool samplingVisibility; //переключатель линии отбора на скважине
        public bool upwVisibility; //переключатель вывода УГВ на скважине
        public bool acceptRelief; //переключатель, который указывает, что в диалоговое окно (из которого была вызвана функция) скопировался рельеф

        //Переменные для параметров выполнения работ по расчетам
        public int waterColor_col;//Цвет заливки слоя УГВ в функции расчета показателей свойств
        public double consDensity_col;//Минимальная плотность для функции расчета показателей свойств
        #endregion

        public int[] nlArray;

        public DialogsRun()
        {
            picketList = new List<string>();
            numberList = new List<string>();
            oboznList = new List<string>();
            pkList = new List<string>();
            plusList = new List<double>();
            rgeList = new List<string>();
            torfTypeList = new List<string>();
            gruntList = new List<string>();
            depthList = new List<double>();
            xList = new List<double>();
            yList = new List<double>();
            PRSdepthList = new List<double>();
            holeDepthList = new List<double>();
            numHoleList = new List<int>();
            DBstr = "";
            layer1 = "";
            layer2 = "";
            layer3 = "";
            layer4 = "";
            layer5 = "";
            layer6 = "";
            layer7 = "";
            layer8 = "";
            layer9 = "";
            layer10 = "";
            layer11 = "";
            layer12 = "";
            layer13 = "";
            layer14 = "";
            layer15 = "";

            // Cancelled is the default until a dialog reports OK.
            isCancel = true;
            isReplace = false;
            // Groundwater output is shown by default until settings are read.
            waterVisibility = true;
        }
        #region Dialogs run
        /// <summary>
        /// Окно добавления скважин вручную
        /// </summary>
        public void StartAddHolesForm()
        {
            ADDHOLES addForm = new ADDHOLES();
            // Application.Run starts a message loop and blocks until the form closes, so the
            // result fields below are read after the user is done.
            Application.Run(addForm);
            isCancel = addForm.isCancel;
            isReplace = addForm.isReplace;
        }

        /// <summary>
        /// Окно настроек оформления (без сохранения параметров)
        /// </summary>
        public void StartGeoSettingsForm()
        {
            // This form's settings are not saved here; only the OK/cancel outcome is kept.
            GeoSettingsForm2 geoForm = new GeoSettingsForm2();
            Application.Run(geoForm);
            if (geoForm.DialogResult == DialogResult.OK)
            {
                isCancel = false;
            }
            else
            {
                isCancel = true;
            }
        }

        /// <summary>
        /// Чтение параметров настроек оформления
        /// </summary>
        public void GetGeoSettings()
        {
            Settings sett = new Settings();
            // Each Get* method makes a new Settings and reads it again, so values always come from
            // the last saved state and not from this object.
            sett.readSettings();
            a1 = sett.oboznLoc;
            a2 = sett.otmLoc;
            a3 = sett.otborLoc;
            a4 = sett.upwLoc;
            a5 = sett.upwType;
            a6 = sett.bottomRGEtype;
            a7 = sett.strMargWeight;
            a8 = sett.depthLoc;
            waterColor = sett.waterColor;
            depthRange = sett.depthRange;
            consDensity = sett.consDensity;
            waterVisibility = sett.waterVisibility;
            hideRgeNumber = sett.hideRgeNumber;
            hideGenezis = sett.hideGenezis;
            holeOboznVisibility = sett.holeOboznVisibility;
            holeDepthVisibility = sett.holeDepthVisibility;
            holeOtmVisibility = sett.holeOtmVisibility;
            samplingVisibility = sett.samplingVisibility;
            upwVisibility = sett.upwVisibility;
            acceptRelief = sett.acceptRelief;

            //Параметры выполнения работ по расчетам
            waterColor_col = sett.waterColor_col;
            consDensity_col = sett.consDensity_col;
        }

        /// <summary>
        /// Чтение файла слоев оформления
        /// </summary>
        private void ReadLayersFile(string file, ref string l1, ref string l2, ref string l3, ref string l4,
                                    ref string l5, ref string l6, ref string l7, ref string l8, ref string l9,
                                    ref string l10, ref string l11, ref string l12, ref string l13, ref string l14, 
                                    ref string l15)
        {
            try
            {
                // A missing file is not an error: the out values are left unchanged and no message
                // is shown.
                if (!File.Exists(file))
                    return;

                using (StreamReader sr = new StreamReader(file))
                {
                    // Index of the next setting to fill: it only advances on a line with a
                    // non-empty name before ';', so blank lines and lines without ';' do not shift
                    // the order.
                    int i = 1;

                    while (sr.Peek() >= 0)
                    {
                        string line = sr.ReadLine();
                        if (!String.IsNullOrEmpty(line))
                        {
                            line = line.Trim();
                            if (!String.IsNullOrEmpty(line) && line.Contains(";"))
                            {
                                int ind = line.IndexOf(";");
                                // ind > 0 skips lines starting with ';', so such lines can be used
                                // as comment lines in the file.
                                if (ind > 0)
                                {
                                    // Only the text before the first ';' is taken and trailing
                                    // spaces are removed; leading spaces were already removed by
                                    // the Trim above.
                                    string str = line.Substring(0, ind);
                                    str = str.TrimEnd();
                                    if (!String.IsNullOrEmpty(str))
                                    {
                                        // Lines past the fifteenth valid one still advance i but
                                        // match no case and are ignored; settings with no matching
                                        // line keep the value the caller passed in.
                                        switch (i)
                                        {
                                            case 1: l1 = str; break;
                                            case 2: l2 = str; break;
                                            case 3: l3 = str; break;
                                            case 4: l4 = str; break;
                                            case 5: l5 = str; break;
                                            case 6: l6 = str; break;
                                            case 7: l7 = str; break;
                                            case 8: l8 = str; break;
                                            case 9: l9 = str; break;
                                            case 10: l10 = str; break;
                                            case 11: l11 = str; break;
                                            case 12: l12 = str; break;
                                            case 13: l13 = str; break;
                                            case 14: l14 = str; break;
                                            case 15: l15 = str; break;
                                        }
                                        i++;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Ошибка чтения файла " + file, "Ошибка", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Обработка файла слоев и запись значений в настройки
        /// </summary>
        public void ReadGeoLayers(string file)
        {
            Settings sett = new Settings();
            // Start values are empty strings, so a short or missing file saves empty names for the
            // remaining layers, overwriting any earlier saved ones.
            string l1 = "", l2 = "", l3 = "", l4 = "", l5 = "", l6 = "", l7 = "", 
                   l8 = "", l9 = "", l10 = "", l11 = "", l12 = "", l13 = "", l14 = "", l15 = "";
            ReadLayersFile(file, ref l1, ref l2, ref l3, ref l4, ref l5, ref l6, ref l7, 
                           ref l8, ref l9, ref l10, ref l11, ref l12, ref l13, ref l14, ref l15);

            sett.layer1 = l1;
            sett.layer2 = l2;
            sett.layer3 = l3;
            sett.layer4 = l4;
            sett.layer5 = l5;
            sett.layer6 = l6;
            sett.layer7 = l7;
            sett.layer8 = l8;
            sett.layer9 = l9;
            sett.layer10 = l10;
            sett.layer11 = l11;
            sett.layer12 = l12;
            sett.layer13 = l13;
            sett.layer14 = l14;
            sett.layer15 = l15;
            // Only the layer names are set on a fresh Settings object before saving; it is not
            // read first, so other settings it holds are whatever its defaults are.
            sett.saveSettings();
        }

        /// <summary>
        /// Чтение файла слоев
        /// </summary>
        public void GetGeoLayers()
        {
            Settings sett = new Settings();
            sett.readSettings();

            layer1 = sett.layer1;
            layer2 = sett.layer2;
            layer3 = sett.layer3;
            layer4 = sett.layer4;
            layer5 = sett.layer5;
            layer6 = sett.layer6;
            layer7 = sett.layer7;
            layer8 = sett.layer8;
            layer9 = sett.layer9;
            layer10 = sett.layer10;
            layer11 = sett.layer11;
            layer12 = sett.layer12;
            layer13 = sett.layer13;
            layer14 = sett.layer14;
            layer15 = sett.layer15;
        }

        /// <summary>
        /// Чтение настроек для функции расчета показателей свойств
        /// </summary>
        public void GetOtborSettings()
        {
            Settings sett = new Settings();
            sett.readSettings();
            waterColor = sett.waterColor;
            depthRange = sett.depthRange;
        }
        
        /// <summary>
        /// Чтение настроек для функции создания 3D-скважин
        /// </summary>
        public void GetColOtborSettings()
        {
            Settings sett = new Settings();
            sett.readSettings();
            waterColor_col = sett.waterColor_col;
            // depthRange is shared with GetOtborSettings; only the colour has a separate _col
            // value.
            depthRange = sett.depthRange;
        }
        
        /// <summary>
        /// Чтение настроек для функции расчета показателей свойств
        /// </summary>
        public void GetConsDensitySettings()
        {
            Settings sett = new Settings();
            sett.readSettings();
            consDensity = sett.consDensity;
        }
        
        /// <summary>
        /// Чтение настроек для функции создания 3D-скважин
        /// </summary>
        public void GetColConsDensitySettings()
        {
            Settings sett = new Settings();
            sett.readSettings();
            consDensity_col = sett.consDensity_col;
        }

        public void GetWaterVisibilitySettings()
        {
            Settings sett = new Settings();
            sett.readSettings();
            waterVisibility = sett.waterVisibility;
        }

        /// <summary>
        /// Окно редактирования параметров скважин
        /// </summary>
        public void StartProbePointsForm()
        {
            // Copies of the lists are handed to the form so that edits made and then cancelled do
            // not change this object's lists.
            EditProbePointForm epf = new EditProbePointForm(DBstr);
            epf.picketList = new List<string>(picketList);
            epf.numberList = new List<string>(numberList);
            epf.oboznList = new List<string>(oboznList);
            epf.pkList = new List<string>(pkList);
            epf.plusList = new List<double>(plusList);
            epf.rgeList = new List<string>(rgeList);
            epf.torfTypeList = new List<string>(torfTypeList);
            epf.gruntList = new List<string>(gruntList);
            epf.depthList = new List<double>(depthList);
            epf.xList = new List<double>(xList);
            epf.yList = new List<double>(yList);
            epf.PRSdepthList = new List<double>(PRSdepthList);
            epf.holeDepthList = new List<double>(holeDepthList);

            Application.Run(epf);
            DialogResult res = epf.DialogResult;
            // Lists are replaced only on OK; on any other result they stay as they were before the
            // dialog.
            isCancel = true;
            if (res == DialogResult.OK)
            {
                isCancel = false;
                // picketList is not copied back, so any changes the form makes to it are
                // discarded.
                numberList = new List<string>(epf.numberList);
                oboznList = new List<string>(epf.oboznList);
                pkList = new List<string>(epf.pkList);
                plusList = new List<double>(epf.plusList);
                rgeList = new List<string>(epf.rgeList);
                torfTypeList = new List<string>(epf.torfTypeList);
                gruntList = new List<string>(epf.gruntList);
                depthList = new List<double>(epf.depthList);
                xList = new List<double>(epf.xList);
                yList = new List<double>(epf.yList);
                PRSdepthList = new List<double>(epf.PRSdepthList);
                holeDepthList = new List<double>(epf.holeDepthList);
            }
            // The form is disposed after its lists have been copied out.
            epf.Dispose();
        }

        /// <summary>
        /// Окно выбора типа 3D-скважин
        /// </summary>
        public void StartSelectRgeForm()
        {
            SelectRgeForm srf = new SelectRgeForm();
            // The form takes the current numbers, soil types and designations as its lists; on OK
            // only the chosen index is kept, in a5.
            srf.rgeNumList = new List<string>(numberList);
            srf.sggList = new List<string>(gruntList);
            srf.fullOpList = new List<string>(oboznList);
            Application.Run(srf);
            DialogResult res = srf.DialogResult;
            isCancel = true;
            if (res == DialogResult.OK)
            {
                isCancel = false;
                a5 = srf.index;
            }
            srf.Dispose();
        }

        /// <summary>
        /// Диалоговое окно да/нет
        /// </summary>
        /// <param name="msg">сообщение</param>
        /// <returns>true - если нажали "Да"</returns>
        public bool StartYesNoForm(string msg)
        {
            YesNoForm ynf = new YesNoForm();
            ynf.MsgStr = msg;
            Application.Run(ynf);
            DialogResult res = ynf.DialogResult;
            bool r = false;
            // Only Yes counts as consent; No, closing the window or any other result gives false.
            if (res == DialogResult.Yes)
                r = true;
            ynf.Dispose();
            return r;
        }
        #endregion

        /// <summary>
        /// Получить координаты центра замкнутой полилинии, созданной по переданным точкам (поздний связыв)
        /// </summary>
        /// <param name="pts">список точек для создания замкнутой полилинии</param>
        /// <param name="delta">смещение от точки х и у перед построением</param>
        /// <param name="x">x выделяемой точки</param>
        /// <param name="y">y выделяемой точки</param>
        /// <param name="z">z выделяемой точки</param>
        /// <returns>true - точка найдена</returns>
        public bool GetPolyCenterPoint(List<Point2d> pts, double delta, ref double x, ref double y, ref double z)
        {
            // The polyline is built in memory only and is not added to any drawing database.
            Polyline poly = CreateClosedPolyFromPoints(pts);
            if (poly == null)
                return false;
            Point3d pt = new Point3d();
            bool b = GetPolyCenterPoint(poly, delta, ref pt);
            // x, y and z are only written when a point was found; otherwise the caller's values
            // are left as they were.
            if (b)
            {
                x = pt.X;
                y = pt.Y;
                z = pt.Z;
            }
            return b;
        }

        /// <summary>
        /// Генерация замкнутой полилинии из точек
        /// </summary>
        /// <param name="pts">координаты точек</param>
        /// <returns>замкнутая полилиния</returns>
        public Polyline CreateClosedPolyFromPoints(List<Point2d> pts)
        {
            // Fewer than three vertices cannot enclose an area, so null is returned and
            // GetPolyCenterPoint reports false.
            if (pts.Count < 3)
            {
                return null;
            }
            Polyline closedPoly = new Polyline();
            for (int i = 0; i < pts.Count; i++)
            {
                // Bulge 0 and widths 0 make every segment a straight line of zero width.
                closedPoly.AddVertexAt(i, pts[i], 0, 0, 0);
            }
            // Closing adds the segment from the last vertex back to the first, so the list must
            // not repeat the first point at its end.
            closedPoly.Closed = true;
            return closedPoly;
        }

        /// <summary>
        /// Получить координаты центра замкнутой полилинии
        /// </summary>
        /// <param name="poly">замкнутая или незамкнутая полилиния</param>
        /// <param name="delta">смещение от точки х и у перед построением</param>
        /// <param name="pt">выделяемая точка</param>
        /// <returns>true - точка найдена</returns>
        public bool GetPolyCenterPoint(Polyline poly, double delta, ref Point3d pt)
        {
            // smallPoly starts as the input so that, if no offset is possible, the centre of the
            // input's own extents is returned.
            Polyline smallPoly = poly;
            int offsetDepth = 0;
            GetOffset(poly, ref smallPoly, ref offsetDepth, delta);
            if (smallPoly != null)
            {
                Extents3d ext = smallPoly.GeometricExtents;
                // The midpoint of the bounding box, not a centroid: for a small innermost offset
                // curve it lies near the middle of the shape, e.g. extents (0,0)-(4,2) give
                // (2,1,0).
                pt = new Point3d((ext.MinPoint.X + ext.MaxPoint.X) / 2, (ext.MinPoint.Y + ext.MaxPoint.Y) / 2,
                                 (ext.MinPoint.Z + ext.MaxPoint.Z) / 2);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Получить замкнутую полилинию, которая находится внутри полилинии или является ее максимальным смещением
        /// </summary>
        /// <param name="poly">входная полилиния</param>
        /// <param name="smallPoly">максимально смещенная полилиния или она же</param>
        /// <param name="number">то, сколько раз были вызваны подсмещения</param>
        /// <param name="delta">смещение от точки х и у перед построением</param>
        private void GetOffset(Polyline poly, ref Polyline smallPoly, ref int number, double delta)
        {
            // Recursive step: each offset curve is offset again by the same delta until
            // GetOffsetCurves yields no curve smaller than its input, so the deepest curve reached
            // becomes smallPoly; when no such curve is produced, smallPoly and number keep the
            // values the caller passed in.
            if (poly == null)
                return;

            //получение смещенных полилиний и количества вызовов
            List<int> offsetNumbers = new List<int>();
            List<Polyline> offsetPolys = new List<Polyline>();
            foreach (DBObject curve in poly.GetOffsetCurves(delta))
            {
                Polyline offsetPoly = (Polyline)curve;
                // Only curves enclosing less area than the input are followed inward.
                if (offsetPoly.Area >= poly.Area)
                    continue;
                // Depth is counted per branch: a curve found at depth 2 whose own offsets go 3
                // levels further reports number + 4 back to this loop.
                int newNum = number + 1;
                Polyline newSmallPoly = offsetPoly;
                GetOffset(offsetPoly, ref newSmallPoly, ref newNum, delta);
                offsetNumbers.Add(newNum);
                offsetPolys.Add(newSmallPoly);
            }

            //поиск наибольшего по количеству вызова полилинии
            int indexMax = -1;
            int maxNum = 0;
            for (int i = 0; i < offsetNumbers.Count; i++)
            {
                if (offsetNumbers[i] >= maxNum)
                {
                    indexMax = i;
                    maxNum = offsetNumbers[i];
                }
            }
            // indexMax stays -1 only when GetOffsetCurves returned no smaller curves, which leaves
            // the input polyline as the result.
            if (indexMax >= 0)
            {
                number = maxNum;
                smallPoly = offsetPolys[indexMax];
            }
        }
        
        //Функции для вывода номеров колодцев и скважин

        /// <summary>
        /// Окно колонок для вывода обозначений скважин и колодцев
        /// </summary>
        public void StartKolonkiForm()
        {
            KolonkiForm kolForm = new KolonkiForm();
            // The same list instance is passed, not a copy, so changes the form makes to holeList
            // show up in picketList.
            kolForm.holeList = picketList;
            // layer1 is used as the drawing name on the way in and overwritten with the edited
            // value on OK.
            kolForm.dwgName = layer1;
            // Start values for the form: scale 20 and elevation profile on.
            kolForm.scale = 20;
            kolForm.isOtmProf = true;
            Application.Run(kolForm);
            if (kolForm.DialogResult == DialogResult.OK)
            {
                // A new array is made on each OK so its length always matches the form's numList;
                // on cancel the previous array is kept.
                nlArray = new int[kolForm.numList.Count];
                for (int i = 0; i < kolForm.numList.Count; i++)
                {
                    nlArray[i] = kolForm.numList[i];
                }
                // On OK the layer1-layer4 fields are reused to hold the drawing name, title,
                // inventory number and sheet number, and a5 and a1 the scale and profile flag,
                // replacing the layer names and options read earlier.
                layer1 = kolForm.dwgName;
                layer2 = kolForm.naimen;
                layer3 = kolForm.invNumber;
                layer4 = kolForm.listNumber;
                a5 = kolForm.scale;
                a1 = kolForm.isOtmProf;
                isCancel = false;
            }
            else
                isCancel = true;
        }
    }
}
