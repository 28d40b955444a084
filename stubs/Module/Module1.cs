// Stand-in for the native half of the pipeline module: the native functions that the managed code of Peldevio.Utils calls
// through Module1 (the decompiler's name for the module's global functions), with managed bodies.
using System;
using System.Runtime.InteropServices;
using NrxGate;

internal partial class Module1
{
	/// <summary>
	/// The shelf settings variables gtvDShelfMinSredMax and gtvDShelfNaprav: one int each in native memory.
	/// </summary>
	internal static readonly unsafe int* __imp_gtvDShelfMinSredMax = (int*)NativeHeap.Alloc(sizeof(int));
	internal static readonly unsafe int* __imp_gtvDShelfNaprav = (int*)NativeHeap.Alloc(sizeof(int));

	/// <summary>
	/// Stores the settings variables; here they live only in the variables above, so there is nothing more to write.
	/// </summary>
	internal static void varstore(ulong flags)
	{
	}

	/// <summary>
	/// The chosen project's folder; null while no project is chosen (the project commands are native, not here).
	/// </summary>
	internal static unsafe char* drabevikGetProjectPath()
	{
		return null;
	}

	internal static unsafe void* @new(ulong size)
	{
		return NativeHeap.Alloc((int)size).ToPointer();
	}

	internal static unsafe void delete(void* block, ulong size)
	{
		NativeHeap.Free((IntPtr)block);
	}

	/// <summary>
	/// Constructors and destructors of the native helper objects; they hold no state of their own.
	/// </summary>
	internal static unsafe DrabevikGruntUtils* kr(DrabevikGruntUtils* obj, [MarshalAs(UnmanagedType.U1)] bool init)
	{
		return obj;
	}

	internal static unsafe void kq(DrabevikGruntUtils* obj)
	{
	}

	internal static unsafe DrabevikDigitalGruntModelShelf* lk(DrabevikDigitalGruntModelShelf* obj)
	{
		return obj;
	}

	internal static unsafe void lj(DrabevikDigitalGruntModelShelf* obj)
	{
	}

	/// <summary>
	/// Checks that the digital ground model is there: the drawing holds a route and at least two contour lines
	/// (see ShelfGround); answers ecNorm (5100), else the error code.
	/// </summary>
	internal static unsafe int li(DrabevikDigitalGruntModelShelf* obj)
	{
		return ShelfGround.Route() != null && ShelfGround.Contours().Count >= 2 ? ShelfMath.ecNorm : ShelfMath.ecError;
	}

	internal static unsafe DrabevikProfilUtils* lr(DrabevikProfilUtils* obj)
	{
		return obj;
	}

	internal static unsafe void lq(DrabevikProfilUtils* obj)
	{
	}

	/// <summary>
	/// A slope given as a tangent, as an angle in radians.
	/// </summary>
	internal static double le(double slope)
	{
		return Math.Atan(slope);
	}

	/// <summary>
	/// The ground model settings dialog belongs to the shelf work (its native dialog is not here): reports a cancel.
	/// </summary>
	internal static int gtpDGMSetDial()
	{
		return -5002;
	}
}
