namespace SplitPalette.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SplitPalette.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap _1 {
            get {
                object obj = ResourceManager.GetObject("_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _10 {
            get {
                object obj = ResourceManager.GetObject("_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _11 {
            get {
                object obj = ResourceManager.GetObject("_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _12 {
            get {
                object obj = ResourceManager.GetObject("_12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _13 {
            get {
                object obj = ResourceManager.GetObject("_13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _14 {
            get {
                object obj = ResourceManager.GetObject("_14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _15 {
            get {
                object obj = ResourceManager.GetObject("_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _16 {
            get {
                object obj = ResourceManager.GetObject("_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _17 {
            get {
                object obj = ResourceManager.GetObject("_17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _18 {
            get {
                object obj = ResourceManager.GetObject("_18", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _19 {
            get {
                object obj = ResourceManager.GetObject("_19", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _20 {
            get {
                object obj = ResourceManager.GetObject("_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _3Dto2Dpoly {
            get {
                object obj = ResourceManager.GetObject("_3Dto2Dpoly", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _4 {
            get {
                object obj = ResourceManager.GetObject("_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _4a {
            get {
                object obj = ResourceManager.GetObject("_4a", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _5 {
            get {
                object obj = ResourceManager.GetObject("_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _6 {
            get {
                object obj = ResourceManager.GetObject("_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _7 {
            get {
                object obj = ResourceManager.GetObject("_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _8 {
            get {
                object obj = ResourceManager.GetObject("_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _9 {
            get {
                object obj = ResourceManager.GetObject("_9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ADDHOLESFROMLAND {
            get {
                object obj = ResourceManager.GetObject("ADDHOLESFROMLAND", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AddMarginVertex {
            get {
                object obj = ResourceManager.GetObject("AddMarginVertex", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ADDPLANHOLE {
            get {
                object obj = ResourceManager.GetObject("ADDPLANHOLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ADDPROFUDBND {
            get {
                object obj = ResourceManager.GetObject("ADDPROFUDBND", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrangeSymbols {
            get {
                object obj = ResourceManager.GetObject("arrangeSymbols", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ballast {
            get {
                object obj = ResourceManager.GetObject("Ballast", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BALLAST1a {
            get {
                object obj = ResourceManager.GetObject("BALLAST1a", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BallastProf {
            get {
                object obj = ResourceManager.GetObject("BallastProf", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CHANGEPLAN {
            get {
                object obj = ResourceManager.GetObject("CHANGEPLAN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap changergescale {
            get {
                object obj = ResourceManager.GetObject("changergescale", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap chHoleOb {
            get {
                object obj = ResourceManager.GetObject("chHoleOb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CHLENPK {
            get {
                object obj = ResourceManager.GetObject("CHLENPK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CHRAD {
            get {
                object obj = ResourceManager.GetObject("CHRAD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CLIPPK {
            get {
                object obj = ResourceManager.GetObject("CLIPPK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CLIPTXTPK {
            get {
                object obj = ResourceManager.GetObject("CLIPTXTPK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CLIPTXTRUBPK {
            get {
                object obj = ResourceManager.GetObject("CLIPTXTRUBPK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap closero {
            get {
                object obj = ResourceManager.GetObject("closero", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap closeupwro {
            get {
                object obj = ResourceManager.GetObject("closeupwro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CONVERT {
            get {
                object obj = ResourceManager.GetObject("CONVERT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap convOldWo {
            get {
                object obj = ResourceManager.GetObject("convOldWo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CORRECTPLANRAD {
            get {
                object obj = ResourceManager.GetObject("CORRECTPLANRAD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CPROF {
            get {
                object obj = ResourceManager.GetObject("CPROF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CRALFROMPLAN {
            get {
                object obj = ResourceManager.GetObject("CRALFROMPLAN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap createholes {
            get {
                object obj = ResourceManager.GetObject("createholes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CreateKlin {
            get {
                object obj = ResourceManager.GetObject("CreateKlin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CREATEKOLONKA {
            get {
                object obj = ResourceManager.GetObject("CREATEKOLONKA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CreateMarginFromMargin {
            get {
                object obj = ResourceManager.GetObject("CreateMarginFromMargin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap createmargins {
            get {
                object obj = ResourceManager.GetObject("createmargins", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CreateOneRge {
            get {
                object obj = ResourceManager.GetObject("CreateOneRge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap createpoly {
            get {
                object obj = ResourceManager.GetObject("createpoly", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap createProbePoints {
            get {
                object obj = ResourceManager.GetObject("createProbePoints", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap createrge {
            get {
                object obj = ResourceManager.GetObject("createrge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap creatergeloop {
            get {
                object obj = ResourceManager.GetObject("creatergeloop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap createsideholes {
            get {
                object obj = ResourceManager.GetObject("createsideholes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap createsloy {
            get {
                object obj = ResourceManager.GetObject("createsloy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap createStrata {
            get {
                object obj = ResourceManager.GetObject("createStrata", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap createupw {
            get {
                object obj = ResourceManager.GetObject("createupw", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CrExcelLEP {
            get {
                object obj = ResourceManager.GetObject("CrExcelLEP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CrExcelPipe {
            get {
                object obj = ResourceManager.GetObject("CrExcelPipe", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CrExcelRail {
            get {
                object obj = ResourceManager.GetObject("CrExcelRail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CrExcelRoad {
            get {
                object obj = ResourceManager.GetObject("CrExcelRoad", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap crfclens {
            get {
                object obj = ResourceManager.GetObject("crfclens", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap crfcplan {
            get {
                object obj = ResourceManager.GetObject("crfcplan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap crfcprof {
            get {
                object obj = ResourceManager.GetObject("crfcprof", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CRIPROF {
            get {
                object obj = ResourceManager.GetObject("CRIPROF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CRIPROFFROMLP {
            get {
                object obj = ResourceManager.GetObject("CRIPROFFROMLP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap crlegendint {
            get {
                object obj = ResourceManager.GetObject("crlegendint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CrossBankPaving {
            get {
                object obj = ResourceManager.GetObject("CrossBankPaving", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CrossBog {
            get {
                object obj = ResourceManager.GetObject("CrossBog", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CrossCabl {
            get {
                object obj = ResourceManager.GetObject("CrossCabl", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CrossDot {
            get {
                object obj = ResourceManager.GetObject("CrossDot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CrossDotProf {
            get {
                object obj = ResourceManager.GetObject("CrossDotProf", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CrossErosin {
            get {
                object obj = ResourceManager.GetObject("CrossErosin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CrossGrunt {
            get {
                object obj = ResourceManager.GetObject("CrossGrunt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CrossLEP {
            get {
                object obj = ResourceManager.GetObject("CrossLEP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CrossOpt {
            get {
                object obj = ResourceManager.GetObject("CrossOpt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CrossOptLay {
            get {
                object obj = ResourceManager.GetObject("CrossOptLay", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CrossPipe {
            get {
                object obj = ResourceManager.GetObject("CrossPipe", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CrossPipeN {
            get {
                object obj = ResourceManager.GetObject("CrossPipeN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CrossPlane {
            get {
                object obj = ResourceManager.GetObject("CrossPlane", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CrossProfil {
            get {
                object obj = ResourceManager.GetObject("CrossProfil", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CrossRail {
            get {
                object obj = ResourceManager.GetObject("CrossRail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CrossRoad {
            get {
                object obj = ResourceManager.GetObject("CrossRoad", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CrossRoad1 {
            get {
                object obj = ResourceManager.GetObject("CrossRoad1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CrossSettlement {
            get {
                object obj = ResourceManager.GetObject("CrossSettlement", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CrossSimple {
            get {
                object obj = ResourceManager.GetObject("CrossSimple", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CrossTBend {
            get {
                object obj = ResourceManager.GetObject("CrossTBend", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap crossValve {
            get {
                object obj = ResourceManager.GetObject("crossValve", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CrossWater {
            get {
                object obj = ResourceManager.GetObject("CrossWater", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CrossWater2 {
            get {
                object obj = ResourceManager.GetObject("CrossWater2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CrossWaterHor {
            get {
                object obj = ResourceManager.GetObject("CrossWaterHor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CrossWaterLMZ {
            get {
                object obj = ResourceManager.GetObject("CrossWaterLMZ", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CRPLAN {
            get {
                object obj = ResourceManager.GetObject("CRPLAN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CRPLANFROMAL {
            get {
                object obj = ResourceManager.GetObject("CRPLANFROMAL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CRPLANFROMPL {
            get {
                object obj = ResourceManager.GetObject("CRPLANFROMPL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CRPLANFROMPMT {
            get {
                object obj = ResourceManager.GetObject("CRPLANFROMPMT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CRPROFUDHATCH {
            get {
                object obj = ResourceManager.GetObject("CRPROFUDHATCH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CRPROFUDZONE {
            get {
                object obj = ResourceManager.GetObject("CRPROFUDZONE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap crRGEstr {
            get {
                object obj = ResourceManager.GetObject("crRGEstr", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CRTPFROMZMT {
            get {
                object obj = ResourceManager.GetObject("CRTPFROMZMT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DELALLPLANHOLES {
            get {
                object obj = ResourceManager.GetObject("DELALLPLANHOLES", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DeleteOneRge {
            get {
                object obj = ResourceManager.GetObject("DeleteOneRge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DELETEPROFUDZONE {
            get {
                object obj = ResourceManager.GetObject("DELETEPROFUDZONE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap deleterge {
            get {
                object obj = ResourceManager.GetObject("deleterge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap deleteupw {
            get {
                object obj = ResourceManager.GetObject("deleteupw", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DelMarginVertex {
            get {
                object obj = ResourceManager.GetObject("DelMarginVertex", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DELPROFIMAGEHOLE {
            get {
                object obj = ResourceManager.GetObject("DELPROFIMAGEHOLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DELPROFUDBND {
            get {
                object obj = ResourceManager.GetObject("DELPROFUDBND", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DELPROFUDHATCHES {
            get {
                object obj = ResourceManager.GetObject("DELPROFUDHATCHES", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DELVERT {
            get {
                object obj = ResourceManager.GetObject("DELVERT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DELVERTPROFB {
            get {
                object obj = ResourceManager.GetObject("DELVERTPROFB", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DIVIDEPK {
            get {
                object obj = ResourceManager.GetObject("DIVIDEPK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap divideplanprof {
            get {
                object obj = ResourceManager.GetObject("divideplanprof", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DRAWHOLE {
            get {
                object obj = ResourceManager.GetObject("DRAWHOLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DRAWPICKETS {
            get {
                object obj = ResourceManager.GetObject("DRAWPICKETS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap editallholes {
            get {
                object obj = ResourceManager.GetObject("editallholes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EDITDM {
            get {
                object obj = ResourceManager.GetObject("EDITDM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EDITHOLEOBJ {
            get {
                object obj = ResourceManager.GetObject("EDITHOLEOBJ", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EDITHOLESWORKSET {
            get {
                object obj = ResourceManager.GetObject("EDITHOLESWORKSET", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EDITKM {
            get {
                object obj = ResourceManager.GetObject("EDITKM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EDITPK {
            get {
                object obj = ResourceManager.GetObject("EDITPK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EDITPLANHOLE {
            get {
                object obj = ResourceManager.GetObject("EDITPLANHOLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap editPlanProbePoints {
            get {
                object obj = ResourceManager.GetObject("editPlanProbePoints", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap editpolyrad {
            get {
                object obj = ResourceManager.GetObject("editpolyrad", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EDITPROFB {
            get {
                object obj = ResourceManager.GetObject("EDITPROFB", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EDITPROFBTYPE {
            get {
                object obj = ResourceManager.GetObject("EDITPROFBTYPE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EDITPROFGWL {
            get {
                object obj = ResourceManager.GetObject("EDITPROFGWL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EDITPROFIMAGEHOLE {
            get {
                object obj = ResourceManager.GetObject("EDITPROFIMAGEHOLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EDITPROFUDZONE {
            get {
                object obj = ResourceManager.GetObject("EDITPROFUDZONE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EDITSTARTPICKET {
            get {
                object obj = ResourceManager.GetObject("EDITSTARTPICKET", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EDITUGOL {
            get {
                object obj = ResourceManager.GetObject("EDITUGOL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EDITUGOLGROUP {
            get {
                object obj = ResourceManager.GetObject("EDITUGOLGROUP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap editupw {
            get {
                object obj = ResourceManager.GetObject("editupw", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EXCELTOBASE {
            get {
                object obj = ResourceManager.GetObject("EXCELTOBASE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EXCELTOPMARK {
            get {
                object obj = ResourceManager.GetObject("EXCELTOPMARK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap extendtrimplan {
            get {
                object obj = ResourceManager.GetObject("extendtrimplan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FILEFROMHOLE {
            get {
                object obj = ResourceManager.GetObject("FILEFROMHOLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap geo_accept {
            get {
                object obj = ResourceManager.GetObject("geo_accept", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap geo_set {
            get {
                object obj = ResourceManager.GetObject("geo_set", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap geodbmerge {
            get {
                object obj = ResourceManager.GetObject("geodbmerge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap geohelp {
            get {
                object obj = ResourceManager.GetObject("geohelp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GETPLUS {
            get {
                object obj = ResourceManager.GetObject("GETPLUS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GETTRACELINE {
            get {
                object obj = ResourceManager.GetObject("GETTRACELINE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTP3DGEO {
            get {
                object obj = ResourceManager.GetObject("GTP3DGEO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTP3DMOVESTOPVALVE {
            get {
                object obj = ResourceManager.GetObject("GTP3DMOVESTOPVALVE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTP3DSHOW {
            get {
                object obj = ResourceManager.GetObject("GTP3DSHOW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPANGLESHEMA {
            get {
                object obj = ResourceManager.GetObject("GTPANGLESHEMA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap gtpBrink {
            get {
                object obj = ResourceManager.GetObject("gtpBrink", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPCAUTSIGNADD {
            get {
                object obj = ResourceManager.GetObject("GTPCAUTSIGNADD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPCAUTSIGNAUTO {
            get {
                object obj = ResourceManager.GetObject("GTPCAUTSIGNAUTO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPCAUTSIGNBYCROSS {
            get {
                object obj = ResourceManager.GetObject("GTPCAUTSIGNBYCROSS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPCROSSCASECHECK {
            get {
                object obj = ResourceManager.GetObject("GTPCROSSCASECHECK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPDRAWING {
            get {
                object obj = ResourceManager.GetObject("GTPDRAWING", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPDRAWUPDATE {
            get {
                object obj = ResourceManager.GetObject("GTPDRAWUPDATE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPDWGEXPORT {
            get {
                object obj = ResourceManager.GetObject("GTPDWGEXPORT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPEXCEL {
            get {
                object obj = ResourceManager.GetObject("GTPEXCEL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPEXCELIMP {
            get {
                object obj = ResourceManager.GetObject("GTPEXCELIMP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPEXCELTRACE {
            get {
                object obj = ResourceManager.GetObject("GTPEXCELTRACE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPFIREINSERT {
            get {
                object obj = ResourceManager.GetObject("GTPFIREINSERT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPFORSIZE {
            get {
                object obj = ResourceManager.GetObject("GTPFORSIZE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPFORZONA1 {
            get {
                object obj = ResourceManager.GetObject("GTPFORZONA1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPFORZONA2 {
            get {
                object obj = ResourceManager.GetObject("GTPFORZONA2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPFORZONA3 {
            get {
                object obj = ResourceManager.GetObject("GTPFORZONA3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPFORZONASW {
            get {
                object obj = ResourceManager.GetObject("GTPFORZONASW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPFORZONEONPROFIL {
            get {
                object obj = ResourceManager.GetObject("GTPFORZONEONPROFIL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPGRUNTADD {
            get {
                object obj = ResourceManager.GetObject("GTPGRUNTADD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPGRUNTCPY {
            get {
                object obj = ResourceManager.GetObject("GTPGRUNTCPY", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPGRUNTDBLCHECK {
            get {
                object obj = ResourceManager.GetObject("GTPGRUNTDBLCHECK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPGRUNTEXTFROMFILE {
            get {
                object obj = ResourceManager.GetObject("GTPGRUNTEXTFROMFILE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPGRUNTEXTTOFILE {
            get {
                object obj = ResourceManager.GetObject("GTPGRUNTEXTTOFILE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPGRUNTLENGTH {
            get {
                object obj = ResourceManager.GetObject("GTPGRUNTLENGTH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPGRUNTSEGSUBST {
            get {
                object obj = ResourceManager.GetObject("GTPGRUNTSEGSUBST", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPGRUNTSEGSUBST1 {
            get {
                object obj = ResourceManager.GetObject("GTPGRUNTSEGSUBST1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPGRUNTTRA {
            get {
                object obj = ResourceManager.GetObject("GTPGRUNTTRA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPGRUNTVERADD {
            get {
                object obj = ResourceManager.GetObject("GTPGRUNTVERADD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPGRUNTVERDEL {
            get {
                object obj = ResourceManager.GetObject("GTPGRUNTVERDEL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPGRUNTVYN {
            get {
                object obj = ResourceManager.GetObject("GTPGRUNTVYN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPINWALL {
            get {
                object obj = ResourceManager.GetObject("GTPINWALL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPLAYMNGR {
            get {
                object obj = ResourceManager.GetObject("GTPLAYMNGR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPLENGTH3D {
            get {
                object obj = ResourceManager.GetObject("GTPLENGTH3D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPLEPAUTO {
            get {
                object obj = ResourceManager.GetObject("GTPLEPAUTO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPLEPERASE {
            get {
                object obj = ResourceManager.GetObject("GTPLEPERASE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPLEPERASEALL {
            get {
                object obj = ResourceManager.GetObject("GTPLEPERASEALL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPLEPINSERT {
            get {
                object obj = ResourceManager.GetObject("GTPLEPINSERT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPLEPRENAME {
            get {
                object obj = ResourceManager.GetObject("GTPLEPRENAME", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPLEPSHOWPLANE {
            get {
                object obj = ResourceManager.GetObject("GTPLEPSHOWPLANE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPLEPSHOWPROFIL {
            get {
                object obj = ResourceManager.GetObject("GTPLEPSHOWPROFIL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPLMZADD {
            get {
                object obj = ResourceManager.GetObject("GTPLMZADD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPLMZJOIN {
            get {
                object obj = ResourceManager.GetObject("GTPLMZJOIN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPLMZSHOERR {
            get {
                object obj = ResourceManager.GetObject("GTPLMZSHOERR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPLMZVERADD {
            get {
                object obj = ResourceManager.GetObject("GTPLMZVERADD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPLMZVERDEL {
            get {
                object obj = ResourceManager.GetObject("GTPLMZVERDEL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPLOOKPODVAL {
            get {
                object obj = ResourceManager.GetObject("GTPLOOKPODVAL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNDZALI {
            get {
                object obj = ResourceManager.GetObject("GTPNDZALI", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNDZCB {
            get {
                object obj = ResourceManager.GetObject("GTPNDZCB", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNDZCBADCOMPZONA {
            get {
                object obj = ResourceManager.GetObject("GTPNDZCBADCOMPZONA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNDZCBCALC {
            get {
                object obj = ResourceManager.GetObject("GTPNDZCBCALC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNDZCBDEL {
            get {
                object obj = ResourceManager.GetObject("GTPNDZCBDEL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNDZCBEX {
            get {
                object obj = ResourceManager.GetObject("GTPNDZCBEX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNDZCBN {
            get {
                object obj = ResourceManager.GetObject("GTPNDZCBN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNDZCBS {
            get {
                object obj = ResourceManager.GetObject("GTPNDZCBS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNDZCBSA {
            get {
                object obj = ResourceManager.GetObject("GTPNDZCBSA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNDZCBSNOUGOL {
            get {
                object obj = ResourceManager.GetObject("GTPNDZCBSNOUGOL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNDZCBST {
            get {
                object obj = ResourceManager.GetObject("GTPNDZCBST", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNDZCBWITHNO {
            get {
                object obj = ResourceManager.GetObject("GTPNDZCBWITHNO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNDZCBWITHNOONVERT {
            get {
                object obj = ResourceManager.GetObject("GTPNDZCBWITHNOONVERT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNDZCBWITHNOSYM {
            get {
                object obj = ResourceManager.GetObject("GTPNDZCBWITHNOSYM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNDZCOMPDRAW {
            get {
                object obj = ResourceManager.GetObject("GTPNDZCOMPDRAW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNDZDIM {
            get {
                object obj = ResourceManager.GetObject("GTPNDZDIM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNDZINTERSEC {
            get {
                object obj = ResourceManager.GetObject("GTPNDZINTERSEC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNDZMIRR {
            get {
                object obj = ResourceManager.GetObject("GTPNDZMIRR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNDZPIERMOVE {
            get {
                object obj = ResourceManager.GetObject("GTPNDZPIERMOVE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNDZPIERMOVECHN1 {
            get {
                object obj = ResourceManager.GetObject("GTPNDZPIERMOVECHN1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNDZPIERMOVECHNG {
            get {
                object obj = ResourceManager.GetObject("GTPNDZPIERMOVECHNG", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNDZPIERMOVEDEL {
            get {
                object obj = ResourceManager.GetObject("GTPNDZPIERMOVEDEL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNDZPIERMOVEDEL1 {
            get {
                object obj = ResourceManager.GetObject("GTPNDZPIERMOVEDEL1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNDZPIERRENUMBER {
            get {
                object obj = ResourceManager.GetObject("GTPNDZPIERRENUMBER", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNDZPIERSTAT {
            get {
                object obj = ResourceManager.GetObject("GTPNDZPIERSTAT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNDZRETRACE {
            get {
                object obj = ResourceManager.GetObject("GTPNDZRETRACE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNDZSHOANGZONE {
            get {
                object obj = ResourceManager.GetObject("GTPNDZSHOANGZONE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNDZSHOWPLANE {
            get {
                object obj = ResourceManager.GetObject("GTPNDZSHOWPLANE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNDZSHOWPROFIL {
            get {
                object obj = ResourceManager.GetObject("GTPNDZSHOWPROFIL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNNBADD {
            get {
                object obj = ResourceManager.GetObject("GTPNNBADD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNNBAUTO {
            get {
                object obj = ResourceManager.GetObject("GTPNNBAUTO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNNBCPY {
            get {
                object obj = ResourceManager.GetObject("GTPNNBCPY", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNNBENTRYTICK {
            get {
                object obj = ResourceManager.GetObject("GTPNNBENTRYTICK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNNBGEOHOLE {
            get {
                object obj = ResourceManager.GetObject("GTPNNBGEOHOLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNNBHOLE {
            get {
                object obj = ResourceManager.GetObject("GTPNNBHOLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNNBLEN {
            get {
                object obj = ResourceManager.GetObject("GTPNNBLEN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNNBLMZ {
            get {
                object obj = ResourceManager.GetObject("GTPNNBLMZ", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNNBSIDEMOVE {
            get {
                object obj = ResourceManager.GetObject("GTPNNBSIDEMOVE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNNBSIDEROT {
            get {
                object obj = ResourceManager.GetObject("GTPNNBSIDEROT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPNNBTABLE {
            get {
                object obj = ResourceManager.GetObject("GTPNNBTABLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPORDRELOCAT {
            get {
                object obj = ResourceManager.GetObject("GTPORDRELOCAT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPALETTE {
            get {
                object obj = ResourceManager.GetObject("GTPPALETTE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPDVADD {
            get {
                object obj = ResourceManager.GetObject("GTPPDVADD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPDVCOPY {
            get {
                object obj = ResourceManager.GetObject("GTPPDVCOPY", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPDVDEL {
            get {
                object obj = ResourceManager.GetObject("GTPPDVDEL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPDVEDIT {
            get {
                object obj = ResourceManager.GetObject("GTPPDVEDIT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPDVEXCEL {
            get {
                object obj = ResourceManager.GetObject("GTPPDVEXCEL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPDVEXCELIMP {
            get {
                object obj = ResourceManager.GetObject("GTPPDVEXCELIMP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPDVEXPLODE {
            get {
                object obj = ResourceManager.GetObject("GTPPDVEXPLODE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPDVORD {
            get {
                object obj = ResourceManager.GetObject("GTPPDVORD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPIKETZASECHKI {
            get {
                object obj = ResourceManager.GetObject("GTPPIKETZASECHKI", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap gtpPlanZona {
            get {
                object obj = ResourceManager.GetObject("gtpPlanZona", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPLAUTOCREATESHELFS {
            get {
                object obj = ResourceManager.GetObject("GTPPLAUTOCREATESHELFS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPLKADD {
            get {
                object obj = ResourceManager.GetObject("GTPPLKADD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPLKCUT {
            get {
                object obj = ResourceManager.GetObject("GTPPLKCUT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPLKCUTBANK {
            get {
                object obj = ResourceManager.GetObject("GTPPLKCUTBANK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPLKCUTEXPLODE {
            get {
                object obj = ResourceManager.GetObject("GTPPLKCUTEXPLODE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPLKCUTJOIN {
            get {
                object obj = ResourceManager.GetObject("GTPPLKCUTJOIN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPLKDOM {
            get {
                object obj = ResourceManager.GetObject("GTPPLKDOM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPLKDOM_ {
            get {
                object obj = ResourceManager.GetObject("GTPPLKDOM_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPLKDRAW {
            get {
                object obj = ResourceManager.GetObject("GTPPLKDRAW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPLKDYN {
            get {
                object obj = ResourceManager.GetObject("GTPPLKDYN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPLKEXPLODE {
            get {
                object obj = ResourceManager.GetObject("GTPPLKEXPLODE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPLKFZEXPL {
            get {
                object obj = ResourceManager.GetObject("GTPPLKFZEXPL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPLKHOR {
            get {
                object obj = ResourceManager.GetObject("GTPPLKHOR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPLKHOREDIT {
            get {
                object obj = ResourceManager.GetObject("GTPPLKHOREDIT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPLKHORJOIN {
            get {
                object obj = ResourceManager.GetObject("GTPPLKHORJOIN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPLKJOIN {
            get {
                object obj = ResourceManager.GetObject("GTPPLKJOIN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPLKKOSOGOR {
            get {
                object obj = ResourceManager.GetObject("GTPPLKKOSOGOR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPLKKOSOGORPROD {
            get {
                object obj = ResourceManager.GetObject("GTPPLKKOSOGORPROD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPLKPROF {
            get {
                object obj = ResourceManager.GetObject("GTPPLKPROF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPLKRECALCRED {
            get {
                object obj = ResourceManager.GetObject("GTPPLKRECALCRED", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPLKTXT {
            get {
                object obj = ResourceManager.GetObject("GTPPLKTXT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPLKVYN {
            get {
                object obj = ResourceManager.GetObject("GTPPLKVYN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPOINTOUT {
            get {
                object obj = ResourceManager.GetObject("GTPPOINTOUT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPOLYREV {
            get {
                object obj = ResourceManager.GetObject("GTPPOLYREV", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap gtpPrice {
            get {
                object obj = ResourceManager.GetObject("gtpPrice", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPRLDRAW {
            get {
                object obj = ResourceManager.GetObject("GTPPRLDRAW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPRLMARK {
            get {
                object obj = ResourceManager.GetObject("GTPPRLMARK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GtpProjectTree {
            get {
                object obj = ResourceManager.GetObject("GtpProjectTree", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GtpProjectTreeUpdate {
            get {
                object obj = ResourceManager.GetObject("GtpProjectTreeUpdate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPROJSEL {
            get {
                object obj = ResourceManager.GetObject("GTPPROJSEL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPPROJSET {
            get {
                object obj = ResourceManager.GetObject("GTPPROJSET", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPRECCORRECTCONSTLEN {
            get {
                object obj = ResourceManager.GetObject("GTPRECCORRECTCONSTLEN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPRECDEEPTOPOLY {
            get {
                object obj = ResourceManager.GetObject("GTPRECDEEPTOPOLY", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPRECEDITCONSTLEN {
            get {
                object obj = ResourceManager.GetObject("GTPRECEDITCONSTLEN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPRECEXCELTOPOLY {
            get {
                object obj = ResourceManager.GetObject("GTPRECEXCELTOPOLY", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPRECOPTIM {
            get {
                object obj = ResourceManager.GetObject("GTPRECOPTIM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPREPORTS {
            get {
                object obj = ResourceManager.GetObject("GTPREPORTS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPSETRESET {
            get {
                object obj = ResourceManager.GetObject("GTPSETRESET", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPSHOWDEEP {
            get {
                object obj = ResourceManager.GetObject("GTPSHOWDEEP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPSHOWTUBEDEEP {
            get {
                object obj = ResourceManager.GetObject("GTPSHOWTUBEDEEP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPSMARTCLEAR {
            get {
                object obj = ResourceManager.GetObject("GTPSMARTCLEAR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPSMARTFIX {
            get {
                object obj = ResourceManager.GetObject("GTPSMARTFIX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPSPAD {
            get {
                object obj = ResourceManager.GetObject("GTPSPAD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPSPDopZad {
            get {
                object obj = ResourceManager.GetObject("GTPSPDopZad", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Gtpspec {
            get {
                object obj = ResourceManager.GetObject("Gtpspec", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Gtpspec1 {
            get {
                object obj = ResourceManager.GetObject("Gtpspec1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPSPECIGR {
            get {
                object obj = ResourceManager.GetObject("GTPSPECIGR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPSPECTRNSEC {
            get {
                object obj = ResourceManager.GetObject("GTPSPECTRNSEC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPSPProf {
            get {
                object obj = ResourceManager.GetObject("GTPSPProf", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPSPProfTruba {
            get {
                object obj = ResourceManager.GetObject("GTPSPProfTruba", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPSPugod {
            get {
                object obj = ResourceManager.GetObject("GTPSPugod", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPSPZadDWG {
            get {
                object obj = ResourceManager.GetObject("GTPSPZadDWG", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHADDPIPE {
            get {
                object obj = ResourceManager.GetObject("GTPTECHADDPIPE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHADDPIPE1 {
            get {
                object obj = ResourceManager.GetObject("GTPTECHADDPIPE1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHBENDEND {
            get {
                object obj = ResourceManager.GetObject("GTPTECHBENDEND", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHCABLE {
            get {
                object obj = ResourceManager.GetObject("GTPTECHCABLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHCABLE1 {
            get {
                object obj = ResourceManager.GetObject("GTPTECHCABLE1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHCABLETRACECROSS {
            get {
                object obj = ResourceManager.GetObject("GTPTECHCABLETRACECROSS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHDISHEDEND {
            get {
                object obj = ResourceManager.GetObject("GTPTECHDISHEDEND", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHDISHEDEND1 {
            get {
                object obj = ResourceManager.GetObject("GTPTECHDISHEDEND1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHDRAWORDRELOCAT {
            get {
                object obj = ResourceManager.GetObject("GTPTECHDRAWORDRELOCAT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHOPTSTOPVALVE {
            get {
                object obj = ResourceManager.GetObject("GTPTECHOPTSTOPVALVE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHPIER {
            get {
                object obj = ResourceManager.GetObject("GTPTECHPIER", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHPIERGROUP {
            get {
                object obj = ResourceManager.GetObject("GTPTECHPIERGROUP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHPIPETRACECROSS {
            get {
                object obj = ResourceManager.GetObject("GTPTECHPIPETRACECROSS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHPLANEADD {
            get {
                object obj = ResourceManager.GetObject("GTPTECHPLANEADD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHPLANEADDBYPOLY {
            get {
                object obj = ResourceManager.GetObject("GTPTECHPLANEADDBYPOLY", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHPLANEANGEDIT {
            get {
                object obj = ResourceManager.GetObject("GTPTECHPLANEANGEDIT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHPLANECREATEPROF {
            get {
                object obj = ResourceManager.GetObject("GTPTECHPLANECREATEPROF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHPLANEUPDATEPROF {
            get {
                object obj = ResourceManager.GetObject("GTPTECHPLANEUPDATEPROF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHPLANEZONE {
            get {
                object obj = ResourceManager.GetObject("GTPTECHPLANEZONE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHREVERSEVALVE {
            get {
                object obj = ResourceManager.GetObject("GTPTECHREVERSEVALVE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHSTOPGATE {
            get {
                object obj = ResourceManager.GetObject("GTPTECHSTOPGATE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHSTOPVALVE {
            get {
                object obj = ResourceManager.GetObject("GTPTECHSTOPVALVE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHSTOPVALVE1 {
            get {
                object obj = ResourceManager.GetObject("GTPTECHSTOPVALVE1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHTBEND {
            get {
                object obj = ResourceManager.GetObject("GTPTECHTBEND", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHTBEND1 {
            get {
                object obj = ResourceManager.GetObject("GTPTECHTBEND1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHTBENDEND {
            get {
                object obj = ResourceManager.GetObject("GTPTECHTBENDEND", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHTRENZONEADD {
            get {
                object obj = ResourceManager.GetObject("GTPTECHTRENZONEADD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHTRENZONETABLEEDIT {
            get {
                object obj = ResourceManager.GetObject("GTPTECHTRENZONETABLEEDIT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHTUBECOORD {
            get {
                object obj = ResourceManager.GetObject("GTPTECHTUBECOORD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHTUBECROSSTUBEALT {
            get {
                object obj = ResourceManager.GetObject("GTPTECHTUBECROSSTUBEALT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHTUBECROSSTUBEALT1 {
            get {
                object obj = ResourceManager.GetObject("GTPTECHTUBECROSSTUBEALT1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHTUBELEVEL {
            get {
                object obj = ResourceManager.GetObject("GTPTECHTUBELEVEL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHTUBEOBRYV {
            get {
                object obj = ResourceManager.GetObject("GTPTECHTUBEOBRYV", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHTUBEPOZ {
            get {
                object obj = ResourceManager.GetObject("GTPTECHTUBEPOZ", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHTUBEPOZ1 {
            get {
                object obj = ResourceManager.GetObject("GTPTECHTUBEPOZ1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHTUBESHOW {
            get {
                object obj = ResourceManager.GetObject("GTPTECHTUBESHOW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHTUBEVYN {
            get {
                object obj = ResourceManager.GetObject("GTPTECHTUBEVYN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHUNDERMINECROSS {
            get {
                object obj = ResourceManager.GetObject("GTPTECHUNDERMINECROSS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHUNDERMINING {
            get {
                object obj = ResourceManager.GetObject("GTPTECHUNDERMINING", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHUNDERMINING1 {
            get {
                object obj = ResourceManager.GetObject("GTPTECHUNDERMINING1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTECHWELLGATE {
            get {
                object obj = ResourceManager.GetObject("GTPTECHWELLGATE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTOPOGRAFY {
            get {
                object obj = ResourceManager.GetObject("GTPTOPOGRAFY", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTOPOGRAFYONANGLE {
            get {
                object obj = ResourceManager.GetObject("GTPTOPOGRAFYONANGLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTOPOGRAFYRENUMB {
            get {
                object obj = ResourceManager.GetObject("GTPTOPOGRAFYRENUMB", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTRANSFERPTS {
            get {
                object obj = ResourceManager.GetObject("GTPTRANSFERPTS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTRNDIM {
            get {
                object obj = ResourceManager.GetObject("GTPTRNDIM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTRNDYN {
            get {
                object obj = ResourceManager.GetObject("GTPTRNDYN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTRNEDIT {
            get {
                object obj = ResourceManager.GetObject("GTPTRNEDIT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTRNPDSP {
            get {
                object obj = ResourceManager.GetObject("GTPTRNPDSP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTRNPLAN {
            get {
                object obj = ResourceManager.GetObject("GTPTRNPLAN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTRNPROF {
            get {
                object obj = ResourceManager.GetObject("GTPTRNPROF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTRNRAZRSET {
            get {
                object obj = ResourceManager.GetObject("GTPTRNRAZRSET", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTRNSECT {
            get {
                object obj = ResourceManager.GetObject("GTPTRNSECT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTRNSPECCAT {
            get {
                object obj = ResourceManager.GetObject("GTPTRNSPECCAT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTRNTABLE {
            get {
                object obj = ResourceManager.GetObject("GTPTRNTABLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTRNTABLECAT {
            get {
                object obj = ResourceManager.GetObject("GTPTRNTABLECAT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTRNTABLESECANDIGR {
            get {
                object obj = ResourceManager.GetObject("GTPTRNTABLESECANDIGR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTRNUKLN {
            get {
                object obj = ResourceManager.GetObject("GTPTRNUKLN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTRNVIRT {
            get {
                object obj = ResourceManager.GetObject("GTPTRNVIRT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTUBEALIGN {
            get {
                object obj = ResourceManager.GetObject("GTPTUBEALIGN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTUBEANGEDIT {
            get {
                object obj = ResourceManager.GetObject("GTPTUBEANGEDIT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTUBEANGEXPLODE {
            get {
                object obj = ResourceManager.GetObject("GTPTUBEANGEXPLODE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTUBEANGJOIN {
            get {
                object obj = ResourceManager.GetObject("GTPTUBEANGJOIN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTUBEANGLES {
            get {
                object obj = ResourceManager.GetObject("GTPTUBEANGLES", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTUBEINSERTG {
            get {
                object obj = ResourceManager.GetObject("GTPTUBEINSERTG", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTUBEINSERTZ {
            get {
                object obj = ResourceManager.GetObject("GTPTUBEINSERTZ", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTUBEISOLATION {
            get {
                object obj = ResourceManager.GetObject("GTPTUBEISOLATION", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTUBEJOIN {
            get {
                object obj = ResourceManager.GetObject("GTPTUBEJOIN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTUBELENGTH {
            get {
                object obj = ResourceManager.GetObject("GTPTUBELENGTH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTUBEPROP {
            get {
                object obj = ResourceManager.GetObject("GTPTUBEPROP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTUBETABLEEDIT {
            get {
                object obj = ResourceManager.GetObject("GTPTUBETABLEEDIT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTUBEVERADD {
            get {
                object obj = ResourceManager.GetObject("GTPTUBEVERADD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTUBEVERDEL {
            get {
                object obj = ResourceManager.GetObject("GTPTUBEVERDEL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPTUBEWIPEOUT {
            get {
                object obj = ResourceManager.GetObject("GTPTUBEWIPEOUT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPUPDATE {
            get {
                object obj = ResourceManager.GetObject("GTPUPDATE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPVPORTBREAK {
            get {
                object obj = ResourceManager.GetObject("GTPVPORTBREAK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPVYNONTPGRF {
            get {
                object obj = ResourceManager.GetObject("GTPVYNONTPGRF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPWIPEOUT {
            get {
                object obj = ResourceManager.GetObject("GTPWIPEOUT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPWTGDEL {
            get {
                object obj = ResourceManager.GetObject("GTPWTGDEL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPWTGLIST {
            get {
                object obj = ResourceManager.GetObject("GTPWTGLIST", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPWTGSHOW {
            get {
                object obj = ResourceManager.GetObject("GTPWTGSHOW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPZOOME {
            get {
                object obj = ResourceManager.GetObject("GTPZOOME", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPZOOMP {
            get {
                object obj = ResourceManager.GetObject("GTPZOOMP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPZOOMPIKET {
            get {
                object obj = ResourceManager.GetObject("GTPZOOMPIKET", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPZOOMPLANW {
            get {
                object obj = ResourceManager.GetObject("GTPZOOMPLANW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPZOOMSCALE {
            get {
                object obj = ResourceManager.GetObject("GTPZOOMSCALE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GTPZOOMSYNCH {
            get {
                object obj = ResourceManager.GetObject("GTPZOOMSYNCH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Gtpzoomw {
            get {
                object obj = ResourceManager.GetObject("Gtpzoomw", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap HIDERGENUMBER {
            get {
                object obj = ResourceManager.GetObject("HIDERGENUMBER", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap HoleEdit {
            get {
                object obj = ResourceManager.GetObject("HoleEdit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap HoleEdit1 {
            get {
                object obj = ResourceManager.GetObject("HoleEdit1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap HOLEFROMFILE {
            get {
                object obj = ResourceManager.GetObject("HOLEFROMFILE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap HOLESDISP {
            get {
                object obj = ResourceManager.GetObject("HOLESDISP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap holesdisp2 {
            get {
                object obj = ResourceManager.GetObject("holesdisp2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap igrvisibility {
            get {
                object obj = ResourceManager.GetObject("igrvisibility", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap INSALLPLANHOLES {
            get {
                object obj = ResourceManager.GetObject("INSALLPLANHOLES", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap INSPROFIMAGEHOLE {
            get {
                object obj = ResourceManager.GetObject("INSPROFIMAGEHOLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap INSVERT {
            get {
                object obj = ResourceManager.GetObject("INSVERT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap INSVERTPROFB {
            get {
                object obj = ResourceManager.GetObject("INSVERTPROFB", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap INVNUMDIRPK {
            get {
                object obj = ResourceManager.GetObject("INVNUMDIRPK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap INVPLUSDIRPK {
            get {
                object obj = ResourceManager.GetObject("INVPLUSDIRPK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MERGEPK {
            get {
                object obj = ResourceManager.GetObject("MERGEPK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modifyendpoly {
            get {
                object obj = ResourceManager.GetObject("modifyendpoly", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modifypoly {
            get {
                object obj = ResourceManager.GetObject("modifypoly", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap moveholes {
            get {
                object obj = ResourceManager.GetObject("moveholes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MOVEPK {
            get {
                object obj = ResourceManager.GetObject("MOVEPK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NORMKM {
            get {
                object obj = ResourceManager.GetObject("NORMKM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NORMPK {
            get {
                object obj = ResourceManager.GetObject("NORMPK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NORMRANGEPK {
            get {
                object obj = ResourceManager.GetObject("NORMRANGEPK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap openro {
            get {
                object obj = ResourceManager.GetObject("openro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap openupwro {
            get {
                object obj = ResourceManager.GetObject("openupwro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OPTIMIZEPROFILE {
            get {
                object obj = ResourceManager.GetObject("OPTIMIZEPROFILE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap partcreateholes {
            get {
                object obj = ResourceManager.GetObject("partcreateholes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap partcreatemargins {
            get {
                object obj = ResourceManager.GetObject("partcreatemargins", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap partcreaterge {
            get {
                object obj = ResourceManager.GetObject("partcreaterge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap partdelplanholes {
            get {
                object obj = ResourceManager.GetObject("partdelplanholes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PARTHIDERGENUMBER {
            get {
                object obj = ResourceManager.GetObject("PARTHIDERGENUMBER", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap partinsplanholes {
            get {
                object obj = ResourceManager.GetObject("partinsplanholes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap partopenro {
            get {
                object obj = ResourceManager.GetObject("partopenro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap partremoveholes {
            get {
                object obj = ResourceManager.GetObject("partremoveholes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap partremovemargins {
            get {
                object obj = ResourceManager.GetObject("partremovemargins", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap partremoverge {
            get {
                object obj = ResourceManager.GetObject("partremoverge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PMTFROMPLAN {
            get {
                object obj = ResourceManager.GetObject("PMTFROMPLAN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap polytoupw {
            get {
                object obj = ResourceManager.GetObject("polytoupw", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PROFTOEXCEL {
            get {
                object obj = ResourceManager.GetObject("PROFTOEXCEL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap readacadholes {
            get {
                object obj = ResourceManager.GetObject("readacadholes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap removeProbePoints {
            get {
                object obj = ResourceManager.GetObject("removeProbePoints", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap removerge {
            get {
                object obj = ResourceManager.GetObject("removerge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap removergeloop {
            get {
                object obj = ResourceManager.GetObject("removergeloop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap removeStrata {
            get {
                object obj = ResourceManager.GetObject("removeStrata", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RENAMEPK {
            get {
                object obj = ResourceManager.GetObject("RENAMEPK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RENAMERANGEPK {
            get {
                object obj = ResourceManager.GetObject("RENAMERANGEPK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap repairgeo {
            get {
                object obj = ResourceManager.GetObject("repairgeo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap REPPROFSECTION {
            get {
                object obj = ResourceManager.GetObject("REPPROFSECTION", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap REPPROFUDBND {
            get {
                object obj = ResourceManager.GetObject("REPPROFUDBND", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RESTPROFUDBNDS {
            get {
                object obj = ResourceManager.GetObject("RESTPROFUDBNDS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RETRACEAUTO {
            get {
                object obj = ResourceManager.GetObject("RETRACEAUTO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RETRACECRTRACE {
            get {
                object obj = ResourceManager.GetObject("RETRACECRTRACE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap retracedelallotm {
            get {
                object obj = ResourceManager.GetObject("retracedelallotm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RETRACEEDITOTM {
            get {
                object obj = ResourceManager.GetObject("RETRACEEDITOTM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RETRACEGETPROFILE {
            get {
                object obj = ResourceManager.GetObject("RETRACEGETPROFILE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RETRACELINES {
            get {
                object obj = ResourceManager.GetObject("RETRACELINES", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RETRACEOTM {
            get {
                object obj = ResourceManager.GetObject("RETRACEOTM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RETRACEOTMHORIZ {
            get {
                object obj = ResourceManager.GetObject("RETRACEOTMHORIZ", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RETRACEOTMPOINT {
            get {
                object obj = ResourceManager.GetObject("RETRACEOTMPOINT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RETRACEPOLY {
            get {
                object obj = ResourceManager.GetObject("RETRACEPOLY", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RETRACEPROFIL {
            get {
                object obj = ResourceManager.GetObject("RETRACEPROFIL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RETRACERAD {
            get {
                object obj = ResourceManager.GetObject("RETRACERAD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rgelist {
            get {
                object obj = ResourceManager.GetObject("rgelist", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RgeOnHoleEdit {
            get {
                object obj = ResourceManager.GetObject("RgeOnHoleEdit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RgeOnHoleEdit1 {
            get {
                object obj = ResourceManager.GetObject("RgeOnHoleEdit1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rgevisibility {
            get {
                object obj = ResourceManager.GetObject("rgevisibility", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S_ADD {
            get {
                object obj = ResourceManager.GetObject("S_ADD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S_ADDGEO {
            get {
                object obj = ResourceManager.GetObject("S_ADDGEO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S_EDIT {
            get {
                object obj = ResourceManager.GetObject("S_EDIT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S_from {
            get {
                object obj = ResourceManager.GetObject("S_from", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S_help {
            get {
                object obj = ResourceManager.GetObject("S_help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S_OFFS {
            get {
                object obj = ResourceManager.GetObject("S_OFFS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S_optangle {
            get {
                object obj = ResourceManager.GetObject("S_optangle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S_optextend {
            get {
                object obj = ResourceManager.GetObject("S_optextend", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S_optim {
            get {
                object obj = ResourceManager.GetObject("S_optim", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S_optimfr {
            get {
                object obj = ResourceManager.GetObject("S_optimfr", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S_optjoin {
            get {
                object obj = ResourceManager.GetObject("S_optjoin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S_optsoft {
            get {
                object obj = ResourceManager.GetObject("S_optsoft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S_SET {
            get {
                object obj = ResourceManager.GetObject("S_SET", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S_SETEXP {
            get {
                object obj = ResourceManager.GetObject("S_SETEXP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S_SETIMP {
            get {
                object obj = ResourceManager.GetObject("S_SETIMP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S_STRENGTH {
            get {
                object obj = ResourceManager.GetObject("S_STRENGTH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S_UW {
            get {
                object obj = ResourceManager.GetObject("S_UW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S_VYN {
            get {
                object obj = ResourceManager.GetObject("S_VYN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S_VYN_RANGE {
            get {
                object obj = ResourceManager.GetObject("S_VYN_RANGE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SAVEINDB {
            get {
                object obj = ResourceManager.GetObject("SAVEINDB", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SAVETOEXCEL {
            get {
                object obj = ResourceManager.GetObject("SAVETOEXCEL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SETGEO {
            get {
                object obj = ResourceManager.GetObject("SETGEO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SETPLAN {
            get {
                object obj = ResourceManager.GetObject("SETPLAN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sggedit {
            get {
                object obj = ResourceManager.GetObject("sggedit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sggtorc {
            get {
                object obj = ResourceManager.GetObject("sggtorc", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap smoothingpoly {
            get {
                object obj = ResourceManager.GetObject("smoothingpoly", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap strightmargin {
            get {
                object obj = ResourceManager.GetObject("strightmargin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap strightpoly {
            get {
                object obj = ResourceManager.GetObject("strightpoly", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap svRGEstr {
            get {
                object obj = ResourceManager.GetObject("svRGEstr", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tblglb {
            get {
                object obj = ResourceManager.GetObject("tblglb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tblniz {
            get {
                object obj = ResourceManager.GetObject("tblniz", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tblpiket {
            get {
                object obj = ResourceManager.GetObject("tblpiket", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tblplan {
            get {
                object obj = ResourceManager.GetObject("tblplan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tblucl {
            get {
                object obj = ResourceManager.GetObject("tblucl", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TOGGLEALIGNB {
            get {
                object obj = ResourceManager.GetObject("TOGGLEALIGNB", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TOGGLEALIGNB1 {
            get {
                object obj = ResourceManager.GetObject("TOGGLEALIGNB1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TOGGLEALIGNGWL {
            get {
                object obj = ResourceManager.GetObject("TOGGLEALIGNGWL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TRACEADJUST {
            get {
                object obj = ResourceManager.GetObject("TRACEADJUST", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tracetonadzemka {
            get {
                object obj = ResourceManager.GetObject("tracetonadzemka", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TRANSFORMONEMARGIN {
            get {
                object obj = ResourceManager.GetObject("TRANSFORMONEMARGIN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap trimMargin {
            get {
                object obj = ResourceManager.GetObject("trimMargin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TRIMPROFB {
            get {
                object obj = ResourceManager.GetObject("TRIMPROFB", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TRIMPROFUDBND {
            get {
                object obj = ResourceManager.GetObject("TRIMPROFUDBND", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ugod {
            get {
                object obj = ResourceManager.GetObject("ugod", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VynOnPl {
            get {
                object obj = ResourceManager.GetObject("VynOnPl", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
