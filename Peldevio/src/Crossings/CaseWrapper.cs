/********************************************************/
/*														*/
/*		CaseCs.cs 										*/
/*		Net wrapper for MnpSingleCase class				*/
/*														*/
/********************************************************/

using System;

using NrxGate;
using NrxGate.DatabaseServices;  
using Peldevio.EckLib; 
using Teigha.Runtime;

using Peldevio.Crossings;

namespace Peldevio.Crossings
{
    /// <summary>
    /// Every property of this class forwards to a static MnpSingleCase accessor with the pointer
    /// from GetImpObj, so no value is cached in a managed field. Each read goes to the native
    /// object, and so does each write.
    /// </summary>
    [Teigha.Runtime.Wrapper("MnpSingleCase")]
    public class CaseWrapper : Entity
    {
        /// <summary>
        /// This is an optional pointer that overrides the base class's unmanaged object. It starts
        /// as null, and while it stays null, GetImpObj falls back to the base pointer.
        /// </summary>
        protected unsafe MnpSingleCase* m_entity = null;

        /// <summary>
        /// A new MnpSingleCase object, for an entity that is not in the drawing yet.
        /// </summary>
        public CaseWrapper()
            : this(MnpSingleCase.create(), true)
        {
        }

        /// <summary>
        /// The public constructor calls this with a freshly created native object and bAutoDelete
        /// true. If the try block throws, the wrapper calls Dispose(true) on itself before it
        /// rethrows.
        /// </summary>
        internal unsafe CaseWrapper(IntPtr unmanagedPointer, bool bAutoDelete)
            : base(default(UnmanagedPointerType), unmanagedPointer, bAutoDelete)
        {
            try
            {
                m_entity = null;
            }
            catch
            {
                this.Dispose(true); // disposing
                throw; // rethrowing
            }
        }

        /// <summary>
        /// From here on, every property reads and writes pCase instead of the base object. Passing
        /// null brings back the default. The cast does no type check.
        /// </summary>
        public unsafe void setPointerForEdit(void* pCase)
        { m_entity = (MnpSingleCase*)pCase; }

        /// <summary>
        /// The pointer is resolved in this order: m_entity first, then the base UnmanagedObject.
        /// For example, after setPointerForEdit(p), CaseDiam reads p's diameter even though the
        /// base still wraps another object.
        /// </summary>
        internal unsafe MnpSingleCase* GetImpObj()
        {
            MnpSingleCase* pCase = m_entity;
            if (pCase != null)
                return pCase;
            return (MnpSingleCase*)base.UnmanagedObject.ToPointer();
        }

        //-----------
        public unsafe double CaseDiam
        {
            get { return MnpSingleCase.getDiam(GetImpObj()); }
            set {
                MnpSingleCase.setDiam(GetImpObj(), value);}
        }
              
        //-----------
        public unsafe double WallThick
        {
            get { return MnpSingleCase.getWallThick(GetImpObj()); }
            set { 
                MnpSingleCase.setWallThick(GetImpObj(), value);}
        }

        //-----------
        public unsafe double IsolateWidth
        {
            get { return MnpSingleCase.getIsolateWidth(GetImpObj()); }
            set { 
                MnpSingleCase.setIsolateWidth(GetImpObj(), value);}
        }

        //-----------
        public unsafe double InwallStep
        {
            get { return MnpSingleCase.getInwallStep(GetImpObj()); }
            set { 
                MnpSingleCase.setInwallStep(GetImpObj(), value);}
        }

        //-----------
        public unsafe bool BySnip
        {
            // BySnip is the only flag here. It goes through the same pointer resolution as the
            // double properties.
            get
            {    return MnpSingleCase.getBySnip(GetImpObj());           }
            set
            {    MnpSingleCase.setBySnip(GetImpObj(), value);           }
        }
                
        //-----------
        public unsafe double PiketStart
        {
            get { return MnpSingleCase.getPiketStart(GetImpObj()); }
            set { MnpSingleCase.setPiketStart(GetImpObj(), value);}
        }

        //-----------        
        public unsafe double PiketEnd
        {
            get { return MnpSingleCase.getPiketEnd(GetImpObj()); }
            set { MnpSingleCase.setPiketEnd(GetImpObj(), value);}
        }

    };
}
