/*
 * Holds the ballast calculation coefficients as one shared object that a PropertyGrid edits and
 * that is read from and written back to an XML file. The static Instance getter builds a new
 * object and fills it through Load. Load matches each child of the Koefficients element to a
 * public property by name, and also fills the mark-to-qn table from the Qn elements under UBOs.
 * Save works the other way by reflection, writing each public property's current value into the
 * existing element of the same name. The angle and the slope are kept in internal forms (radians,
 * tangent) and converted in their property accessors.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Xml;
using System.ComponentModel;
using Peldevio;
using System.Reflection;
using Utils;

namespace BallastNew
{
    /// <summary>
    /// Коэф-ты для расчета. отображение в window форме из PropertyGrid
    /// </summary>
    class BallastKoefficients
    {
        #region singleton
        /// <summary>
        /// Guards building and loading the object in the Instance getter; Reload and NewConfig
        /// assign the stored field without taking it.
        /// </summary>
        private static object lockFlag = new object();
        /// <summary>
        /// Last object built by Instance or set by NewConfig; it is null after Reload.
        /// </summary>
        private static BallastKoefficients __instance;
        #endregion

         /// <summary>
        /// экземпляр
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public static BallastKoefficients Instance
        {
            get
            {
                lock (lockFlag)
                {
                    try
                    {
                        // Each read builds a fresh object and loads it from the file, replacing
                        // whatever was stored. Edits made on an earlier returned object are
                        // therefore not seen by later reads unless Save wrote them to the file
                        // first.
                        __instance = new BallastKoefficients();
                        __instance.Load();
                    }
                    catch (Exception)
                    {
                        // Load catches its own errors and returns false after showing a message,
                        // leaving that object with zero values. This catch only handles exceptions
                        // that escape Load, and stores a blank object instead.
                        __instance = new BallastKoefficients();
                    }
                }
                return __instance;
            }
        }

        /// <summary>
        /// сброс экземпляра для перечитывания из бд
        /// </summary>
        public static void Reload()
        {
            // Clears the stored object; the next Instance read builds and loads a new one.
            __instance = null;
        }

        public static BallastKoefficients GetClone()
        {
            // MemberwiseClone copies the numeric fields but shares the _uboVals dictionary, so
            // UboMarkByQn on either the clone or the original changes both. Instance is read here,
            // so the original is freshly loaded from the file.
            return (BallastKoefficients)Instance.MemberwiseClone();
        }

        /// <summary>
        /// устанавливает экземпляр из процедуры
        /// </summary>
        public static void NewConfig(BallastKoefficients cfg)
        {
            // Stores cfg as the shared object as given, without loading or copying it and without
            // taking lockFlag.
            __instance = cfg;
        }



        #region данные

        /// <summary>
        /// Maps each UBO mark (the Marka attribute of a Qn element) to its qn text as read. Load
        /// fills it and UboMarkByQn can overwrite one entry.
        /// </summary>
        private Dictionary<string, string> _uboVals = new Dictionary<string, string>();
        /// <summary>
        /// This holds only a file name. Save and Load resolve it to a path through
        /// Peldevio.Vars.Variables.FilePathByName.
        /// </summary>
        private string __xmlBD = string.Empty;


        /// <summary>
        /// Backing fields for the grid properties; each stays 0 until Load finds an element with
        /// the property's name. _FiGr is held in radians and _i as the slope tangent, not in the
        /// forms their properties show.
        /// </summary>
        private double _GammaN;
        private double _GammaGr;
        private double _GammaS;
        private double _GammaV;
        private double _GammaSt;
        private double _GammaSig;
        private double _Kpon;
        private double _KNV;
        private double _Ngr;
        private double _FiGr;
        private double _CGr;
        private double _e;
        private double _g;
        private double _E0;
        private double _Nsig;
        private double _Lgruz;
        private double _Htg;
        private double _Lzah;
        private double _Bpol;
        private double _Npolos;
        private double _hV;
        private double _h0;
        private double _tubeDiametr;
        private double _wallThick;
        private double _B;
        private double _i;
        

        #endregion

        /// <summary>
        /// конструктор
        /// </summary>
        private BallastKoefficients()
        {
            // имя файла бд
            __xmlBD = "MnpBalastData.xml";
           
        }
        
        /// <summary>
        /// Ф-ии отображения поля, которое в окне формы будет отображаться как Коэф-т надежности по назначению
        ///  в категории Удерживающая способность
        /// </summary>

        #region Параметры трубопровода
        [DisplayName("Коэф-т надежности по назначению (γn)")]
        [Description("Коэф-т надежности по назначению (γn)")]
        [Category("Удерживающая способность")]
        public double GammaN
        {
            get { return _GammaN; }
            set { _GammaN = value; }
        }
        [DisplayName("Удельный вес грунта засыпки (γгр), Н/м3")]
        [Description("Удельный вес грунта засыпки в естественном (необводненном) состоянии (γгр), Н/м3")]
        [Category("Удерживающая способность")]
        public double GammaGr
        {
            get { return _GammaGr; }
            set { _GammaGr = value; }
        }

        /// <summary>
        /// Удельный вес частиц грунта засыпки (γs)
        /// </summary>
        [DisplayName("Удельный вес частиц грунта (γs), Н/м3")]
        [Description("Удельный вес частиц грунта засыпки (γs), Н/м3")]
        [Category("Удельный вес грунта")]
        public double GammaS
        {
            get { return _GammaS; }
            set { _GammaS = value; }
        }

        /// <summary>
        /// Плотность воды (γв)
        /// </summary>
        [DisplayName("Плотность воды (γв), Н/м3")]
        [Description("Плотность воды с учетом растворенных в ней солей (γв), Н/м3")]
        [Category("Удельный вес грунта")]
        public double GammaV
        {
            get { return _GammaV; }
            set { _GammaV = value; }
        }

        /// <summary>
        /// Плотность стали (γст)
        /// </summary>
        [DisplayName("Плотность стали (γст), Н/м3")]
        [Description("Плотность стали (γст), Н/м3")]
        [Category("Естественная нагрузка")]
        public double GammaSt
        {
            get { return _GammaSt; }
            set { _GammaSt = value; }
        }

        

        /// <summary>
        /// Нормативная плотность материала пригрузки (γσ)
        /// </summary>
        [DisplayName("Нормат. плотность пригрузки (γσ), Н/м3")]
        [Description("Нормативная плотность материала пригрузки (γσ), Н/м3")]
        [Category("Расчет шага")]
        public double GammaSig
        {
            get { return _GammaSig; }
            set { _GammaSig = value; }
        }


        /// <summary>
        /// - Понижающий коэф-т (Kпон)
        /// </summary>
        [DisplayName("Понижающий коэф-т (Кпон)")]
        [Description("Понижающий коэф-т (Кпон)")]
        [Category("Удерживающая способность")]
        public double Kpon
        {
            get { return _Kpon; }
            set { _Kpon = value; }
        }

        /// <summary>
        /// - Коэф-т устойчивости положения газопровода против всплытия (kн.в)
        /// </summary>
        [DisplayName("Коэф-т устойчив. против всплытия (kн.в)")]
        [Description("Коэф-т устойчивости положения газопровода против всплытия (kн.в)")]
        [Category("Удельный вес грунта")]
        public double KNV
        {
            get { return _KNV; }
            set { _KNV = value; }
        }

        /// <summary>
        /// - Коэф-т надежности по нагрузке (грунту) (nгр)
        /// </summary>
        [DisplayName("Коэф-т надежности (nгр)")]
        [Description("Коэф-т надежности по нагрузке(грунту) (nгр)")]
        [Category("Удерживающая способность")]
        public double Ngr
        {
            get { return _Ngr; }
            set { _Ngr = value; }
        }

        /// <summary>
        /// - Расстояние от верха засыпки до уровня воды, м
        /// </summary>
        [DisplayName("H верх засыпки - вода, м")]
        [Description("Расстояние от верха засыпки до уровня воды, м")]
        [Category("Удерживающая способность")]
        public double Hv
        {
            get { return _hV; }
            set { _hV = value; }
        }

        /// <summary>
        /// - Расстояние от верха засыпки до оси трубопровода, м
        /// </summary>
        [DisplayName("H верх засыпки - ось, м")]
        [Description("Расстояние от верха засыпки до оси трубопровода, м")]
        [Category("Удерживающая способность")]
        public double H0
        {
            get { return _h0; }
            set { _h0 = value; }
        }

        /// <summary>
        ///Наружный диаметр трубопровода, м
        /// </summary>
        [DisplayName("Наружный диаметр трубопровода, м")]
        [Description("Наружный диаметр трубопровода, м")]
        [Category("Параметры трубопровода")]
        public double TubeDiametr
        {
            get { return _tubeDiametr; }
            set { _tubeDiametr = value; }
        }

        /// <summary>
        ///Толщина стенки трубопровода, мм
        /// </summary>
        [DisplayName("Толщина стенки трубы, мм")]
        [Description("Толщина стенки трубы, мм")]
        [Category("Параметры трубопровода")]
        public double WallThick
        {
            get { return _wallThick; }
            set { _wallThick = value; }
        }

        /// <summary>
        /// - Угол внутреннего трения грунта (φгр), градусы
        /// </summary>
        [DisplayName("Угол внутреннего трения грунта (φгр)")]
        [Description("Угол внутреннего трения грунта (φгр)")]
        [Category("Удерживающая способность")]
        public double FiGr
        {
            // Shown in degrees but kept in radians, so Load and Save, which go through this
            // property, use degrees in the file. For example, setting 30 keeps about 0.5236 rad,
            // and reading returns 30 again.
            get { return _FiGr * 180.0 / Math.PI; }
            set { _FiGr = value * Math.PI / 180.0; }

        }

        /// <summary>
        /// - Угол внутреннего трения грунта (φгр), радианы
        /// </summary>
        public double FiGrRad()
        {
            // Being a method, it is not touched by Save and Load, which only reflect over
            // properties; returns the stored radians unchanged.
            return _FiGr;
        }

        public void SetFiGrRad(double fiGrRad)
        {
            // Sets radians directly, bypassing the degree conversion in FiGr.
            _FiGr = fiGrRad;
        }
        /// <summary>
        /// - Сцепление грунта (Сгр), Па
        /// </summary>
        [DisplayName("Сцепление грунта (Сгр), Па")]
        [Description("Сцепление грунта (Сгр), Па")]
        [Category("Удерживающая способность")]
        public double CGr
        {
            get { return _CGr; }
            set { _CGr = value; }
        }

        /// <summary>
        /// - Коэффициент пористости грунта (e)
        /// </summary>
        [DisplayName("Коэффициент пористости грунта (e)")]
        [Description("Коэффициент пористости грунта (e)")]
        [Category("Удельный вес грунта")]
        public double EGr
        {
            get { return _e; }
            set { _e = value; }
        }

        /// <summary>
        /// - Ускорение свободного падения (g)
        /// </summary>
        [DisplayName("Ускорение свободного падения (g)")]
        [Description("Ускорение свободного падения (g)")]
        [Category("Естественная нагрузка")]
        public double G
        {
            get { return _g; }
            set { _g = value; }
        }

        /// <summary>
        /// - Модуль упругости стали (E0), Па
        /// </summary>
        [DisplayName("Модуль упругости стали (E0), Па")]
        [Description("Модуль упругости стали (E0), Па")]
        [Category("Параметры трубопровода")]
        public double E0
        {
            get { return _E0; }
            set { _E0 = value; }
        }

        /// <summary>
        /// - Коэф-т надежности по нагрузке (nσ)
        /// </summary>
        [DisplayName("Коэф-т надежности по нагрузке (nσ)")]
        [Description("Коэф-т надежности по нагрузке (nσ)")]
        [Category("Расчет шага")]
        public double Nsig
        {
            get { return _Nsig; }
            set { _Nsig = value; }
        }

        /// <summary>
        /// - Длина одного утяжелителя (отделенного креплением), м (Lгруз)
        /// </summary>
        [DisplayName("Длина одного утяжелителя, м")]
        [Description("Длина одного утяжелителя, м")]
        [Category("Расчет шага")]
        public double Lgruz
        {
            get { return _Lgruz; }
            set { _Lgruz = value; }
        }

        /// <summary>
        /// - Ширина дна траншеи, м (B)
        /// </summary>
        [DisplayName("Ширина дна траншеи, м")]
        [Description("Ширина дна траншеи, м")]
        [Category("Спецификация")]
        public double B
        {
            get { return _B; }
            set { _B = value; }
        }

        /// <summary>
        /// - Крутизна откоса траншеи в виде 1:..., хранится как тангенс (i)
        /// </summary>
        [DisplayName("Крутизна откоса траншеи 1:")]
        [Description("Крутизна откоса траншеи в виде 1:...")]
        [Category("Спецификация")]
        public double Ikrut
        {
            // The grid value n of a 1:n slope is stored as its reciprocal: setting 1.5 keeps _i ≈
            // 0.667, and reading gives 1.5 back. Setting 0 stores positive infinity, which reads
            // back as 0. While _i is still 0, the getter returns positive infinity.
            get { return (1.0 / _i); }
            set { _i = (1.0 / value); }
        }

        /// <summary>
        /// - Расстояние от верхней образующей трубы до верха груза, м (Htg)
        /// </summary>
        [DisplayName("Высота грунта, м")]
        [Description("Расстояние от верхней образующей трубы до верха груза, м")]
        [Category("Спецификация")]
        public double Htg
        {
            get { return _Htg; }
            set { _Htg = value; }
        }

        /// <summary>
        /// - Захлест полотна НСМ в разрезе, м (Lzah)
        /// </summary>
        [DisplayName("Захлест полотна НСМ, м")]
        [Description("Захлест полотна НСМ в разрезе, м")]
        [Category("Спецификация")]
        public double Lzah
        {
            get { return _Lzah; }
            set { _Lzah = value; }
        }

        /// <summary>
        /// - Ширина одной полосы НСМ, м (b)
        /// </summary>
        [DisplayName("Ширина полосы НСМ, м")]
        [Description("Ширина одной полосы НСМ, м")]
        [Category("Спецификация")]
        public double Bpol
        {
            get { return _Bpol; }
            set { _Bpol = value; }
        }

        /// <summary>
        /// - Кол-во полос (n)
        /// </summary>
        [DisplayName("Кол-во полос")]
        [Description("Кол-во полос в одном грузе")]
        [Category("Спецификация")]
        public double Npolos
        {
            get { return _Npolos; }
            set { _Npolos = value; }
        }
        #endregion

        #region Описание УБО
        /// <summary>
        /// Hidden from the PropertyGrid. The getter returns a new array holding the marks, so
        /// changing the array leaves the dictionary as is.
        /// </summary>
        [Browsable(false)]
        public string[] UBOs
        {
            get
            {
                string[] ubos = new string[this._uboVals.Keys.Count];
                this._uboVals.Keys.CopyTo(ubos, 0);
                return ubos;
            }
        }

        /// <summary>
        /// возвращает значение вт кН/м/м3 по типу УБО
        /// </summary>
        /// <param name="uboType"></param>
        public string QnValueByUbo(string uboType)
        {
            // An unknown mark gives an empty string rather than an exception; a null mark makes
            // ContainsKey throw.
            if (!this._uboVals.ContainsKey(uboType))
                return String.Empty;
            return this._uboVals[uboType];
        }


        /// <summary>
        /// Возвращает тип УБО по заданной нагрузке qn
        /// <param name="qn">Задаваемая нагрузка</param>
        /// Если такое УБО нашлось, то возвращает его марку,
        /// если такого УБО нет, записывает нагрузку первому УБО в списке
        /// и возвращает его марку
        /// </summary>
        public string UboMarkByQn(string qn)
        {
            // The query and each stored value go through NormDouble and then double.TryParse with
            // the current culture. A string that fails to parse counts as 0, so it matches any
            // stored value that also parses to 0.
            string qnNorm = Utils.Controller.NormDouble(qn);
            int retValIndex = 0;

            string[] ubos = new string[this._uboVals.Keys.Count];
            this._uboVals.Keys.CopyTo(ubos, 0);
            // With no marks loaded there is nothing to match or overwrite, so an empty string is
            // returned.
            if (ubos.Length < 1 || string.IsNullOrEmpty(ubos[0]))
                return String.Empty;

            // Relies on Dictionary enumerating Keys and Values in the same order, so retValIndex
            // points at the mark of the value being tested.
            foreach (string qnString in this._uboVals.Values)
            {
                string qnStringNorm = Utils.Controller.NormDouble(qnString);
                double dQn1 = 0.0;
                double.TryParse(qnStringNorm, System.Globalization.NumberStyles.Any, null, out dQn1);
                double dQn2 = 0.0;
                double.TryParse(qnNorm, System.Globalization.NumberStyles.Any, null, out dQn2);

                // Values within 0.05 count as equal. With stored B=2.5 and qn 2.52, the difference
                // is 0.02 and B is returned; with 2.56 it is 0.06 and the loop goes on.
                if (Math.Abs(dQn1 - dQn2) < 0.05)
                    return ubos[retValIndex];
                retValIndex++;
            }

            // No stored value matched, so the first mark in enumeration order takes the normalized
            // qn as its new value. This lookup therefore changes the object's data, and a later
            // call with the same qn finds that mark.
            string uboType = ubos[0];
            this._uboVals[uboType] = Utils.Controller.NormDouble(qn);
            return uboType;
        }
        #endregion

        #region Сохранение, сброс и загрузка

        /// <summary>
        /// Сохранение текущей конфигурации
        /// </summary>
        public bool Save()
        {
            XmlDocument xmlDoc = new System.Xml.XmlDocument();
            // A null resolver stops XmlDocument from fetching external resources such as DTDs
            // while loading.
            xmlDoc.XmlResolver = null;
            string filename = string.Empty;
            // имя файла бд
            try
            {
                // The file is loaded first because only elements already in it are updated. A path
                // or read failure shows a message and returns false with nothing written.
                filename = Peldevio.Vars.Variables.FilePathByName(__xmlBD);
                xmlDoc.Load(filename);
            }
            catch
            {
                MessageBox.Show("Файл: " + filename + " не найден", "Ошибка");
                return false;
            }

            Type bk = this.GetType();

            try
            {
                // The indexer returns null when no Koefficients element exists, so the method
                // returns false before the file is written.
                System.Xml.XmlElement docEl = (System.Xml.XmlElement)xmlDoc.GetElementsByTagName("Koefficients")[0];
                if (docEl == null) return false;

                var children = docEl.ChildNodes;
                // Every public instance property is written, including FiGr in degrees and Ikrut
                // as n of 1:n. GetValue sits outside the inner try, so a getter that throws ends
                // the whole save with false before the file is written.
                foreach (PropertyInfo pi in bk.GetProperties(BindingFlags.Instance | BindingFlags.Public))
                {
                    object value = pi.GetValue(this, null);
                    try
                    {

                        // GetElementsByTagName searches all descendants of Koefficients, so the
                        // first element anywhere below it with the property's name is the one
                        // updated. Properties with no such element are skipped.
                        System.Xml.XmlElement el = (System.Xml.XmlElement)docEl.GetElementsByTagName(pi.Name)[0];
                        if (el == null) continue;
                        // ToString uses the current culture, so the decimal separator written
                        // follows the machine's settings. Load passes the text through NormDouble
                        // before parsing.
                        el.InnerText = value.ToString();
                    }
                    catch (Exception)
                    {
                    }                   
                  
                }
                

            }
            catch 
            {
                return false;
            }

            try
            {
                // Only Koefficients descendants change; the rest of the loaded document, including
                // UBOs, is saved back as it was read.
                xmlDoc.Save(filename);
            }
            catch 
            {
                MessageBox.Show("Файл: " + filename + " не найден", "Ошибка");
                return false;
            }

            return true;

        }

        public bool Reset()
        {
            // Changes no value and reports success.
            return true;
        }

        /// <summary>
        /// Загрузка конфигурации
        /// </summary>
        public bool Load()
        {
            XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.XmlResolver = null;
            string filename = string.Empty;
            // имя файла бд
            try
            {
                filename = Peldevio.Vars.Variables.FilePathByName(__xmlBD);
                // On a missing or unreadable file a message box is shown and false returned. Every
                // property then keeps 0 and the UBO table stays empty.
                xmlDoc.Load(filename);
            }
            catch
            {
                MessageBox.Show("Файл: " + filename + " не найден", "Ошибка");
                return false;
            }

            Type bk = this.GetType();

            try
            {
                System.Xml.XmlElement docEl = (System.Xml.XmlElement)xmlDoc.GetElementsByTagName("Koefficients")[0];
                if (docEl == null) return false;

                var children = docEl.ChildNodes;
                // Only direct children are read, unlike the descendant search in Save. Comments
                // and other non-element nodes have names such as #comment that match no property,
                // so they are skipped.
                foreach (XmlNode node in children)
                {

                    object value = node.InnerText;
                 
                    try
                    {
                        // Lookup is by exact, case-sensitive public property name; elements with
                        // no matching property are ignored.
                        PropertyInfo pi = bk.GetProperty(node.Name);
                        if (pi == null) continue;

                    
                        if (pi.PropertyType == typeof(double))
                        {
                            // A double that fails to parse leaves the property's previous value in
                            // place rather than setting 0. Values go through the setters, so FiGr
                            // and Ikrut are converted here.
                            string vllVal = Utils.Controller.NormDouble(value.ToString());
                            double vllValD = 0.0;
                            if (double.TryParse(vllVal, System.Globalization.NumberStyles.Any, null, out vllValD))
                                pi.SetValue(this, vllValD, null);
                        }
                        else if (pi.PropertyType == typeof(int))
                        {
                            // Int and string properties are set through Convert. A conversion
                            // error is swallowed by the catch below, and only that element is
                            // skipped.
                            int vllVal = System.Convert.ToInt32(value);
                            pi.SetValue(this, vllVal, null);
                        }
                        else if (pi.PropertyType == typeof(String))
                        {
                            string vllVal = System.Convert.ToString(value);
                            pi.SetValue(this, vllVal, null);
                        }


                    }
                    catch (Exception )
                    {
                    }

                }

                // загружаем список Убо
                System.Xml.XmlElement ubos = (System.Xml.XmlElement)xmlDoc.GetElementsByTagName("UBOs")[0];
                // Without a UBOs element the table stays empty and the load still succeeds.
                if (ubos != null)
                {
                    foreach (XmlNode node in ubos.ChildNodes)
                    {
                        // Only Qn elements count; other children are ignored.
                        if (node.NodeType != XmlNodeType.Element || node.Name != "Qn")
                            continue;

                        try
                        {
                            // A Qn without Marka gives a null attribute and throws, and a repeated
                            // mark makes Add throw. Both are swallowed, so such entries are
                            // skipped and the first value for a mark wins. The table is not
                            // cleared in Load, so a second Load on the same object keeps earlier
                            // entries.
                            XmlAttribute markAttr = node.Attributes["Marka"];
                            this._uboVals.Add(markAttr.Value, node.InnerText);
                        }
                        catch 
                        {
                        }
                    }
                }
            }
            catch 
            {
                // Any error outside the per-node catches ends the load with false, keeping the
                // values already set.
                return false;
            }

            return true;

        }

        #endregion

    }



}
