// Written as the settings designer would: the user-scoped settings Settings_ep reads, with defaults a user can
// start from (the shipped .settings file is not in the repository).
namespace ReadProfile.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool tableHorizontal {
            get {
                return ((bool)(this["tableHorizontal"]));
            }
            set {
                this["tableHorizontal"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool textHorizontal {
            get {
                return ((bool)(this["textHorizontal"]));
            }
            set {
                this["textHorizontal"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool fontNormal {
            get {
                return ((bool)(this["fontNormal"]));
            }
            set {
                this["fontNormal"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("80")]
        public int editorWidth {
            get {
                return ((int)(this["editorWidth"]));
            }
            set {
                this["editorWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        public int editorHeight {
            get {
                return ((int)(this["editorHeight"]));
            }
            set {
                this["editorHeight"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public System.Drawing.Color editorBackColor {
            get {
                return ((System.Drawing.Color)(this["editorBackColor"]));
            }
            set {
                this["editorBackColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public System.Drawing.Color editorForeColor {
            get {
                return ((System.Drawing.Color)(this["editorForeColor"]));
            }
            set {
                this["editorForeColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Khaki")]
        public System.Drawing.Color distMissBackColor {
            get {
                return ((System.Drawing.Color)(this["distMissBackColor"]));
            }
            set {
                this["distMissBackColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public System.Drawing.Color distMissForeColor {
            get {
                return ((System.Drawing.Color)(this["distMissForeColor"]));
            }
            set {
                this["distMissForeColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LightCoral")]
        public System.Drawing.Color otmMissBackColor {
            get {
                return ((System.Drawing.Color)(this["otmMissBackColor"]));
            }
            set {
                this["otmMissBackColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public System.Drawing.Color otmMissForeColor {
            get {
                return ((System.Drawing.Color)(this["otmMissForeColor"]));
            }
            set {
                this["otmMissForeColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.5")]
        public double distGap {
            get {
                return ((double)(this["distGap"]));
            }
            set {
                this["distGap"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.05")]
        public double otmGap {
            get {
                return ((double)(this["otmGap"]));
            }
            set {
                this["otmGap"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int otmProfPrec {
            get {
                return ((int)(this["otmProfPrec"]));
            }
            set {
                this["otmProfPrec"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int otmPodvPrec {
            get {
                return ((int)(this["otmPodvPrec"]));
            }
            set {
                this["otmPodvPrec"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int distProfPrec {
            get {
                return ((int)(this["distProfPrec"]));
            }
            set {
                this["distProfPrec"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int distPodvPrec {
            get {
                return ((int)(this["distPodvPrec"]));
            }
            set {
                this["distPodvPrec"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.01")]
        public double pkLengthPrec {
            get {
                return ((double)(this["pkLengthPrec"]));
            }
            set {
                this["pkLengthPrec"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Профиль")]
        public string profLayer {
            get {
                return ((string)(this["profLayer"]));
            }
            set {
                this["profLayer"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Пикеты")]
        public string pkLayer {
            get {
                return ((string)(this["pkLayer"]));
            }
            set {
                this["pkLayer"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Расстояния")]
        public string distLayer {
            get {
                return ((string)(this["distLayer"]));
            }
            set {
                this["distLayer"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Отметки")]
        public string otmLayer {
            get {
                return ((string)(this["otmLayer"]));
            }
            set {
                this["otmLayer"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("640, 480")]
        public System.Drawing.Size EditProfFormSize {
            get {
                return ((System.Drawing.Size)(this["EditProfFormSize"]));
            }
            set {
                this["EditProfFormSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LightSteelBlue")]
        public System.Drawing.Color groupBackColor {
            get {
                return ((System.Drawing.Color)(this["groupBackColor"]));
            }
            set {
                this["groupBackColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public System.Drawing.Color groupForeColor {
            get {
                return ((System.Drawing.Color)(this["groupForeColor"]));
            }
            set {
                this["groupForeColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Отметки")]
        public string otmZag {
            get {
                return ((string)(this["otmZag"]));
            }
            set {
                this["otmZag"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Расстояния")]
        public string distZag {
            get {
                return ((string)(this["distZag"]));
            }
            set {
                this["distZag"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Пикеты")]
        public string pkZag {
            get {
                return ((string)(this["pkZag"]));
            }
            set {
                this["pkZag"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int otmSelMethod {
            get {
                return ((int)(this["otmSelMethod"]));
            }
            set {
                this["otmSelMethod"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int distSelMethod {
            get {
                return ((int)(this["distSelMethod"]));
            }
            set {
                this["distSelMethod"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int pkSelMethod {
            get {
                return ((int)(this["pkSelMethod"]));
            }
            set {
                this["pkSelMethod"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        public double podvalOtstup {
            get {
                return ((double)(this["podvalOtstup"]));
            }
            set {
                this["podvalOtstup"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int distType {
            get {
                return ((int)(this["distType"]));
            }
            set {
                this["distType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Red")]
        public System.Drawing.Color wrongOPforeColor {
            get {
                return ((System.Drawing.Color)(this["wrongOPforeColor"]));
            }
            set {
                this["wrongOPforeColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int distTextOrient {
            get {
                return ((int)(this["distTextOrient"]));
            }
            set {
                this["distTextOrient"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int pkTextOrient {
            get {
                return ((int)(this["pkTextOrient"]));
            }
            set {
                this["pkTextOrient"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int pkFindMethod {
            get {
                return ((int)(this["pkFindMethod"]));
            }
            set {
                this["pkFindMethod"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int pkLenType {
            get {
                return ((int)(this["pkLenType"]));
            }
            set {
                this["pkLenType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PkLinesRegard {
            get {
                return ((bool)(this["PkLinesRegard"]));
            }
            set {
                this["PkLinesRegard"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool otmLinesRegard {
            get {
                return ((bool)(this["otmLinesRegard"]));
            }
            set {
                this["otmLinesRegard"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool isDistMissing {
            get {
                return ((bool)(this["isDistMissing"]));
            }
            set {
                this["isDistMissing"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public double PkStringYtol {
            get {
                return ((double)(this["PkStringYtol"]));
            }
            set {
                this["PkStringYtol"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double otmPkLinesXtol {
            get {
                return ((double)(this["otmPkLinesXtol"]));
            }
            set {
                this["otmPkLinesXtol"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool isConsistentPk {
            get {
                return ((bool)(this["isConsistentPk"]));
            }
            set {
                this["isConsistentPk"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool isRubPkLen {
            get {
                return ((bool)(this["isRubPkLen"]));
            }
            set {
                this["isRubPkLen"] = value;
            }
        }
    }
}
