/********************************************************/
/*														*/
/*		GruntBallastirovkaCs.cs 						*/
/*		Net wrapper for MnpGruntBallastirovka class		*/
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
	/// This wrapper follows the same scheme as CaseWrapper: each property calls the matching get_
	/// or set_ function on the native MnpGruntBallastirovka. The pointer comes from GetImpObj, and
	/// the managed side does no checks on ranges or units.
	/// </summary>
	[Teigha.Runtime.Wrapper("MnpGruntBallastirovka")]
	public class GruntBallastirovkaWrapper : Entity
	{
        /// <summary>
        /// This field stays null unless setPointerForEdit sets it. While it is null, GetImpObj uses
        /// the base class's unmanaged object.
        /// </summary>
        protected unsafe MnpGruntBallastirovka* m_entity = null;

		/// <summary>
		/// A new MnpGruntBallastirovka object, for an entity that is not in the drawing yet.
		/// </summary>
		public GruntBallastirovkaWrapper()
			: this(MnpGruntBallastirovka.create(), true)
		{
		}

		/// <summary>
		/// This constructor takes ownership as bAutoDelete says. If the try block throws, it calls
		/// Dispose(true) before it rethrows.
		/// </summary>
		internal unsafe GruntBallastirovkaWrapper(IntPtr unmanagedPointer, bool bAutoDelete)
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
        /// This swaps the object that every later property call targets. Passing null goes back to
        /// the base pointer, and pBal is cast to MnpGruntBallastirovka without a check.
        /// </summary>
        public unsafe void setPointerForEdit(void* pBal)
        { m_entity = (MnpGruntBallastirovka*)pBal; }

        /// <summary>
        /// The override pointer wins over the base object. For example, after setPointerForEdit(q),
        /// setting g writes into q and leaves the object the base wraps untouched.
        /// </summary>
        internal unsafe MnpGruntBallastirovka* GetImpObj()
        {
            MnpGruntBallastirovka* pBal = m_entity;
            if (pBal!=null)
                return pBal;
            return (MnpGruntBallastirovka*)base.UnmanagedObject.ToPointer();
                }

        //---------------
        public Double CalculateStep()
        {
            // This method returns the constant 0.0 whatever values the native object holds. It
            // never calls GetImpObj.
            return 0.0;
        }

        //---------------
        public unsafe double PiketStart
        {
            // PiketStart has a setter only, so the managed side can write the value but cannot
            // read it back.
            set { MnpGruntBallastirovka.set_piketStart(GetImpObj(), value); }
        }

        //---------------
        public unsafe double PiketEnd
        {
            // PiketEnd is set-only too, like PiketStart. A caller that needs both ends has to keep
            // its own copy of them.
            set { MnpGruntBallastirovka.set_piketEnd(GetImpObj(), value); }
        }

        //---------------
        public unsafe Double g
		{
            // The native functions for this property and the others below use an underscore and
            // the field's own casing, such as get_g and set_g. Some of these names differ from the
            // C# property name, for example lGruz for LGruz.
            get { return MnpGruntBallastirovka.get_g(GetImpObj()); }
            set { MnpGruntBallastirovka.set_g(GetImpObj(), value); }
		}

        //---------------
        public unsafe Double HV
		{
            get { return MnpGruntBallastirovka.get_HV(GetImpObj()); }
            set { MnpGruntBallastirovka.set_HV(GetImpObj(), value); }
		}

        //---------------
        public unsafe Double H0
		{
            get { return MnpGruntBallastirovka.get_H0(GetImpObj()); }
            set { MnpGruntBallastirovka.set_H0(GetImpObj(), value); }
		}

        //---------------
        public unsafe Double Kpon
        {
            get { return MnpGruntBallastirovka.get_Kpon(GetImpObj()); }
            set { MnpGruntBallastirovka.set_Kpon(GetImpObj(), value); }
        }

        //---------------
        public unsafe Double nGr
		{
            get { return MnpGruntBallastirovka.get_nGr(GetImpObj()); }
            set { MnpGruntBallastirovka.set_nGr(GetImpObj(), value); }
		}

        //---------------
        public unsafe Double GammaN
		{
            get { return MnpGruntBallastirovka.get_GammaN(GetImpObj()); }
            set { MnpGruntBallastirovka.set_GammaN(GetImpObj(), value); }
		}

        //---------------
        public unsafe Double GammaGr
		{
            get { return MnpGruntBallastirovka.get_GammaGr(GetImpObj()); }
            set { MnpGruntBallastirovka.set_GammaGr(GetImpObj(), value); }
		}

        //---------------
        public unsafe Double FiGr
		{
            get { return MnpGruntBallastirovka.get_FiGr(GetImpObj()); }
            // The setter fetches the pointer into a local before it makes the call. The effect is
            // the same as the inline form in the other setters.
            set { var BObj = GetImpObj();MnpGruntBallastirovka.set_FiGr(BObj, value); }
		}

        //---------------
        public unsafe Double CGr
		{
            get { return MnpGruntBallastirovka.get_CGr(GetImpObj()); }
            set { MnpGruntBallastirovka.set_CGr(GetImpObj(), value); }
		}

        //---------------
        public unsafe Double GammaS
		{
            get { return MnpGruntBallastirovka.get_GammaS(GetImpObj()); }
            set { MnpGruntBallastirovka.set_GammaS(GetImpObj(), value); }
		}

        //---------------
        public unsafe Double GammaV
		{
            get { return MnpGruntBallastirovka.get_GammaV(GetImpObj()); }
            set { MnpGruntBallastirovka.set_GammaV(GetImpObj(), value); }
		}

        //---------------
        public unsafe Double kNV
		{
            get { return MnpGruntBallastirovka.get_kNV(GetImpObj()); }
            set { MnpGruntBallastirovka.set_kNV(GetImpObj(), value); }
		}

        //---------------
        public unsafe Double eGr
        {
            get { return MnpGruntBallastirovka.get_eGr(GetImpObj()); }
            set { MnpGruntBallastirovka.set_eGr(GetImpObj(), value); }
        }

        //---------------
        public unsafe Double E0
        {
            get { return MnpGruntBallastirovka.get_E0(GetImpObj()); }
            set { MnpGruntBallastirovka.set_E0(GetImpObj(), value); }
        }

        //---------------
        public unsafe Double GammaSt
        {
            get { return MnpGruntBallastirovka.get_GammaSt(GetImpObj()); }
            set { MnpGruntBallastirovka.set_GammaSt(GetImpObj(), value); }
        }

        //---------------
        public unsafe Double nSig
        {
            get { return MnpGruntBallastirovka.get_nSig(GetImpObj()); }
            set { MnpGruntBallastirovka.set_nSig(GetImpObj(), value); }
        }

        //---------------
        public unsafe Double GammaSig
        {
            get { return MnpGruntBallastirovka.get_GammaSig(GetImpObj()); }
            set { MnpGruntBallastirovka.set_GammaSig(GetImpObj(), value); }
        }
        //---------------
        public unsafe Double Dn
        {
            // The values of Dn, WallThick and the other properties are passed through as they are.
            // Any relation between them is kept only by the native code, if it keeps one at all.
            get { return MnpGruntBallastirovka.get_Dn(GetImpObj()); }
            set { MnpGruntBallastirovka.set_Dn(GetImpObj(), value); }
        }
        //---------------
        public unsafe Double WallThick
		{
            // The C# property WallThick maps to the native get_wallThick and set_wallThick.
            get { return MnpGruntBallastirovka.get_wallThick(GetImpObj()); }
            set { MnpGruntBallastirovka.set_wallThick(GetImpObj(), value); }
		}

        //---------------
        public unsafe Double LGruz
		{
            get { return MnpGruntBallastirovka.get_lGruz(GetImpObj()); }
            set { MnpGruntBallastirovka.set_lGruz(GetImpObj(), value); }
		}

        //---------------
        public unsafe Double QNubo
		{
            get { return MnpGruntBallastirovka.get_qNubo(GetImpObj()); }
            set { MnpGruntBallastirovka.set_qNubo(GetImpObj(), value); }
		}

        //---------------
        public unsafe Double HTrGr
		{
            get { return MnpGruntBallastirovka.get_hTrGr(GetImpObj()); }
            set { MnpGruntBallastirovka.set_hTrGr(GetImpObj(), value); }
		}

        //---------------
        public unsafe Double LZah
		{
            get { return MnpGruntBallastirovka.get_lZah(GetImpObj()); }
            set { MnpGruntBallastirovka.set_lZah(GetImpObj(), value); }
		}

        //---------------
        public unsafe Double BPol
        {
            get { return MnpGruntBallastirovka.get_bPol(GetImpObj()); }
            set { MnpGruntBallastirovka.set_bPol(GetImpObj(), value); }
        }

        //---------------
        public unsafe Double NPolos
        {
            get { return MnpGruntBallastirovka.get_nPolos(GetImpObj()); }
            // NPolos is a double even though the native accessor is named nPolos. Whatever the
            // native setter does with a fractional value is decided there.
            set { MnpGruntBallastirovka.set_nPolos(GetImpObj(), value); }
        }

        //---------------
        public unsafe Double BTran
        {
            get { return MnpGruntBallastirovka.get_bTran(GetImpObj()); }
            set { MnpGruntBallastirovka.set_bTran(GetImpObj(), value); }
        }

        //---------------
        public unsafe Double ITran
        {
            get { return MnpGruntBallastirovka.get_iTran(GetImpObj()); }
            set { MnpGruntBallastirovka.set_iTran(GetImpObj(), value); }
        }
    }
}
