/********************************************************/
/*														            */
/*		ShelfCs.cs 									              */
/*		Net wrapper for ShelfPrepareData class		        */
/* и ShelfSection                                       */
/********************************************************/


using Peldevio.EckLib; 
using Peldevio.Crossings;
using Teigha.Geometry;

namespace Peldevio.Shelf
{
    /// <summary>
    /// This wrapper is built in one of three ways: around an existing pointer, as a native copy of
    /// another wrapper, or as a fresh native object. MyDispose is the only member here that frees
    /// it.
    /// </summary>
    public class ShelfPrepareDataWrapper : EckEntityNet
    {
        public unsafe ShelfPrepareDataWrapper(void* pEntity)
        {
            m_entity = (NcDbEntity*)pEntity;
        }

        public unsafe ShelfPrepareDataWrapper(ShelfPrepareDataWrapper data)
        {
            // The raw m_entity of the source goes to createCopy. This wrapper holds the returned
            // pointer, and the source wrapper is left unchanged.
            m_entity = (NcDbEntity*)MnpShelfPrepareData.createCopy(data.m_entity);
        }

        public unsafe ShelfPrepareDataWrapper()
        {
            m_entity = (NcDbEntity*)MnpShelfPrepareData.create();
        }

        /// <summary>
        /// ShelfSection's constructor uses this to hand the native pointer to
        /// MnpShelfSection.create.
        /// </summary>
        public unsafe MnpShelfPrepareData* GetImpObjPublic()
        {
            return GetImpObj();
        }

        private unsafe MnpShelfPrepareData* GetImpObj()
        { return MnpShelfPrepareData.cast((NcRxObject*)m_entity); }

        public unsafe int Init()
        { 
            MnpShelfPrepareData* impobj = GetImpObj();
            // The int status of the native init is returned as it is.
            return MnpShelfPrepareData.init(impobj);
        }

        //piket
        public unsafe double Piket
        {
            // Getters read the native struct fields directly, while setters go through set_
            // functions. A value read back therefore shows whatever the setter stored.
            get { MnpShelfPrepareData* impobj = GetImpObj(); return impobj->piket; }
            // The setter passes false as the third argument of set_piket. Other setters take only
            // the object and the value.
            set { MnpShelfPrepareData* impobj = GetImpObj(); MnpShelfPrepareData.set_piket(impobj, value, false); }
        }

        //piketEnd
        public unsafe double PiketEnd
        {
            get { MnpShelfPrepareData* impobj = GetImpObj(); return impobj->piketEnd; }
            set { MnpShelfPrepareData* impobj = GetImpObj(); MnpShelfPrepareData.set_piketEnd(impobj, value); }
        }

        //Variant: тип полки 1 или 2
        public unsafe int Variant
        {
            get { MnpShelfPrepareData* impobj = GetImpObj(); return impobj->variant; }
            set { MnpShelfPrepareData* impobj = GetImpObj(); MnpShelfPrepareData.set_variant(impobj,value); }
        }

        public unsafe double Koridor
        {
            get { MnpShelfPrepareData* impobj = GetImpObj(); return impobj->koridor; }
            set { MnpShelfPrepareData* impobj = GetImpObj(); MnpShelfPrepareData.set_koridor(impobj, value ); }
        }

        //otkosTrench
        public unsafe double OtkosTrench
        {
            get { MnpShelfPrepareData* impobj = GetImpObj(); return impobj->otkosTrench; }
            set { MnpShelfPrepareData* impobj = GetImpObj(); MnpShelfPrepareData.set_otkosTrench(impobj, value); }
        }

        //otkosEmb
        public unsafe double OtkosEmb
        {
            get { MnpShelfPrepareData* impobj = GetImpObj(); return impobj->otkosEmb; }
            set { MnpShelfPrepareData* impobj = GetImpObj(); MnpShelfPrepareData.set_otkosEmb(impobj, value); }
        }

        //depthTubeTop
        public unsafe double DepthTubeTop
        {
            get { MnpShelfPrepareData* impobj = GetImpObj(); return impobj->depthTubeTop; }
            set { MnpShelfPrepareData* impobj = GetImpObj(); MnpShelfPrepareData.set_depthTubeTop(impobj, value); }
        }

        //lenToOtkos
        public unsafe double LenToOtkos
        {
            get { MnpShelfPrepareData* impobj = GetImpObj(); return impobj->lenToOtkos; }
            set { MnpShelfPrepareData* impobj = GetImpObj(); MnpShelfPrepareData.set_lenToOtkos(impobj, value); }
        }

        //lenToEmbankment
        public unsafe double LenToEmbankment
        {
            get { MnpShelfPrepareData* impobj = GetImpObj(); return impobj->lenToEmbankment; }
            set { MnpShelfPrepareData* impobj = GetImpObj(); MnpShelfPrepareData.set_lenToEmbankment(impobj, value); }
        }

        //lTrenchTube
        public unsafe double LTrenchTube
        {
            get { MnpShelfPrepareData* impobj = GetImpObj(); return impobj->lTrenchTube; }
            set { MnpShelfPrepareData* impobj = GetImpObj(); MnpShelfPrepareData.set_lTrenchTube(impobj, value); }
        }

        //lSrezka
        public unsafe double LSrezka
        {
            // LSrezka has no setter, so the value is written only on the native side.
            get { MnpShelfPrepareData* impobj = GetImpObj(); return impobj->lSrezka; }
        }

        //diamTube
        public unsafe double DiamTube
        {
            get { MnpShelfPrepareData* impobj = GetImpObj(); return impobj->diamTube; }
            set { MnpShelfPrepareData* impobj = GetImpObj(); MnpShelfPrepareData.set_diamTube(impobj, value); }
        }

        //maxEmbankmentLen
        public unsafe double MaxEmbankmentLen
        {
            get { MnpShelfPrepareData* impobj = GetImpObj(); return impobj->maxEmbankmentLen; }
            set { MnpShelfPrepareData* impobj = GetImpObj(); MnpShelfPrepareData.set_maxEmbankmentLen(impobj, value); }
        }

        //wStupenka
        public unsafe double WStupenka
        {
            get { MnpShelfPrepareData* impobj = GetImpObj(); return impobj->wStupenka; }
            set { MnpShelfPrepareData* impobj = GetImpObj(); MnpShelfPrepareData.set_wStupenka(impobj, value); }
        }

        //DeltaFirstStep
        public unsafe double DeltaFirstStep
        {
            get { MnpShelfPrepareData* impobj = GetImpObj(); return impobj->deltaFirstStep; }
            set { MnpShelfPrepareData* impobj = GetImpObj(); MnpShelfPrepareData.set_deltaFirstStep(impobj, value); }
        }

        /// <summary>
        /// Frees the native object; the wrapper must not be used afterwards.
        /// </summary>
        public unsafe void MyDispose()
        {
            // The object is destroyed before m_entity is cleared, because GetImpObj needs m_entity
            // to find it. After this, every property casts a null pointer.
            MnpShelfPrepareData.destroy(GetImpObj());
            m_entity = null;
        }

    }

    //~~~~-----------

    public class ShelfSection : EckEntityNet
    {
        //-----------
        public unsafe ShelfSection(ShelfPrepareDataWrapper dataObject)
        {
            // A new native section is created from the data object's native pointer. The
            // ShelfPrepareDataWrapper passed in keeps its own pointer.
            m_entity = (NcDbEntity*)MnpShelfSection.create(dataObject.GetImpObjPublic());
        }

        public unsafe ShelfSection(void* pEntity)
        {
            // This wraps an existing pointer without copying, as CompositeShelfWrapper.Section
            // does.
            m_entity = (NcDbEntity*)pEntity;
        }

        //-----------
        public unsafe MnpShelfSection* GetImpObjPublic()
        {
            return  GetImpObj();
        }

        private unsafe MnpShelfSection* GetImpObj()
        { return MnpShelfSection.cast((NcRxObject*)m_entity); }


        //-----------
        public unsafe double GetArea()
        {
            MnpShelfSection* impobj = GetImpObj();
            // The area comes from the native section and is never computed here. GetAreaEmbankment
            // follows the same path.
            return MnpShelfSection.getArea(impobj);
        }

        //-----------
        public unsafe double GetAreaEmbankment()
        {
            MnpShelfSection* impobj = GetImpObj();
            return MnpShelfSection.getAreaEmbankment(impobj);
        }

        //-----------
        public unsafe double Piket()
        {
            MnpShelfSection* impobj = GetImpObj();
            return MnpShelfSection.getPiket(impobj);
        }

        //-----------
        public unsafe double GetDist()
        {
            MnpShelfSection* impobj = GetImpObj();
            return MnpShelfSection.getDist(impobj);
        }

        //-----------
        public unsafe int Right
        {
            get { MnpShelfSection* impobj = GetImpObj(); return MnpShelfSection.getRight(impobj); }
            // The setter calls setSectionRight, while the getter calls getRight.
            set { MnpShelfSection* impobj = GetImpObj(); MnpShelfSection.setSectionRight(impobj, value); }
        }


    //-----------
    public unsafe int Variant()
        {
            MnpShelfSection* impobj = GetImpObj();
            // Variant is a method here, while ShelfPrepareDataWrapper exposes Variant as a
            // property.
            return MnpShelfSection.getVariant(impobj);
        }

        //-----------
        public unsafe int CalculateAllBySklon(Point3dCollection gruntLine)
        {
            MnpShelfSection* impobj = GetImpObj();
            // The managed Point3dCollection of ground points is passed to the native calculation,
            // and its int status is returned.
            return MnpShelfSection.calculateAllBySklon(impobj, gruntLine);
        }

        //-----------
        public unsafe Point3dCollection GetSklonPoly()
        {
            MnpShelfSection* impobj = GetImpObj();
            // Each poly getter returns the Point3dCollection that the native section produces. The
            // getters for srez, emb and steps follow the same pattern.
            return MnpShelfSection.getSklonPoly(impobj);
        }

        //-----------
        public unsafe Point3dCollection GetSrezSectionPoly()
        {
            MnpShelfSection* impobj = GetImpObj();
            return MnpShelfSection.getSrezSectionPoly(impobj);
        }

        //-----------
        public unsafe Point3dCollection GetEmbSectionPoly()
        {
            MnpShelfSection* impobj = GetImpObj();
            return MnpShelfSection.getEmbSectionPoly(impobj);
        }

        //-----------
        public unsafe Point3dCollection GetStepsSectionPoly()
        {
            MnpShelfSection* impobj = GetImpObj();
            return MnpShelfSection.getStepsSectionPoly(impobj);
        }

        /// <summary>
        /// A copy of the section's data, which the caller frees with MyDispose.
        /// </summary>
        public unsafe ShelfPrepareDataWrapper GetDataObject()
        {
            MnpShelfSection* impobj = GetImpObj();
            // Whatever getDataObject returns is wrapped through the void* constructor.
            return new ShelfPrepareDataWrapper(MnpShelfSection.getDataObject(impobj));
        }

        /// <summary>
        /// Frees the native section; not for sections that a composite shelf holds (see CompositeShelfWrapper.Section).
        /// </summary>
        public unsafe void MyDispose()
        {
            // As in ShelfPrepareDataWrapper, the object is destroyed first and m_entity is cleared
            // afterwards. Members called after this cast a null pointer.
            MnpShelfSection.destroy(GetImpObj());
            m_entity = null;
        }
    }

}
