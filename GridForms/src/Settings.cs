/*
 * Keeps a working copy of the application's stored drawing and column settings in public fields
 * that other code reads and edits. The constructor fills the fields from a private settings
 * object. Callers then change the fields and call saveSettings, which copies every field back and
 * persists it with Save. writeSettings alone updates the settings object in memory without
 * persisting. readSettings reloads the fields from that object.
 */
namespace GridForms
{
    /// <summary>
    /// Each field maps to one stored setting, so a new setting must be added to readSettings and
    /// writeSettings alike, or it will not load or will not be saved.
    /// </summary>
    public class Settings
    {
        public bool oboznLoc; // местоположение колонок
        public bool otmLoc;
        public bool depthLoc;
        public bool otborLoc;
        public bool upwLoc;
        
        public int upwType;
        public int bottomRGEtype;
        public int strMargWeight;

        /// <summary>
        /// The empty-string initializers are replaced at once, because the constructor calls
        /// readSettings and it assigns every layer field from Layer1 to Layer15.
        /// </summary>
        public string layer1 = "";
        public string layer2 = "";
        public string layer3 = "";
        public string layer4 = "";
        public string layer5 = "";
        public string layer6 = "";
        public string layer7 = "";
        public string layer8 = "";
        public string layer9 = "";
        public string layer10 = "";
        public string layer11 = "";
        public string layer12 = "";
        public string layer13 = "";
        public string layer14 = "";
        public string layer15 = "";

        public int waterColor;
        public double depthRange;
        public double consDensity;

        public bool waterVisibility; // отображать ли колонку
        public bool hideRgeNumber;
        public bool hideGenezis;
        public bool holeOboznVisibility; // отображать ли колонку
        public bool holeDepthVisibility; // отображать ли колонку
        public bool holeOtmVisibility; // отображать ли колонку
        public bool samplingVisibility; // отображать ли колонку
        public bool upwVisibility;
        public bool acceptRelief;

        /// <summary>
        /// These are kept apart from waterColor and consDensity and stored under their own
        /// WaterColorCol and ConsDensityCol settings, so changing one pair leaves the other
        /// unchanged.
        /// </summary>
        public int waterColor_col;
        public double consDensity_col;


        /// <summary>
        /// Each Settings instance creates and owns its own settings object, and field initializers
        /// run before the constructor body, so it exists by the time readSettings uses it.
        /// </summary>
        GridForms.Properties.Settings parameters = new GridForms.Properties.Settings();

        public Settings()
        {
            readSettings();
        }

        /// <summary>
        /// Overwrites every field with the value held by parameters, so calling it after editing
        /// fields and before saveSettings discards those edits.
        /// </summary>
        public void readSettings()
        {
            oboznLoc = parameters.oboznLoc;
            otmLoc = parameters.otmLoc;
            depthLoc = parameters.depthLoc;
            otborLoc = parameters.otborLoc;
            upwLoc = parameters.upwLoc;
            
            upwType = parameters.upwType;
            bottomRGEtype = parameters.bottomRGEtype;
            strMargWeight = parameters.strMargWeight;

            // The stored names are capitalised (Layer1) while the fields are not (layer1), and the
            // pairs run in matching order, 1 to 15.
            layer1 = parameters.Layer1;
            layer2 = parameters.Layer2;
            layer3 = parameters.Layer3;
            layer4 = parameters.Layer4;
            layer5 = parameters.Layer5;
            layer6 = parameters.Layer6;
            layer7 = parameters.Layer7;
            layer8 = parameters.Layer8;
            layer9 = parameters.Layer9;
            layer10 = parameters.Layer10;
            layer11 = parameters.Layer11;
            layer12 = parameters.Layer12;
            layer13 = parameters.Layer13;
            layer14 = parameters.Layer14;
            layer15 = parameters.Layer15;

            waterColor = parameters.WaterColor;
            depthRange = parameters.DepthRange;
            consDensity = parameters.ConsDensity;

            waterVisibility = parameters.WaterVisibility;
            // Several stored names are shortened forms of the field names (HideRgeNum, HoleObVis,
            // SampVis, UpwVis), so a setting has to be matched by this line and not by its
            // spelling.
            hideRgeNumber = parameters.HideRgeNum;
            hideGenezis = parameters.HideGenezis;
            holeOboznVisibility = parameters.HoleObVis;
            holeDepthVisibility = parameters.HoleDepVis;
            holeOtmVisibility = parameters.HoleOtmVis;
            samplingVisibility = parameters.SampVis;
            upwVisibility = parameters.UpwVis;
            acceptRelief = parameters.AcceptRelief;

            waterColor_col = parameters.WaterColorCol;
            consDensity_col = parameters.ConsDensityCol;

        }

        /// <summary>
        /// Copies each field into parameters in the same pairing readSettings uses, so reading and
        /// then writing leaves the stored values as they were.
        /// </summary>
        public void writeSettings()
        {
            parameters.oboznLoc = oboznLoc;
            parameters.otmLoc = otmLoc;
            parameters.depthLoc = depthLoc;
            parameters.otborLoc = otborLoc;
            parameters.upwLoc = upwLoc;

            parameters.upwType = upwType;
            parameters.bottomRGEtype = bottomRGEtype;
            parameters.strMargWeight = strMargWeight;

            parameters.Layer1 = layer1;
            parameters.Layer2 = layer2;
            parameters.Layer3 = layer3;
            parameters.Layer4 = layer4;
            parameters.Layer5 = layer5;
            parameters.Layer6 = layer6;
            parameters.Layer7 = layer7;
            parameters.Layer8 = layer8;
            parameters.Layer9 = layer9;
            parameters.Layer10 = layer10;
            parameters.Layer11 = layer11;
            parameters.Layer12 = layer12;
            parameters.Layer13 = layer13;
            parameters.Layer14 = layer14;
            parameters.Layer15 = layer15;

            parameters.WaterColor = waterColor;
            parameters.DepthRange = depthRange;
            parameters.ConsDensity = consDensity;

            parameters.WaterVisibility = waterVisibility;
            parameters.HideRgeNum = hideRgeNumber;
            parameters.HideGenezis = hideGenezis;
            parameters.HoleObVis = holeOboznVisibility;
            parameters.HoleDepVis = holeDepthVisibility;
            parameters.HoleOtmVis = holeOtmVisibility;
            parameters.SampVis = samplingVisibility;
            parameters.UpwVis = upwVisibility;
            parameters.AcceptRelief = acceptRelief;

            parameters.WaterColorCol = waterColor_col;
            parameters.ConsDensityCol = consDensity_col;

        }
        /// <summary>
        /// writeSettings must run first, so that Save stores the current field values and not
        /// whatever parameters held before.
        /// </summary>
        public void saveSettings()
        {
            writeSettings();
            parameters.Save();
        }
    }

}
