// Stand-in for the native half of the pipeline module (its C++ entity classes, not in the repo): the native objects
// that the managed wrappers of Peldevio read and write through pointers. Each is a plain block of fields in native memory
// (NrxGate.NativeHeap), so the values a dialog stores stay in the drawing's entity and are saved with the drawing.
using System;
using NrxGate;

/// <summary>
/// Opaque native entity base; a pointer to it is cast to the concrete class.
/// </summary>
public struct NcDbEntity
{
}

/// <summary>
/// Single casing (футляр) on a crossing: its pipe, insulation, spacers and station range.
/// </summary>
public unsafe struct MnpSingleCase
{
	double diam;
	double wallThick;
	double isolateWidth;
	double inwallStep;
	bool bySnip;
	double piketStart;
	double piketEnd;

	/// <summary>
	/// A new casing object with every field zero.
	/// </summary>
	public static IntPtr create() { return NativeHeap.Alloc(sizeof(MnpSingleCase)); }
	public static double getDiam(MnpSingleCase* p) { return p->diam; }
	public static void setDiam(MnpSingleCase* p, double value) { p->diam = value; }
	public static double getWallThick(MnpSingleCase* p) { return p->wallThick; }
	public static void setWallThick(MnpSingleCase* p, double value) { p->wallThick = value; }
	public static double getIsolateWidth(MnpSingleCase* p) { return p->isolateWidth; }
	public static void setIsolateWidth(MnpSingleCase* p, double value) { p->isolateWidth = value; }
	public static double getInwallStep(MnpSingleCase* p) { return p->inwallStep; }
	public static void setInwallStep(MnpSingleCase* p, double value) { p->inwallStep = value; }
	public static bool getBySnip(MnpSingleCase* p) { return p->bySnip; }
	public static void setBySnip(MnpSingleCase* p, bool value) { p->bySnip = value; }
	public static double getPiketStart(MnpSingleCase* p) { return p->piketStart; }
	public static void setPiketStart(MnpSingleCase* p, double value) { p->piketStart = value; }
	public static double getPiketEnd(MnpSingleCase* p) { return p->piketEnd; }
	public static void setPiketEnd(MnpSingleCase* p, double value) { p->piketEnd = value; }
}

/// <summary>
/// Soil ballasting (балластировка грунтом) of a pipeline section: the calculation coefficients and the
/// station range it covers.
/// </summary>
public unsafe struct MnpGruntBallastirovka
{
	double g;
	double HV;
	double H0;
	double Kpon;
	double nGr;
	double GammaN;
	double GammaGr;
	double FiGr;
	double CGr;
	double GammaS;
	double GammaV;
	double kNV;
	double eGr;
	double E0;
	double GammaSt;
	double nSig;
	double GammaSig;
	double Dn;
	double wallThick;
	double lGruz;
	double qNubo;
	double hTrGr;
	double lZah;
	double bPol;
	double nPolos;
	double bTran;
	double iTran;
	double piketStart;
	double piketEnd;

	/// <summary>
	/// A new ballasting object with every field zero.
	/// </summary>
	public static IntPtr create() { return NativeHeap.Alloc(sizeof(MnpGruntBallastirovka)); }

	public static double get_g(MnpGruntBallastirovka* p) { return p->g; }
	public static void set_g(MnpGruntBallastirovka* p, double value) { p->g = value; }
	public static double get_HV(MnpGruntBallastirovka* p) { return p->HV; }
	public static void set_HV(MnpGruntBallastirovka* p, double value) { p->HV = value; }
	public static double get_H0(MnpGruntBallastirovka* p) { return p->H0; }
	public static void set_H0(MnpGruntBallastirovka* p, double value) { p->H0 = value; }
	public static double get_Kpon(MnpGruntBallastirovka* p) { return p->Kpon; }
	public static void set_Kpon(MnpGruntBallastirovka* p, double value) { p->Kpon = value; }
	public static double get_nGr(MnpGruntBallastirovka* p) { return p->nGr; }
	public static void set_nGr(MnpGruntBallastirovka* p, double value) { p->nGr = value; }
	public static double get_GammaN(MnpGruntBallastirovka* p) { return p->GammaN; }
	public static void set_GammaN(MnpGruntBallastirovka* p, double value) { p->GammaN = value; }
	public static double get_GammaGr(MnpGruntBallastirovka* p) { return p->GammaGr; }
	public static void set_GammaGr(MnpGruntBallastirovka* p, double value) { p->GammaGr = value; }
	public static double get_FiGr(MnpGruntBallastirovka* p) { return p->FiGr; }
	public static void set_FiGr(MnpGruntBallastirovka* p, double value) { p->FiGr = value; }
	public static double get_CGr(MnpGruntBallastirovka* p) { return p->CGr; }
	public static void set_CGr(MnpGruntBallastirovka* p, double value) { p->CGr = value; }
	public static double get_GammaS(MnpGruntBallastirovka* p) { return p->GammaS; }
	public static void set_GammaS(MnpGruntBallastirovka* p, double value) { p->GammaS = value; }
	public static double get_GammaV(MnpGruntBallastirovka* p) { return p->GammaV; }
	public static void set_GammaV(MnpGruntBallastirovka* p, double value) { p->GammaV = value; }
	public static double get_kNV(MnpGruntBallastirovka* p) { return p->kNV; }
	public static void set_kNV(MnpGruntBallastirovka* p, double value) { p->kNV = value; }
	public static double get_eGr(MnpGruntBallastirovka* p) { return p->eGr; }
	public static void set_eGr(MnpGruntBallastirovka* p, double value) { p->eGr = value; }
	public static double get_E0(MnpGruntBallastirovka* p) { return p->E0; }
	public static void set_E0(MnpGruntBallastirovka* p, double value) { p->E0 = value; }
	public static double get_GammaSt(MnpGruntBallastirovka* p) { return p->GammaSt; }
	public static void set_GammaSt(MnpGruntBallastirovka* p, double value) { p->GammaSt = value; }
	public static double get_nSig(MnpGruntBallastirovka* p) { return p->nSig; }
	public static void set_nSig(MnpGruntBallastirovka* p, double value) { p->nSig = value; }
	public static double get_GammaSig(MnpGruntBallastirovka* p) { return p->GammaSig; }
	public static void set_GammaSig(MnpGruntBallastirovka* p, double value) { p->GammaSig = value; }
	public static double get_Dn(MnpGruntBallastirovka* p) { return p->Dn; }
	public static void set_Dn(MnpGruntBallastirovka* p, double value) { p->Dn = value; }
	public static double get_wallThick(MnpGruntBallastirovka* p) { return p->wallThick; }
	public static void set_wallThick(MnpGruntBallastirovka* p, double value) { p->wallThick = value; }
	public static double get_lGruz(MnpGruntBallastirovka* p) { return p->lGruz; }
	public static void set_lGruz(MnpGruntBallastirovka* p, double value) { p->lGruz = value; }
	public static double get_qNubo(MnpGruntBallastirovka* p) { return p->qNubo; }
	public static void set_qNubo(MnpGruntBallastirovka* p, double value) { p->qNubo = value; }
	public static double get_hTrGr(MnpGruntBallastirovka* p) { return p->hTrGr; }
	public static void set_hTrGr(MnpGruntBallastirovka* p, double value) { p->hTrGr = value; }
	public static double get_lZah(MnpGruntBallastirovka* p) { return p->lZah; }
	public static void set_lZah(MnpGruntBallastirovka* p, double value) { p->lZah = value; }
	public static double get_bPol(MnpGruntBallastirovka* p) { return p->bPol; }
	public static void set_bPol(MnpGruntBallastirovka* p, double value) { p->bPol = value; }
	public static double get_nPolos(MnpGruntBallastirovka* p) { return p->nPolos; }
	public static void set_nPolos(MnpGruntBallastirovka* p, double value) { p->nPolos = value; }
	public static double get_bTran(MnpGruntBallastirovka* p) { return p->bTran; }
	public static void set_bTran(MnpGruntBallastirovka* p, double value) { p->bTran = value; }
	public static double get_iTran(MnpGruntBallastirovka* p) { return p->iTran; }
	public static void set_iTran(MnpGruntBallastirovka* p, double value) { p->iTran = value; }
	public static void set_piketStart(MnpGruntBallastirovka* p, double value) { p->piketStart = value; }
	public static void set_piketEnd(MnpGruntBallastirovka* p, double value) { p->piketEnd = value; }
}
