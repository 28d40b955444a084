/*
 * Connects native trench-dialog records to the rows of a TrenchForm table. Each subclass handles
 * one zone list, chosen by zoneKind, and curDlg chooses which native record that list is read
 * from. formWriteAll goes through the rows in order: for each index, getData copies the row's
 * values into the object's fields, then subFormWrite adds a form row using piket strings for the
 * start and end distances. In the other direction, formRead fills the same fields from a form row
 * and setData writes them back to the record. The fields therefore act as a one-row buffer shared
 * by both directions, so a write must come after a read of the same row.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using static MnpNetDialogs.TrenchFormDataOver;

namespace MnpNetDialogs
{
    /// <summary>
    /// Base for all zone kinds. The virtual sub* methods are the kind-specific hooks, and the
    /// public overrides wrap them with the shared steps: the undo snapshot before a change and
    /// caching the row's distances and whole-length flag.
    /// </summary>
    public class TrenchFormDataOver : TrenchFormData
    {
        /// <summary>
        /// Record used in the default mode. Only the pointers are stored, so the records they point
        /// to must stay valid for as long as this object is used.
        /// </summary>
        unsafe protected MnpTrenchDialogData* m_trenchDialog;
        /// <summary>
        /// Used instead of m_trenchDialog by the subclasses whose curDlg checks regim. It is null
        /// when the object is built with the one- or two-pointer constructor.
        /// </summary>
        unsafe protected MnpTrenchDialogData* m_reportDialog;
        unsafe protected MnpTrenchDialogData* m_undoDialog;
        /// <summary>
        /// A nonzero value makes the Section, Grunt and Razrab kinds read the report record. The
        /// shorter constructors always set it to 0.
        /// </summary>
        protected int regim;

        /// <summary>
        /// Default result for a zone kind that does not read native data; every sub* method that
        /// returns int gives back the same Utils.ecNorm until a subclass overrides it.
        /// </summary>
        unsafe protected virtual int subGetData(int index, bool* allLength, double* dist1, double* dist2)
        {
            return Utils.ecNorm;
        }
        /// <summary>
        /// The base writes nothing and reports success, so setData on a kind without an override
        /// leaves native data unchanged.
        /// </summary>
        protected virtual int subSetData(int index, [MarshalAs(UnmanagedType.U1)] bool allLength)
        {
            return Utils.ecNorm;
        }
        /// <summary>
        /// The base adds no form row, so formWriteAll only produces rows for kinds that override
        /// this.
        /// </summary>
        virtual protected void subFormWrite(TrenchForm form, string piket1, string piket2, int index)
        {
        }
        virtual protected int subFormRead(TrenchForm form, int index)
        {
            return Utils.ecNorm;
        }

        protected virtual void subInsertZone(int index, [MarshalAs(UnmanagedType.U1)] bool insAllLength, double insDist1, double insDist2)
        {
        }
        protected virtual void subDelZone(int index)
        {
        }
        protected virtual void subClearZones()
        {
        }
        protected virtual void subOnChangeLength([MarshalAs(UnmanagedType.U1)] bool allLength)
        {
        }
        protected virtual void subUndoStore()
        {
        }
        protected virtual void subUndo()
        {
        }
        /// <summary>
        /// The base always returns the trench record. count, current, setCurrent and every getZone
        /// or setZone call go through this method, so overriding it moves all of them to another
        /// record together.
        /// </summary>
        unsafe protected virtual MnpTrenchDialogData* curDlg()
        {
            return m_trenchDialog;
        }

        static protected int defaultZone = -1;
        /// <summary>
        /// Distances of the last row that getData read successfully; both are -1.0 until then.
        /// getLength subtracts them and formWriteAll turns them into piket strings.
        /// </summary>
        protected double startDist;
        protected double endDist;
        /// <summary>
        /// The zone list of the record this object shows: its tab number; the additional properties keep one list per
        /// category, numbered after the tabs.
        /// </summary>
        protected int zoneKind;
        /// <summary>
        /// Whole-length flag cached by getData and passed to subSetData by setData.
        /// </summary>
        bool allLength;

        /// <summary>
        /// Full form, for kinds that can show the report record. startDist and endDist start at
        /// -1.0 here, as in the other constructors.
        /// </summary>
        unsafe public TrenchFormDataOver(MnpTrenchDialogData* TrenchDialog, MnpTrenchDialogData* ReportDialog, MnpTrenchDialogData* UndoDialog, Int32 Regim)
        {
            m_trenchDialog = TrenchDialog;
            m_reportDialog = ReportDialog;
            m_undoDialog = UndoDialog;
            regim = Regim;
            startDist = endDist = -1.0;
        }

        /// <summary>
        /// No report record: m_reportDialog is null and regim is 0, so a regim-based curDlg
        /// override never picks the null pointer.
        /// </summary>
        unsafe public TrenchFormDataOver(MnpTrenchDialogData* TrenchDialog, MnpTrenchDialogData* UndoDialog)
        {
            m_trenchDialog = TrenchDialog;
            m_undoDialog = UndoDialog;
            m_reportDialog = null;
            regim = 0;
            startDist = endDist = -1.0;
        }

        /// <summary>
        /// Trench record only; the undo and report pointers are null and regim is 0.
        /// </summary>
        unsafe public TrenchFormDataOver(MnpTrenchDialogData* TrenchDialog)
        {
            m_trenchDialog = TrenchDialog;
            m_reportDialog = null;
            m_undoDialog = null;
            regim = 0;
            startDist = endDist = -1.0;
        }
        public override void clearZones()
        {
            // The snapshot is taken before the zones are cleared, so what it saves is the state a
            // later Undo would go back to.
            UndoStore();
            subClearZones();
        }
        public override void Undo()
        {
            subUndo();
        }

        // The zones of the record chosen by curDlg, one row of the form each.
        unsafe public override int count()
        {
            return MnpTrenchDialogData.zoneCount(curDlg(), zoneKind);
        }
        unsafe public override int current()
        {
            return MnpTrenchDialogData.getCurrent(curDlg(), zoneKind);
        }
        unsafe public override void setCurrent(int index)
        {
            MnpTrenchDialogData.setCurrent(curDlg(), zoneKind, index);
        }
        /// <summary>
        /// Reads into locals first and copies them into the cached fields only when the status is
        /// Utils.ecNorm. A failed read therefore keeps the previous row's distances and flag. The
        /// kind-specific fields are set inside subGetData.
        /// </summary>
        unsafe public override int getData(int index)
        {
            bool all;
            double dist1, dist2;
            int res = subGetData(index, &all, &dist1, &dist2);
            if (res == Utils.ecNorm)
            {
                allLength = all;
                startDist = dist1;
                endDist = dist2;
            }
            return res;
        }
        public override int setData(int index, bool undoStore)
        {
            // UndoStore runs before the write, so the snapshot holds the row as it was before this
            // change.
            if (undoStore)
                UndoStore();
            // Writes whatever the fields hold from the last getData or formRead. The index only
            // picks the target row and does not reload the fields.
            return subSetData(index, allLength);
        }
        /// <summary>
        /// Also refreshes the cached row fields as a side effect. Example: a row from 120.0 to
        /// 150.5 returns 30.5, and a failed read returns -1.0 whatever the cached values are.
        /// </summary>
        public override double getLength(int index)
        {
            if (getData(index) != Utils.ecNorm)
                return -1.0;
            return endDist - startDist;
        }
        /// <summary>
        /// Fills the kind's fields from form row index without touching native data or taking a
        /// snapshot. A following setData is what stores them.
        /// </summary>
        public override int formRead(TrenchForm form, int index)
        {
            return subFormRead(form, index);
        }
        /// <summary>
        /// count() is evaluated on every pass of the loop. With zero zones no row is added and
        /// Utils.ecNorm is still returned.
        /// </summary>
        public override int formWriteAll(TrenchForm form)
        {
            for (int i = 0; i < count(); i++)
            {
                getData(i);
                // getData has just refreshed startDist and endDist, so piket converts this row's
                // own distances.
                subFormWrite(form, MnpTrenchDialogData.piket(startDist), MnpTrenchDialogData.piket(endDist), i);
            }
            return Utils.ecNorm;
        }

        /// <summary>
        /// Shared entry point for clearZones and setData. The base subUndoStore does nothing, so
        /// without an override no snapshot is kept.
        /// </summary>
        public override void UndoStore()
        {
            subUndoStore();
        }

    }

    /// <summary>
    /// Zone kind 0: each row holds a section type string, a slope and a bottom width. Three depths
    /// from the extended data are added when a row is written to the form.
    /// </summary>
    public class TrenchFormDataSection : TrenchFormDataOver
    {
        /// <summary>
        /// Source of the three depths per row, read by row index in subFormWrite and not chosen by
        /// curDlg.
        /// </summary>
        unsafe MnpTrenchDialogDataExt* m_dialogDataExt;
        /// <summary>
        /// Record read when regim is 0 and sectSubTab is not 3.
        /// </summary>
        unsafe MnpTrenchDialogData* m_compressDialog;
        string sectTypeStr;
        double m_uklon;
        double m_botWidth;
        int sectSubTab;
        int trueWidth;
        int m_trenchCategory;

        unsafe public TrenchFormDataSection(MnpTrenchDialogData* TrenchDialog, MnpTrenchDialogData* ReportDialog, MnpTrenchDialogData* UndoDialog,
                                            MnpTrenchDialogData* CompressDialog, MnpTrenchDialogDataExt* DialogDataExt, Int32 Regim,
                                            int SectSubTab, int TrueWidth, int TrenchCategory)
            : base(TrenchDialog, ReportDialog, UndoDialog, Regim)
        {
            m_compressDialog = CompressDialog;
            m_dialogDataExt = DialogDataExt;
            sectSubTab = SectSubTab;
            trueWidth = TrueWidth;
            m_trenchCategory = TrenchCategory;
            sectTypeStr = "";
            // Slope and bottom width start at -1 until a row is read from the record or the form.
            m_uklon = m_botWidth = -1;
            zoneKind = 0;
        }

        unsafe protected override MnpTrenchDialogData* curDlg()
        {
            // Example: regim 0 with sectSubTab 3 gives the trench record; regim 0 with sectSubTab
            // 1 gives the compress record; any nonzero regim gives the report record whatever the
            // tab.
            return (regim != 0 ? m_reportDialog : sectSubTab == 3 ? m_trenchDialog : m_compressDialog);
        }

        unsafe protected override int subFormRead(TrenchForm form, int index)
        {
            // form.getType fills the three fields by ref, and its status is returned unchanged.
            return form.getType(index, ref sectTypeStr, ref m_uklon, ref m_botWidth);
        }

        unsafe protected override int subGetData(int index, bool* allLength, double* dist1, double* dist2)
        {
            // getZone returns the row's kind-specific values as an object array, or null, which
            // becomes Utils.ecError and leaves the fields untouched. For this kind the order is
            // type string, slope, bottom width.
            object[] val = MnpTrenchDialogData.getZone(curDlg(), zoneKind, index, allLength, dist1, dist2);
            if (val == null)
                return Utils.ecError;
            sectTypeStr = (string)val[0];
            // These casts unbox, so each slot must hold exactly that type; for example, a boxed
            // int in a double slot throws InvalidCastException. The same holds for every
            // subGetData below.
            m_uklon = (double)val[1];
            m_botWidth = (double)val[2];
            return Utils.ecNorm;
        }
        unsafe protected override int subSetData(int index, bool allLength)
        {
            // Writes the three cached fields in the same order getZone returns them.
            return MnpTrenchDialogData.setZone(curDlg(), zoneKind, index, sectTypeStr, m_uklon, m_botWidth);
        }
        unsafe protected override void subFormWrite(TrenchForm form, string piket1, string piket2, int index)
        {
            double deepMin, deepMid, deepMax;
            // The depths come from the extended record by the same row index, whichever record
            // curDlg picks.
            MnpTrenchDialogDataExt.getDeep(m_dialogDataExt, index, &deepMin, &deepMid, &deepMax);
            form.addType(piket1, piket2, sectTypeStr, m_uklon, m_botWidth, deepMin, deepMid, deepMax, 2);
        }
        public override int formWriteAll(TrenchForm form)
        {
            // The category is set on the form before the base loop adds any row.
            form.TrenchСategory = m_trenchCategory;
            return base.formWriteAll(form);
        }
    }

    /// <summary>
    /// Zone kind 1: one string per row. It reads the report record when regim is nonzero and the
    /// trench record otherwise.
    /// </summary>
    public class TrenchFormDataGrunt : TrenchFormDataOver
    {
        string gruntStr;

        unsafe public TrenchFormDataGrunt(MnpTrenchDialogData* TrenchDialog, MnpTrenchDialogData* ReportDialog, MnpTrenchDialogData* UndoDialog, Int32 Regim)
            : base(TrenchDialog, ReportDialog, UndoDialog, Regim)
        {
            gruntStr = "";
            zoneKind = 1;
        }
        unsafe protected override MnpTrenchDialogData* curDlg()
        {
            return (regim != 0 ? m_reportDialog : m_trenchDialog);
        }

        protected override void subFormWrite(TrenchForm form, string piket1, string piket2, int index)
        {
            form.addGrunt(piket1, piket2, gruntStr);
        }
        protected override int subFormRead(TrenchForm form, int index)
        {
            return form.getGrunt(index, ref gruntStr);
        }
        unsafe protected override int subGetData(int index, bool* allLength, double* dist1, double* dist2)
        {
            // For this kind the array holds a single string at slot 0.
            object[] val = MnpTrenchDialogData.getZone(curDlg(), zoneKind, index, allLength, dist1, dist2);
            if (val == null)
                return Utils.ecError;
            gruntStr = (string)val[0];
            return Utils.ecNorm;
        }
        unsafe protected override int subSetData(int index, bool allLength)
        {
            return MnpTrenchDialogData.setZone(curDlg(), zoneKind, index, gruntStr);
        }
    }

    /// <summary>
    /// Zone kind 3: three numbers and three strings per row. It always uses the trench record,
    /// because curDlg is not overridden and this constructor leaves regim at 0.
    /// </summary>
    public class TrenchFormDataPodsyp : TrenchFormDataOver
    {
        double m_podsypka;
        double m_prisypka;
        double m_subst;

        string podsypkaStr;
        string prisypkaStr;
        string substStr;
        string razrabFilePath;

        unsafe public TrenchFormDataPodsyp(MnpTrenchDialogData* TrenchDialog, MnpTrenchDialogData* UndoDialog, char* RazrabFilePath)
            : base(TrenchDialog, UndoDialog)
        {
            m_podsypka = m_prisypka = m_subst = 0.0;
            podsypkaStr = prisypkaStr = substStr = "";
            // new string(char*) copies characters up to the first null, so later changes to the
            // native buffer do not reach this string.
            razrabFilePath = new string(RazrabFilePath);
            zoneKind = 3;
        }

        protected override void subFormWrite(TrenchForm form, string piket1, string piket2, int index)
        {
            form.addPodsyp(piket1, piket2, m_podsypka, m_prisypka, m_subst, 2, podsypkaStr, prisypkaStr, substStr);
        }
        protected override int subFormRead(TrenchForm form, int index)
        {
            return form.getPodsyp(index, ref m_podsypka, ref m_prisypka, ref m_subst, ref podsypkaStr, ref prisypkaStr, ref substStr);
        }
        unsafe protected override int subGetData(int index, bool* allLength, double* dist1, double* dist2)
        {
            // Order in the array: the three numbers, then the three strings, which is the same
            // order setZone receives them.
            object[] val = MnpTrenchDialogData.getZone(curDlg(), zoneKind, index, allLength, dist1, dist2);
            if (val == null)
                return Utils.ecError;
            m_podsypka = (double)val[0];
            m_prisypka = (double)val[1];
            m_subst = (double)val[2];
            podsypkaStr = (string)val[3];
            prisypkaStr = (string)val[4];
            substStr = (string)val[5];
            return Utils.ecNorm;
        }
        unsafe protected override int subSetData(int index, bool allLength)
        {
            return MnpTrenchDialogData.setZone(curDlg(), zoneKind, index, m_podsypka, m_prisypka, m_subst, podsypkaStr, prisypkaStr, substStr);
        }
    }

    /// <summary>
    /// Zone kind 2: excavation, top and bottom preparation strings, a preparation height, a
    /// backfill string and a flag per row. The record is chosen by regim and razrabSubTab.
    /// </summary>
    public class TrenchFormDataRazrab : TrenchFormDataOver
    {
        string razrabStr;
        string zasypStr;
        bool ankerovka;
        string prepareTopStr;
        string prepareStr;
        double m_prepareTopH;
        unsafe MnpTrenchDialogData* m_compressDialog;
        int razrabSubTab;

        unsafe public TrenchFormDataRazrab(MnpTrenchDialogData* TrenchDialog, MnpTrenchDialogData* ReportDialog, MnpTrenchDialogData* UndoDialog,
                                           MnpTrenchDialogData* CompressDialog, Int32 Regim, int RazrabSubTab)
            : base(TrenchDialog, ReportDialog, UndoDialog, Regim)
        {
            m_compressDialog = CompressDialog;
            razrabSubTab = RazrabSubTab;
            razrabStr = zasypStr = prepareTopStr = prepareStr = "";
            m_prepareTopH = 0;
            ankerovka = false;
            zoneKind = 2;
        }

        protected override unsafe MnpTrenchDialogData* curDlg()
        {
            // Example: regim 0 with razrabSubTab 2 gives the trench record, any other tab gives
            // the compress record, and a nonzero regim gives the report record.
            return (regim != 0 ? m_reportDialog : razrabSubTab == 2 ? m_trenchDialog : m_compressDialog);
        }

        protected override void subFormWrite(TrenchForm form, string piket1, string piket2, int index)
        {
            form.addRazrab(piket1, piket2, razrabStr, prepareTopStr, prepareStr, m_prepareTopH, zasypStr, ankerovka);
        }
        protected override int subFormRead(TrenchForm form, int index)
        {
            return form.getRazrab(index, ref razrabStr, ref prepareTopStr, ref prepareStr, ref m_prepareTopH, ref zasypStr, ref ankerovka);
        }
        unsafe protected override int subGetData(int index, bool* allLength, double* dist1, double* dist2)
        {
            // Order in the array: three strings, the height, the backfill string, then the flag.
            // setZone and getRazrab take the same values in this order.
            object[] val = MnpTrenchDialogData.getZone(curDlg(), zoneKind, index, allLength, dist1, dist2);
            if (val == null)
                return Utils.ecError;
            razrabStr = (string)val[0];
            prepareTopStr = (string)val[1];
            prepareStr = (string)val[2];
            m_prepareTopH = (double)val[3];
            zasypStr = (string)val[4];
            ankerovka = (bool)val[5];
            return Utils.ecNorm;
        }
        unsafe protected override int subSetData(int index, bool allLength)
        {
            return MnpTrenchDialogData.setZone(curDlg(), zoneKind, index, razrabStr, prepareTopStr, prepareStr, m_prepareTopH, zasypStr, ankerovka);
        }
    }

    /// <summary>
    /// Zone kind 4 on the trench record only. It reads native rows and writes form rows but
    /// overrides neither subFormRead nor subSetData, so formRead and setData return Utils.ecNorm
    /// and change neither the fields nor native data.
    /// </summary>
    public class TrenchFormDataTamping : TrenchFormDataOver
    {
        double m_thick;
        double m_isolat;
        double m_refThick;
        bool m_tump;
        string prisypkaStr;

        unsafe public TrenchFormDataTamping(MnpTrenchDialogData* TrenchDialog)
            : base(TrenchDialog)
        {
            m_thick = m_isolat = m_refThick = 0;
            m_tump = false;
            prisypkaStr = "";
            zoneKind = 4;
        }

        unsafe protected override int subGetData(int index, bool* allLength, double* dist1, double* dist2)
        {
            // Order in the array: three numbers, the string, then the flag; addTamping takes them
            // in this order.
            object[] val = MnpTrenchDialogData.getZone(curDlg(), zoneKind, index, allLength, dist1, dist2);
            if (val == null)
                return Utils.ecError;
            m_thick = (double)val[0];
            m_isolat = (double)val[1];
            m_refThick = (double)val[2];
            prisypkaStr = (string)val[3];
            m_tump = (bool)val[4];
            return Utils.ecNorm;
        }

        protected override void subFormWrite(TrenchForm form, string piket1, string piket2, int index)
        {
            form.addTamping(piket1, piket2, m_thick, m_isolat, m_refThick, prisypkaStr, m_tump);
        }
    }

    /// <summary>
    /// Zone kind 5: one density string per row, on the trench record.
    /// </summary>
    public class TrenchFormDataStone : TrenchFormDataOver
    {
        string stoneDensityStr;

        unsafe public TrenchFormDataStone(MnpTrenchDialogData* TrenchDialog, MnpTrenchDialogData* UndoDialog)
            : base(TrenchDialog, UndoDialog)
        {
            stoneDensityStr = "";
            zoneKind = 5;
        }

        protected override void subFormWrite(TrenchForm form, string piket1, string piket2, int index)
        {
            form.addStone(piket1, piket2, stoneDensityStr);
        }
        protected override int subFormRead(TrenchForm form, int index)
        {
            return form.getStone(index, ref stoneDensityStr);
        }
        unsafe protected override int subGetData(int index, bool* allLength, double* dist1, double* dist2)
        {
            object[] val = MnpTrenchDialogData.getZone(curDlg(), zoneKind, index, allLength, dist1, dist2);
            if (val == null)
                return Utils.ecError;
            stoneDensityStr = (string)val[0];
            return Utils.ecNorm;
        }
        unsafe protected override int subSetData(int index, bool allLength)
        {
            return MnpTrenchDialogData.setZone(curDlg(), zoneKind, index, stoneDensityStr);
        }
    }

    /// <summary>
    /// Zone kind 6: an integer type, a string and a step per row, on the trench record.
    /// </summary>
    public class TrenchFormDataLevelling : TrenchFormDataOver
    {
        int m_levellingType;
        string levellingGruntTypeStr;
        double m_levellingStep;

        unsafe public TrenchFormDataLevelling(MnpTrenchDialogData* TrenchDialog, MnpTrenchDialogData* UndoDialog)
            : base(TrenchDialog, UndoDialog)
        {
            m_levellingType = 0;
            levellingGruntTypeStr = "";
            m_levellingStep = 0;
            zoneKind = 6;
        }

        protected override void subFormWrite(TrenchForm form, string piket1, string piket2, int index)
        {
            form.addLevelling(piket1, piket2, m_levellingType, levellingGruntTypeStr, m_levellingStep);
        }
        protected override int subFormRead(TrenchForm form, int index)
        {
            return form.getLevelling(index, ref m_levellingType, ref levellingGruntTypeStr, ref m_levellingStep);
        }
        unsafe protected override int subGetData(int index, bool* allLength, double* dist1, double* dist2)
        {
            object[] val = MnpTrenchDialogData.getZone(curDlg(), zoneKind, index, allLength, dist1, dist2);
            if (val == null)
                return Utils.ecError;
            m_levellingType = (int)val[0];
            levellingGruntTypeStr = (string)val[1];
            m_levellingStep = (double)val[2];
            return Utils.ecNorm;
        }
        unsafe protected override int subSetData(int index, bool allLength)
        {
            return MnpTrenchDialogData.setZone(curDlg(), zoneKind, index, m_levellingType, levellingGruntTypeStr, m_levellingStep);
        }
        /// <summary>
        /// Two fixed entries are added, in this order, each time this is called.
        /// </summary>
        public override void setPopup(TrenchForm form)
        {
            form.addLevGruntTypePopup("Нескальный");
            form.addLevGruntTypePopup("Скальный");
        }
    }

    /// <summary>
    /// Zone kind 7: two coefficients and a backfill string per row, on the trench record.
    /// </summary>
    public class TrenchFormDataBottomPrepare : TrenchFormDataOver
    {
        double m_lugK;
        double m_zasypK;
        string zasypGruntStr;

        unsafe public TrenchFormDataBottomPrepare(MnpTrenchDialogData* TrenchDialog, MnpTrenchDialogData* UndoDialog)
            : base(TrenchDialog, UndoDialog)
        {
            m_lugK = 0;
            m_zasypK = 0;
            zasypGruntStr = "";
            zoneKind = 7;
        }

        protected override void subFormWrite(TrenchForm form, string piket1, string piket2, int index)
        {
            form.addBottomPrepare(piket1, piket2, m_lugK, m_zasypK, zasypGruntStr);
        }
        protected override int subFormRead(TrenchForm form, int index)
        {
            return form.getBottomPrepare(index, ref m_lugK, ref m_zasypK, ref zasypGruntStr);
        }
        unsafe protected override int subGetData(int index, bool* allLength, double* dist1, double* dist2)
        {
            object[] val = MnpTrenchDialogData.getZone(curDlg(), zoneKind, index, allLength, dist1, dist2);
            if (val == null)
                return Utils.ecError;
            m_lugK = (double)val[0];
            m_zasypK = (double)val[1];
            zasypGruntStr = (string)val[2];
            return Utils.ecNorm;
        }
        unsafe protected override int subSetData(int index, bool allLength)
        {
            return MnpTrenchDialogData.setZone(curDlg(), zoneKind, index, m_lugK, m_zasypK, zasypGruntStr);
        }
    }

    /// <summary>
    /// One zone list per additional-property category. The category name given at construction is
    /// turned into an index, and zoneKind becomes 8 plus that index.
    /// </summary>
    public class TrenchFormDataAdd : TrenchFormDataOver
    {
        string categoryStr;
        string propertyStr;
        int categoryIndex;
        /// <summary>
        /// Depth values of the current row. A new list replaces it on each successful read, and it
        /// is sent to setZone as an array.
        /// </summary>
        List<double> deepRangeList;

        unsafe public TrenchFormDataAdd(MnpTrenchDialogData* TrenchDialog, MnpTrenchDialogData* UndoDialog, char* categoryName)
            : base(TrenchDialog, UndoDialog)
        {
            // Empty when the pointer is null or its first UTF-16 unit is zero; otherwise the name
            // is copied up to its terminating null.
            categoryStr = ((categoryName != null) && (*(UInt16*)categoryName != 0)) ? new string(categoryName) : "";
            propertyStr = "";
            // The base constructor has already run, so curDlg() here returns the trench record.
            categoryIndex = Module1.kr(categoryName, curDlg());
            deepRangeList = new List<double>();
            // Example: index 0 gives zoneKind 8 and index 2 gives 10, after kinds 0 to 7 used by
            // the fixed tabs; a negative index gives -1.
            zoneKind = categoryIndex >= 0 ? 8 + categoryIndex : -1;
            GC.KeepAlive(this);
        }

        protected override void subFormWrite(TrenchForm form, string piket1, string piket2, int index)
        {
            form.addAdvanced(piket1, piket2, propertyStr, deepRangeList);
        }
        protected override int subFormRead(TrenchForm form, int index)
        {
            return form.getAdvanced(index, ref propertyStr);
        }
        unsafe protected override int subGetData(int index, bool* allLength, double* dist1, double* dist2)
        {
            object[] val = MnpTrenchDialogData.getZone(curDlg(), zoneKind, index, allLength, dist1, dist2);
            if (val == null)
                return Utils.ecError;
            propertyStr = (string)val[0];
            // The elements are copied into a new list, so editing deepRangeList does not change
            // the array getZone returned.
            deepRangeList = new List<double>((double[])val[1]);
            return Utils.ecNorm;
        }
        unsafe protected override int subSetData(int index, bool allLength)
        {
            // ToArray builds a new array from the list's current contents for the write.
            return MnpTrenchDialogData.setZone(curDlg(), zoneKind, index, propertyStr, deepRangeList.ToArray());
        }
        /// <summary>
        /// The categories of the record go to the category list; this object's category is the current one.
        /// </summary>
        unsafe public override void setPopup(TrenchForm form)
        {
            // categoryCount is called again on every pass of the loop.
            for (int i = 0; i < MnpTrenchDialogData.categoryCount(curDlg()); i++)
                form.addСategory(MnpTrenchDialogData.category(curDlg(), i));
            // setCurСategory is skipped when no category name was given.
            if (categoryStr != "")
                form.setCurСategory(categoryStr);
        }
    }
}
