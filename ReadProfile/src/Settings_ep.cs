/*
 * Holds a working copy of the program's stored settings as public fields, alongside layout sizes
 * for tables and text that depend on whether the normal or large font is chosen. The constructor
 * and readSettings pull every stored value into the fields, writeSettings pushes them back into
 * the settings object, and saveSettings writes them and then calls Save on it. setFont turns the
 * fontNormal flag into the public fontSize, row height and column width fields by choosing between
 * two fixed tables filled in the constructor. Callers edit the public fields directly, so the
 * settings object only changes once writeSettings or saveSettings runs.
 */
using System;
using System.Drawing;

namespace ReadProfile
{
    public class Settings_ep
    {
        /// <summary>
        /// The parameters field initializer runs before this body, so the settings object already
        /// exists when the stored values are copied below. The copy matches readSettings field for
        /// field; a new setting must be added here, in readSettings and in writeSettings, or it
        /// will be read in one place and lost in another.
        /// </summary>
        public Settings_ep()
        {
            this.tableHorizontal = this.parameters.tableHorizontal;
            this.textHorizontal = this.parameters.textHorizontal;
            this.fontNormal = this.parameters.fontNormal;
            this.editorWidth = this.parameters.editorWidth;
            this.editorHeight = this.parameters.editorHeight;
            this.editorBackColor = this.parameters.editorBackColor;
            this.editorForeColor = this.parameters.editorForeColor;
            this.distMissBackColor = this.parameters.distMissBackColor;
            this.distMissForeColor = this.parameters.distMissForeColor;
            this.otmMissBackColor = this.parameters.otmMissBackColor;
            this.otmMissForeColor = this.parameters.otmMissForeColor;
            this.distGap = this.parameters.distGap;
            this.otmGap = this.parameters.otmGap;
            this.otmProfPrec = this.parameters.otmProfPrec;
            this.otmPodvPrec = this.parameters.otmPodvPrec;
            this.distProfPrec = this.parameters.distProfPrec;
            this.distPodvPrec = this.parameters.distPodvPrec;
            this.pkLengthPrec = this.parameters.pkLengthPrec;
            this.profLayer = this.parameters.profLayer;
            this.pkLayer = this.parameters.pkLayer;
            this.distLayer = this.parameters.distLayer;
            this.otmLayer = this.parameters.otmLayer;
            this.EditProfFormSize = this.parameters.EditProfFormSize;
            this.groupBackColor = this.parameters.groupBackColor;
            this.groupForeColor = this.parameters.groupForeColor;
            this.otmZag = this.parameters.otmZag;
            this.distZag = this.parameters.distZag;
            this.pkZag = this.parameters.pkZag;
            this.otmSelMethod = this.parameters.otmSelMethod;
            this.distSelMethod = this.parameters.distSelMethod;
            this.pkSelMethod = this.parameters.pkSelMethod;
            this.podvalOtstup = this.parameters.podvalOtstup;
            this.distType = this.parameters.distType;
            this.wrongOPforeColor = this.parameters.wrongOPforeColor;
            this.distTextOrient = this.parameters.distTextOrient;
            this.pkTextOrient = this.parameters.pkTextOrient;
            this.pkFindMethod = this.parameters.pkFindMethod;
            this.pkLenType = this.parameters.pkLenType;
            this.PkLinesRegard = this.parameters.PkLinesRegard;
            this.otmLinesRegard = this.parameters.otmLinesRegard;
            this.isDistMissing = this.parameters.isDistMissing;
            this.PkStringYtol = this.parameters.PkStringYtol;
            this.otmPkLinesXtol = this.parameters.otmPkLinesXtol;
            this.isConsistentPk = this.parameters.isConsistentPk;
            this.isRubPkLen = this.parameters.isRubPkLen;
            // The font sizes and the row and column sizes below are fixed in code and are never
            // read from or written to the stored settings; each comes as a normal and a large
            // pair.
            this.fontSize_norm = 8.25f;
            this.fontSize_larg = 11f;
            this.rowHeight_hdr_norm = 30;
            this.rowHeight_hdr_larg = 40;
            this.rowHeight_val_norm = 20;
            this.rowHeight_val_larg = 25;
            // In columns 0 to 6 each large width is its normal width plus 10, for example
            // rowWidth_3 goes from 60 to 70 and rowWidth_6 from 80 to 90.
            this.rowWidth_0_norm = 40;
            this.rowWidth_1_norm = 50;
            this.rowWidth_2_norm = 50;
            this.rowWidth_3_norm = 60;
            this.rowWidth_4_norm = 60;
            this.rowWidth_5_norm = 70;
            this.rowWidth_6_norm = 80;
            this.rowWidth_0_larg = 50;
            this.rowWidth_1_larg = 60;
            this.rowWidth_2_larg = 60;
            this.rowWidth_3_larg = 70;
            this.rowWidth_4_larg = 70;
            this.rowWidth_5_larg = 80;
            this.rowWidth_6_larg = 90;
            // The pk and num widths also grow by 10, while the ch width grows only by 5, from 25
            // to 30.
            this.rowWidth_pk_norm = 30;
            this.rowWidth_pk_larg = 40;
            this.rowWidth_num_norm = 30;
            this.rowWidth_num_larg = 40;
            this.rowWidth_ch_norm = 25;
            this.rowWidth_ch_larg = 30;
            // setFont must come after the tables above are filled; called earlier, it would copy
            // their default zeros into fontSize and every row size.
            this.setFont();
        }

        /// <summary>
        /// Overwrites every public setting field with the value held by the settings object,
        /// dropping any edit to the fields that was not passed to writeSettings first. Because it
        /// reads back from the same object that writeSettings assigns, values written but not yet
        /// saved are returned too. The fixed size tables are not touched, so they keep what the
        /// constructor set.
        /// </summary>
        public void readSettings()
        {
            this.tableHorizontal = this.parameters.tableHorizontal;
            this.textHorizontal = this.parameters.textHorizontal;
            this.fontNormal = this.parameters.fontNormal;
            this.editorWidth = this.parameters.editorWidth;
            this.editorHeight = this.parameters.editorHeight;
            this.editorBackColor = this.parameters.editorBackColor;
            this.editorForeColor = this.parameters.editorForeColor;
            this.distMissBackColor = this.parameters.distMissBackColor;
            this.distMissForeColor = this.parameters.distMissForeColor;
            this.otmMissBackColor = this.parameters.otmMissBackColor;
            this.otmMissForeColor = this.parameters.otmMissForeColor;
            this.distGap = this.parameters.distGap;
            this.otmGap = this.parameters.otmGap;
            this.otmProfPrec = this.parameters.otmProfPrec;
            this.otmPodvPrec = this.parameters.otmPodvPrec;
            this.distProfPrec = this.parameters.distProfPrec;
            this.distPodvPrec = this.parameters.distPodvPrec;
            this.pkLengthPrec = this.parameters.pkLengthPrec;
            this.profLayer = this.parameters.profLayer;
            this.pkLayer = this.parameters.pkLayer;
            this.distLayer = this.parameters.distLayer;
            this.otmLayer = this.parameters.otmLayer;
            this.EditProfFormSize = this.parameters.EditProfFormSize;
            this.groupBackColor = this.parameters.groupBackColor;
            this.groupForeColor = this.parameters.groupForeColor;
            this.otmZag = this.parameters.otmZag;
            this.distZag = this.parameters.distZag;
            this.pkZag = this.parameters.pkZag;
            this.otmSelMethod = this.parameters.otmSelMethod;
            this.distSelMethod = this.parameters.distSelMethod;
            this.pkSelMethod = this.parameters.pkSelMethod;
            this.podvalOtstup = this.parameters.podvalOtstup;
            this.distType = this.parameters.distType;
            this.wrongOPforeColor = this.parameters.wrongOPforeColor;
            this.distTextOrient = this.parameters.distTextOrient;
            this.pkTextOrient = this.parameters.pkTextOrient;
            this.pkFindMethod = this.parameters.pkFindMethod;
            this.pkLenType = this.parameters.pkLenType;
            this.PkLinesRegard = this.parameters.PkLinesRegard;
            this.otmLinesRegard = this.parameters.otmLinesRegard;
            this.isDistMissing = this.parameters.isDistMissing;
            this.PkStringYtol = this.parameters.PkStringYtol;
            this.otmPkLinesXtol = this.parameters.otmPkLinesXtol;
            this.isConsistentPk = this.parameters.isConsistentPk;
            this.isRubPkLen = this.parameters.isRubPkLen;
            // Recomputes the layout sizes, since fontNormal may have changed with the read.
            this.setFont();
        }

        /// <summary>
        /// Copies every public setting field into the settings object without saving it and without
        /// recomputing the layout sizes; a changed fontNormal only reaches the sizes after
        /// saveSettings or readSettings runs setFont.
        /// </summary>
        public void writeSettings()
        {
            this.parameters.tableHorizontal = this.tableHorizontal;
            this.parameters.textHorizontal = this.textHorizontal;
            this.parameters.fontNormal = this.fontNormal;
            this.parameters.editorWidth = this.editorWidth;
            this.parameters.editorHeight = this.editorHeight;
            this.parameters.editorBackColor = this.editorBackColor;
            this.parameters.editorForeColor = this.editorForeColor;
            this.parameters.distMissBackColor = this.distMissBackColor;
            this.parameters.distMissForeColor = this.distMissForeColor;
            this.parameters.otmMissBackColor = this.otmMissBackColor;
            this.parameters.otmMissForeColor = this.otmMissForeColor;
            this.parameters.distGap = this.distGap;
            this.parameters.otmGap = this.otmGap;
            this.parameters.otmProfPrec = this.otmProfPrec;
            this.parameters.otmPodvPrec = this.otmPodvPrec;
            this.parameters.distProfPrec = this.distProfPrec;
            this.parameters.distPodvPrec = this.distPodvPrec;
            this.parameters.pkLengthPrec = this.pkLengthPrec;
            this.parameters.profLayer = this.profLayer;
            this.parameters.pkLayer = this.pkLayer;
            this.parameters.distLayer = this.distLayer;
            this.parameters.otmLayer = this.otmLayer;
            this.parameters.EditProfFormSize = this.EditProfFormSize;
            this.parameters.groupBackColor = this.groupBackColor;
            this.parameters.groupForeColor = this.groupForeColor;
            this.parameters.otmZag = this.otmZag;
            this.parameters.distZag = this.distZag;
            this.parameters.pkZag = this.pkZag;
            this.parameters.otmSelMethod = this.otmSelMethod;
            this.parameters.distSelMethod = this.distSelMethod;
            this.parameters.pkSelMethod = this.pkSelMethod;
            this.parameters.podvalOtstup = this.podvalOtstup;
            this.parameters.distType = this.distType;
            this.parameters.wrongOPforeColor = this.wrongOPforeColor;
            this.parameters.distTextOrient = this.distTextOrient;
            this.parameters.pkTextOrient = this.pkTextOrient;
            this.parameters.pkFindMethod = this.pkFindMethod;
            this.parameters.pkLenType = this.pkLenType;
            this.parameters.PkLinesRegard = this.PkLinesRegard;
            this.parameters.otmLinesRegard = this.otmLinesRegard;
            this.parameters.isDistMissing = this.isDistMissing;
            this.parameters.PkStringYtol = this.PkStringYtol;
            this.parameters.otmPkLinesXtol = this.otmPkLinesXtol;
            this.parameters.isConsistentPk = this.isConsistentPk;
            this.parameters.isRubPkLen = this.isRubPkLen;
        }

        /// <summary>
        /// Runs the write, save and layout steps in that order: Save only sees values that
        /// writeSettings has already copied in, and setFont runs last so the sizes match the
        /// fontNormal value just stored.
        /// </summary>
        public void saveSettings()
        {
            this.writeSettings();
            this.parameters.Save();
            this.setFont();
        }

        /// <summary>
        /// Copies one of the two fixed size tables into the public layout fields, chosen by
        /// fontNormal.
        /// </summary>
        private void setFont()
        {
            // True selects the normal set and false the large one: with fontNormal false, fontSize
            // becomes 11, rowHeight_hdr 40, rowHeight_val 25 and rowWidth_0 50; with it true they
            // are 8.25, 30, 20 and 40.
            if (this.fontNormal)
            {
                this.fontSize = this.fontSize_norm;
                this.rowHeight_hdr = this.rowHeight_hdr_norm;
                this.rowHeight_val = this.rowHeight_val_norm;
                this.rowWidth_0 = this.rowWidth_0_norm;
                this.rowWidth_1 = this.rowWidth_1_norm;
                this.rowWidth_2 = this.rowWidth_2_norm;
                this.rowWidth_3 = this.rowWidth_3_norm;
                this.rowWidth_4 = this.rowWidth_4_norm;
                this.rowWidth_5 = this.rowWidth_5_norm;
                this.rowWidth_6 = this.rowWidth_6_norm;
                this.rowWidth_pk = this.rowWidth_pk_norm;
                this.rowWidth_num = this.rowWidth_num_norm;
                this.rowWidth_ch = this.rowWidth_ch_norm;
            }
            else
            {
                this.fontSize = this.fontSize_larg;
                this.rowHeight_hdr = this.rowHeight_hdr_larg;
                this.rowHeight_val = this.rowHeight_val_larg;
                this.rowWidth_0 = this.rowWidth_0_larg;
                this.rowWidth_1 = this.rowWidth_1_larg;
                this.rowWidth_2 = this.rowWidth_2_larg;
                this.rowWidth_3 = this.rowWidth_3_larg;
                this.rowWidth_4 = this.rowWidth_4_larg;
                this.rowWidth_5 = this.rowWidth_5_larg;
                this.rowWidth_6 = this.rowWidth_6_larg;
                this.rowWidth_pk = this.rowWidth_pk_larg;
                this.rowWidth_num = this.rowWidth_num_larg;
                this.rowWidth_ch = this.rowWidth_ch_larg;
            }
        }

        /// <summary>
        /// Public setting fields, each copied to and from the property of the same name on the
        /// settings object; callers read and change them directly.
        /// </summary>
        public bool tableHorizontal;
        public bool textHorizontal;
        public bool fontNormal;
        public int editorWidth;
        public int editorHeight;
        public Color editorBackColor;
        public Color editorForeColor;
        public Color distMissBackColor;
        public Color distMissForeColor;
        public Color otmMissBackColor;
        public Color otmMissForeColor;
        public double distGap;
        public double otmGap;
        public int otmProfPrec;
        public int otmPodvPrec;
        public int distProfPrec;
        public int distPodvPrec;
        public double pkLengthPrec;
        /// <summary>
        /// These empty-string initial values are replaced by the constructor's copy before the
        /// instance is returned to any caller.
        /// </summary>
        public String profLayer = "";
        public String pkLayer = "";
        public String distLayer = "";
        public String otmLayer = "";
        public Size EditProfFormSize;
        public Color groupBackColor;
        public Color groupForeColor;
        public String otmZag = "";
        public String distZag = "";
        public String pkZag = "";
        public int otmSelMethod;
        public int distSelMethod;
        public int pkSelMethod;
        public double podvalOtstup;
        public int distType;
        public Color wrongOPforeColor;
        public int distTextOrient;
        public int pkTextOrient;
        public int pkFindMethod;
        public int pkLenType;
        public bool PkLinesRegard;
        public bool otmLinesRegard;

        public bool isDistMissing;
        public double PkStringYtol;
        public double otmPkLinesXtol;

        public bool isConsistentPk;
        public bool isRubPkLen;

        /// <summary>
        /// Fixed normal and large layout tables, set only in the constructor and read only by
        /// setFont.
        /// </summary>
        private float fontSize_norm;
        private float fontSize_larg;
        private int rowHeight_hdr_norm;
        private int rowHeight_hdr_larg;
        private int rowHeight_val_norm;
        private int rowHeight_val_larg;
        private int rowWidth_0_norm;
        private int rowWidth_1_norm;
        private int rowWidth_2_norm;
        private int rowWidth_3_norm;
        private int rowWidth_4_norm;
        private int rowWidth_5_norm;
        private int rowWidth_6_norm;
        private int rowWidth_0_larg;
        private int rowWidth_1_larg;
        private int rowWidth_2_larg;
        private int rowWidth_3_larg;
        private int rowWidth_4_larg;
        private int rowWidth_5_larg;
        private int rowWidth_6_larg;
        private int rowWidth_pk_norm;
        private int rowWidth_pk_larg;
        private int rowWidth_num_norm;
        private int rowWidth_num_larg;
        private int rowWidth_ch_norm;
        private int rowWidth_ch_larg;

        /// <summary>
        /// Layout values derived by setFont from the tables above; any value a caller assigns here
        /// is replaced on the next readSettings or saveSettings call and is never written to the
        /// stored settings.
        /// </summary>
        public float fontSize;
        public int rowHeight_hdr;
        public int rowHeight_val;
        public int rowWidth_0;
        public int rowWidth_1;
        public int rowWidth_2;
        public int rowWidth_3;
        public int rowWidth_4;
        public int rowWidth_5;
        public int rowWidth_6;
        public int rowWidth_pk;
        public int rowWidth_num;
        public int rowWidth_ch;
        /// <summary>
        /// Created by this initializer, which runs before the constructor body, and used by every
        /// read, write and save in this class.
        /// </summary>
        private Properties.Settings parameters = new Properties.Settings();
    }
}
