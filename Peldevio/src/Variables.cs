using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Teigha.DatabaseServices;
using Teigha.Geometry;

/// <summary>
/// Opaque native types: only the declared Size is relied on, and the single field does not describe
/// their contents. Each Size must equal the size of the native type it mirrors, because allocations
/// below use those byte counts.
/// </summary>
[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 31)]
internal struct NativeBlock31
{
	[MarshalAs(UnmanagedType.I8)]
	private long _value;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 33)]
internal struct NativeBlock33
{
	[MarshalAs(UnmanagedType.I8)]
	private long _value;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct NativeBlock36
{
	[MarshalAs(UnmanagedType.I8)]
	private long _value;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 44)]
internal struct NativeBlock44
{
	[MarshalAs(UnmanagedType.I8)]
	private long _value;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 47)]
internal struct NativeBlock47
{
	[MarshalAs(UnmanagedType.I8)]
	private long _value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct NativeRecord28A
{
	[MarshalAs(UnmanagedType.I4)]
	private int _value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct NativeRecord20
{
	[MarshalAs(UnmanagedType.I4)]
	private int _value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct NativeRecord28B
{
	[MarshalAs(UnmanagedType.I4)]
	private int _value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct NativeRecord12
{
	[MarshalAs(UnmanagedType.I4)]
	private int _value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct CDrabevikUtils2AssemblyApp
{
	[MarshalAs(UnmanagedType.I8)]
	private long _value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct HINSTANCE__
{
	[MarshalAs(UnmanagedType.I4)]
	private int _value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct HWND__
{
	[MarshalAs(UnmanagedType.I4)]
	private int _value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct DrabevikDigitalGruntModelShelf
{
	[MarshalAs(UnmanagedType.I8)]
	private long _value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct DrabevikGruntUtils
{
	[MarshalAs(UnmanagedType.I8)]
	private long _value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct DrabevikProfilUtils
{
	[MarshalAs(UnmanagedType.I8)]
	private long _value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeHandle8A
{
	[MarshalAs(UnmanagedType.I8)]
	private long _value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeHandle8B
{
	[MarshalAs(UnmanagedType.I8)]
	private long _value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeHandle8C
{
	[MarshalAs(UnmanagedType.I8)]
	private long _value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct NcDbDatabase
{
	[MarshalAs(UnmanagedType.I8)]
	private long _value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NcDbObjectId
{
	[MarshalAs(UnmanagedType.I8)]
	private long _value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct NcGePoint2d
{
	[MarshalAs(UnmanagedType.R8)]
	private double _value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct NcGePoint3d
{
	[MarshalAs(UnmanagedType.R8)]
	private double _value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct NcRxClass
{
	[MarshalAs(UnmanagedType.I8)]
	private long _value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct NrxDbApp
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct RegisterNrxObjEntry
	{
		[MarshalAs(UnmanagedType.I8)]
		private long _value;
	}

	[MarshalAs(UnmanagedType.I8)]
	private long _value;
}

/// <summary>
/// A point of the native geometry helpers: x, y, z.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
public struct PNT
{
	public double x;
	public double y;
	public double z;

	/// <summary>
	/// The point shifted by dx along the direction ang and by dy across it; z stays.
	/// </summary>
	public PNT move(double dx, double dy, double ang)
	{
		PNT pt = this;
		pt.x = x + dx * Math.Cos(ang) - dy * Math.Sin(ang);
		pt.y = y + dx * Math.Sin(ang) + dy * Math.Cos(ang);
		return pt;
	}

	/// <summary>
	/// The point at distance dist from this one in the direction ang.
	/// </summary>
	public PNT polar(double ang, double dist)
	{
		return move(dist, 0.0, ang);
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct StringToWchar
{
	[MarshalAs(UnmanagedType.I8)]
	private long _value;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct _IMAGE_DOS_HEADER
{
	[MarshalAs(UnmanagedType.I2)]
	private short _value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct _MEMORY_BASIC_INFORMATION
{
	[MarshalAs(UnmanagedType.I8)]
	private long _value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct _RTL_CRITICAL_SECTION
{
	[MarshalAs(UnmanagedType.I8)]
	private long _value;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct __s_GUID
{
	[MarshalAs(UnmanagedType.I4)]
	private int _value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct __std_exception_data
{
	[MarshalAs(UnmanagedType.I8)]
	private long _value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct _com_error
{
	[MarshalAs(UnmanagedType.I8)]
	private long _value;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct _s__RTTIBaseClassDescriptor
{
	[MarshalAs(UnmanagedType.I4)]
	private int _value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct _s__RTTICompleteObjectLocator2
{
	[MarshalAs(UnmanagedType.I4)]
	private int _value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeHandle8D
{
	[MarshalAs(UnmanagedType.I8)]
	private long _value;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct mcsWorkID
{
	[MarshalAs(UnmanagedType.I4)]
	private int _value;
}

namespace ATL
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 96)]
	internal struct CAtlBaseModule
	{
		[MarshalAs(UnmanagedType.I8)]
		private long _value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 72)]
	internal struct CAtlComModule
	{
		[MarshalAs(UnmanagedType.I8)]
		private long _value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 64)]
	internal struct _ATL_OBJMAP_ENTRY110
	{
		[MarshalAs(UnmanagedType.I8)]
		private long _value;
	}
}

namespace std
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	internal struct NativeBlock40
	{
		[MarshalAs(UnmanagedType.I8)]
		private long _value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct NativeBlock16
	{
		[MarshalAs(UnmanagedType.I8)]
		private long _value;
	}
}

namespace Peldevio.Vars
{
	using Teigha.DatabaseServices;

	public class Variables : IDisposable
	{

		public Variables()
		{
		}

		private void Cleanup()
		{
		}

		/// <summary>
		/// Always passes 0 to varstore.
		/// </summary>
		public static void Varstore() => Module1.varstore(0uL);

		public static unsafe int GtvDShelfMinSredMax
		{
			get
			{
				// Reads and writes go straight to the shared native variable, so a new value is
				// visible to native code at once. No range check is made here.
				return *Module1.__imp_gtvDShelfMinSredMax;
			}
			set
			{
				*Module1.__imp_gtvDShelfMinSredMax = value;
			}
		}

		public static unsafe int GtvDShelfNaprav
		{
			get
			{
				return *Module1.__imp_gtvDShelfNaprav;
			}
			set
			{
				*Module1.__imp_gtvDShelfNaprav = value;
			}
		}

		public static unsafe string GtvComProjectPath
		{
			get
			{
				// A null pointer and an empty string both yield string.Empty, so callers never
				// receive null. The native text is copied up to its first null character.
				char* pString = Module1.drabevikGetProjectPath();
				if (pString == null)
				{
					return string.Empty;
				}
				string text = new string(pString);
				if (string.IsNullOrEmpty(text))
				{
					return string.Empty;
				}
				return text;
			}
		}
		/// <summary>
		/// Full path of one of the module's data files, found by the host in the drawing's folder, the current
		/// folder or the plug-in folder; throws when it is in none of them.
		/// </summary>
		public static string FilePathByName(string fileName)
		{
			return HostApplicationServices.Current.FindFile(fileName, HostApplicationServices.WorkingDatabase, FindFileHint.Default);
		}

		/// <summary>
		/// Always returns opaque black: FromArgb(0, 0, 0) gives alpha 255 with red, green and blue
		/// all 0.
		/// </summary>
		public static System.Drawing.Color getAcadBackGroundColor()
		{
			return Color.FromArgb(0, 0, 0);
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
	}
}
namespace Peldevio.Utils
{
	public class GruntUtils : IDisposable
	{
		public enum WhatPoint
		{
			Top = 1,
			Red = -1,
			Normal = 0
		}

		private unsafe DrabevikGruntUtils* _pObj;

		public unsafe GruntUtils()
		{
			// Allocates 8 bytes, the declared Size of DrabevikGruntUtils. If kr throws, constructed stays
			// false and the finally block frees the raw block before the exception propagates. If
			// the allocation returns null, _pObj stays null.
			DrabevikGruntUtils* block = (DrabevikGruntUtils*)Module1.@new(8uL);
			bool constructed = false;
			DrabevikGruntUtils* created;
			try
			{
				if (block != null)
				{
					created = Module1.kr(block, true);
					constructed = true;
				}
				else
				{
					created = null;
					constructed = true;
				}
			}
			finally
			{
				// constructed is false only when the native constructor call threw.
				if (!constructed)
				{
					Module1.delete(block, 8uL);
				}
			}
			_pObj = created;
			// Keeps this instance reachable until the pointer has been stored.
			GC.KeepAlive(this);
		}

		private unsafe void ReleaseNative()
		{
			DrabevikGruntUtils* pObj = _pObj;
			if (pObj != null)
			{
				// kq runs before delete because delete frees the 8 bytes that kq works on.
				// Clearing _pObj afterwards makes a second Dispose a no-op.
				Module1.kq(pObj);
				Module1.delete(pObj, 8uL);
				_pObj = null;
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The ground vertex on the plan nearest to the point: where the route crosses a contour line.
		/// </summary>
		public unsafe Point3d GruntVertexOnPlan(Point3d point)
		{
			Point3d result = Module1.gruntVertexOnPlan(_pObj, point);
			GC.KeepAlive(this);
			return result;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Native memory is released only through Dispose(), so call it explicitly or use a
			// using block.
			if (disposing)
			{
				ReleaseNative();
			}
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
	}
}
namespace Peldevio.Utils
{
	public class DrabevikDigitalGruntModelShelfWrapper : IDisposable
	{
		private unsafe DrabevikDigitalGruntModelShelf* digitalModel;

		public unsafe DrabevikDigitalGruntModelShelfWrapper()
		{
			// Allocates 16 bytes, matching the declared Size of DrabevikDigitalGruntModelShelf. It
			// is freed in the finally block if lk throws.
			DrabevikDigitalGruntModelShelf* block = (DrabevikDigitalGruntModelShelf*)Module1.@new(16uL);
			bool constructed = false;
			DrabevikDigitalGruntModelShelf* created;
			try
			{
				if (block != null)
				{
					created = Module1.lk(block);
					constructed = true;
				}
				else
				{
					created = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete(block, 16uL);
				}
			}
			digitalModel = created;
			GC.KeepAlive(this);
		}

		private unsafe void ReleaseNative()
		{
			DrabevikDigitalGruntModelShelf* model = digitalModel;
			if (model != null)
			{
				// lj must run before delete, which frees the 16-byte block. Nulling digitalModel
				// afterwards lets later calls to check() see the released state.
				Module1.lj(model);
				Module1.delete(model, 16uL);
				digitalModel = null;
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Returns -5001 when there is no native object, either because the allocation returned
		/// null or because the wrapper was already disposed. Otherwise it returns li's result
		/// unchanged.
		/// </summary>
		public unsafe int check()
		{
			DrabevikDigitalGruntModelShelf* model = digitalModel;
			if (model == null)
			{
				return -5001;
			}
			int result = Module1.li(model);
			// Keeps this instance reachable until li has returned, so the pointer it uses stays
			// owned.
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// The ground line across the route at the point on the plan: x across the route, y the height above the
		/// ground at the route.
		/// </summary>
		public unsafe Point3dCollection calculateGruntLine(Point3d pointOnPlan)
		{
			Point3dCollection result = Module1.calculateGruntLine(digitalModel, pointOnPlan);
			GC.KeepAlive(this);
			return result;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseNative();
			}
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
	}
}
namespace Peldevio.Utils
{
	public class DrabevikKosogorUtilsWrapper
	{
		/// <summary>
		/// Numbering starts at 1, so TransSlopeMedial is 2 and TransSlopeMaximal is 3. Zero is not a named member.
		/// </summary>
		public enum CalcSlopeMode
		{
			TransSlopeMinimal = 1,
			TransSlopeMedial,
			TransSlopeMaximal
		}

		/// <summary>
		/// The slope is passed to the native routine unchecked, so any double, including NaN or
		/// infinity, reaches it.
		/// </summary>
		public double ConvertSlopeToRad(double slope)
		{
			double result = Module1.le(slope);
			GC.KeepAlive(this);
			return result;
		}

		public int DgmSetDialog()
		{
			// The native result is returned unchanged.
			int result = Module1.gtpDGMSetDial();
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// The longitudinal ground slope along the route at the point, as a tangent.
		/// </summary>
		public double CalcGruntLongitSlope(Point3d pointOnPlan)
		{
			double result = Module1.calcGruntLongitSlope(pointOnPlan);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// The part of the ground line around the axis within the two heights above and below the axis.
		/// </summary>
		public Point3dCollection NormalizeSlope(Point3dCollection points, double heightAbove, double heightBelow)
		{
			Point3dCollection result = Module1.normalizeSlope(points, heightAbove, heightBelow);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// The cross slope of the ground line, as a tangent, by the mode.
		/// </summary>
		public double CalcTransSlope(Point3dCollection points, CalcSlopeMode mode)
		{
			double result = Module1.calcTransSlope(points, (int)mode);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Shelf type and type variant from the longitudinal and cross slopes, in degrees.
		/// </summary>
		public void TypeShelf(ref int type, ref int variant, double longitSlopeDeg, double transSlopeDeg)
		{
			Module1.typeShelf(ref type, ref variant, longitSlopeDeg, transSlopeDeg);
			GC.KeepAlive(this);
		}
	}
}
namespace Peldevio.Utils
{
	/// <summary>
	/// Holds no native state, so Dispose has nothing to release.
	/// </summary>
	public class PlanUtils : IDisposable
	{
		public PlanUtils()
		{
		}

		/// <summary>
		/// The plan route of the working drawing; ObjectId.Null when there is none.
		/// </summary>
		public static ObjectId PlanId() => Module1.planId();

		/// <summary>
		/// Distance along the route to the point.
		/// </summary>
		public double DistFromPoint(Point3d point) => Module1.planDistFromPoint(point);

		/// <summary>
		/// The station of a distance along the route.
		/// </summary>
		public double PiketFromDist(double dist) => Module1.planPiketFromDist(dist);

		private void Cleanup()
		{
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
	}
}
namespace Peldevio.Utils
{
	public class ProfilUtils : IDisposable
	{
		private unsafe DrabevikProfilUtils* _pObj;

		public unsafe ProfilUtils()
		{
			// Allocates 8 bytes, matching the declared Size of DrabevikProfilUtils. It is freed in
			// the finally block if lr throws.
			DrabevikProfilUtils* block = (DrabevikProfilUtils*)Module1.@new(8uL);
			bool constructed = false;
			DrabevikProfilUtils* created;
			try
			{
				if (block != null)
				{
					created = Module1.lr(block);
					constructed = true;
				}
				else
				{
					created = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete(block, 8uL);
				}
			}
			_pObj = created;
			GC.KeepAlive(this);
		}

		private unsafe void ReleaseNative()
		{
			DrabevikProfilUtils* pObj = _pObj;
			if (pObj != null)
			{
				// lq runs before delete. Nulling _pObj makes repeated Dispose calls harmless.
				Module1.lq(pObj);
				Module1.delete(pObj, 8uL);
				_pObj = null;
			}
			GC.KeepAlive(this);
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseNative();
			}
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
	}
}
