/********************************************************/
/*														*/
/*		CompositeShelfCs.cs 							*/
/*		Net wrapper for CompositeShelf class			*/
/*														*/
/********************************************************/


using Peldevio.EckLib; 

using Peldevio.Crossings;

namespace Peldevio.Shelf
{
    /// <summary>
    /// The native pointer lives only in m_entity, inherited from EckEntityNet, and this class has
    /// no method that destroys it.
    /// </summary>
    public class CompositeShelfWrapper : EckEntityNet
    {
        /// <summary>
        /// This constructor wraps an existing native object and stores the pointer as given,
        /// without copying.
        /// </summary>
        public unsafe CompositeShelfWrapper(void* pEntity)
        { m_entity = (NcDbEntity*)pEntity; }


        //-------------
        public unsafe CompositeShelfWrapper()
        {
            // This constructor creates a new native composite shelf and keeps it as an NcDbEntity
            // pointer.
            m_entity = (NcDbEntity*)MnpCompositeShelf.create();
        }

        /// <summary>
        /// The pointer is cast again on every call. Each member below therefore works on whatever
        /// m_entity points to at that moment.
        /// </summary>
        internal unsafe MnpCompositeShelf* GetImpObj()
        { return MnpCompositeShelf.cast((NcRxObject*)m_entity); }

        //start
        public unsafe double Start
        {
            get
            { MnpCompositeShelf* impobj = GetImpObj(); return MnpCompositeShelf.getStart(impobj, false); }
            set
            { MnpCompositeShelf* impobj = GetImpObj(); MnpCompositeShelf.setStart(impobj, value); }
        }

        //end
        public unsafe double End
        {
            get
            { MnpCompositeShelf* impobj = GetImpObj(); return MnpCompositeShelf.getEnd(impobj, false); }
            set
            { MnpCompositeShelf* impobj = GetImpObj(); MnpCompositeShelf.setEnd(impobj, value); }
        }

        //right
        public unsafe int Right
        {
            // Right returns the native int unchanged rather than a bool.
            get { MnpCompositeShelf* impobj = GetImpObj();return MnpCompositeShelf.isRight(impobj); }
        }

        //-------------
        public unsafe int SCount()
        {
            MnpCompositeShelf* impobj = GetImpObj();
            return MnpCompositeShelf.sCount(impobj);
        }

        //-------------
        public unsafe ShelfSection Section(int index)
        {
            MnpCompositeShelf* impobj = GetImpObj();
            // This gets the section at index from the native shelf. The range check on index, if
            // there is one, happens on the native side.
            MnpShelfSection* impsection = MnpCompositeShelf.section(impobj, index);
            // A null native section becomes a null return value. Otherwise the new ShelfSection
            // wraps the same native pointer the shelf holds.
            if (impsection == null)
                return null;
            return new ShelfSection(impsection);
        }

        //-------------
        public unsafe void InsertSection(ShelfSection section)
        {
            // A null section fails here with a NullReferenceException before any native call is
            // made.
            MnpShelfSection* impsection = section.GetImpObjPublic();
            MnpCompositeShelf* impobj = GetImpObj();
            MnpCompositeShelf.insertSection(impobj, impsection);
        }

        //-------------
        public unsafe void DeleteLastSection()
        {
            MnpCompositeShelf* impobj = GetImpObj();
            MnpCompositeShelf.deleteLastSection(impobj);
        }

        //-------------
        public unsafe void DeleteAllSections()
        {
            MnpCompositeShelf* impobj = GetImpObj();
            MnpCompositeShelf.deleteAllSections(impobj);
        }

        //-------------
        public unsafe int RecalcAllSections(bool usingGruntBalance)
        {
            MnpCompositeShelf* impobj = GetImpObj();
            // The int result comes straight from the native recalc. The flag chooses which way the
            // recalculation runs on the native side.
            return MnpCompositeShelf.recalcAllSections(impobj, usingGruntBalance);
        }

        //------------- usingGruntBalance
        public unsafe bool UsingGruntBalance
        {
            // This reports the native usingGruntBalance state, independent of the flag last passed
            // to RecalcAllSections.
            get { MnpCompositeShelf* impobj = GetImpObj(); return MnpCompositeShelf.usingGruntBalance(impobj); }
        }

        //-------------
        public unsafe int RecalcYourselfFromGrunt()
        {
            MnpCompositeShelf* impobj = GetImpObj();
            return MnpCompositeShelf.recalcYourselfFromGrunt(impobj);
        }

        //-------------
        public unsafe int InitBounds()
        {
            MnpCompositeShelf* impobj = GetImpObj();
            // The native status code is returned without interpretation.
            return MnpCompositeShelf.initBounds(impobj);
        }
    }
}
