/*
 * Static helpers for planar geometry on PNT points, angle arithmetic, bend quantities, number and
 * string conversion, one-time message boxes and modal dialogs shown while the active document is
 * locked. Angles are radians, brought into [0, 2π) by eckAngStd. Line intersection moves points
 * into a local frame with eckLocSC, solves there and maps back with eckUnlocSC. Results are
 * reported with the ec status codes instead of exceptions. The three message methods share one
 * static flag, so only the first message in the process appears.
 */
using System;
using System.Windows.Forms;
using HostMgd.ApplicationServices;

namespace MnpNetDialogs
{
	public class Utils
	{
		public Utils()
		{
		}
		public const double PI = 3.141592653589793;
		/// <summary>
		/// Tolerance used for coordinate, length and angle comparisons throughout.
		/// </summary>
		public const double EPS = 1e-07;
		public const int ecNorm = 5100;
		public const int ecNone = 5000;
		public const int ecError = -5001;
		public const int ecCan = -5002;
		public const int ecKword = -5005;
		public const string mcAppName = "СПЛИТ";
		/// <summary>
		/// Set by whichever of ErrorMessage, WarningMessage or ErrMemMsg runs first; nothing in
		/// this class clears it.
		/// </summary>
		static bool ErrorMessageRepeat;
		public static void eckSwap(ref int a, ref int b)
		{
			int tmp = a;
			a = b;
			b = tmp;
		}
		public static void eckSwap(ref double a, ref double b)
		{
			double tmp = a;
			a = b;
			b = tmp;
		}
		public static void eckSwap(ref PNT a, ref PNT b)
		{
			PNT tmp = a;
			a = b;
			b = tmp;
		}
		/// <summary>
		/// Adds or subtracts only one full turn, so inputs in (-2π, 4π) end in [0, 2π); for example
		/// -7 becomes about -0.717 and stays negative.
		/// </summary>
		public static double eckAngStd(double ang)
		{
			double mPi = 2 * Utils.PI;
			if(ang < 0.0) ang += mPi;
			if(ang >= mPi) ang -= mPi;
			return ang;
		}
		/// <summary>
		/// When angn1 &gt;= angn2 the arc wraps past zero, so π is added to the plain average; for
		/// angn1 = 3π/2 and angn2 = π/2 that gives 2π, normalized to 0.
		/// </summary>
		public static double eckMidAng(double angn1, double angn2)
		{
			if(angn1 < angn2)
				return eckAngStd((angn1 + angn2) / 2.0);
			else
				return eckAngStd((angn1 + angn2) / 2.0 + PI);
		}
		/// <summary>
		/// Returns the smaller way round, in [0, π]; for 0.1 and 6.2 the raw difference 6.1 becomes
		/// about 0.183.
		/// </summary>
		public static double eckAbsDifAng(double ang2, double ang1)
		{
			double ret = Math.Abs(eckAngStd(ang2) - eckAngStd(ang1));
			if(ret > PI)
				ret = 2 * Utils.PI - ret;
			return ret;
		}
		/// <summary>
		/// Tests whether ang is on the counterclockwise arc from ang1 to ang2, ends included. When
		/// ang1 &gt;= ang2 the arc crosses zero, so ang is outside only if it lies strictly between
		/// ang2 and ang1; equal ends make every angle inside.
		/// </summary>
		public static bool eckTestArc(double ang1, double ang2, double ang)
		{
			if(ang1 < ang2)
			{
				if(ang <= ang2 && ang >= ang1)
					return true;
				else
					return false;
			}
			else
			{
				if(ang < ang1 && ang > ang2)
					return false;
				else
					return true;
			}
		}
		/// <summary>
		/// Direction from pt1 to pt2 in the xy plane, in [0, 2π); coincident points give 0 and a
		/// straight-down direction gives 3π/2.
		/// </summary>
		public static double eckAngle(PNT pt1, PNT pt2)
		{
			double dx = pt2.x - pt1.x;
			double dy = pt2.y - pt1.y;
    		
			if(Math.Abs(dx) < EPS)
			{    	
				if(Math.Abs(dy) < EPS)
					return 0.0;
				else
					if(dy > 0.0)
					return Utils.PI/2.0;
				else
					return-Utils.PI/2.0 + 2.0 * PI;
			}
			else if(Math.Abs(dy) < EPS)
			{
				if(Math.Abs(dx) < EPS)
					return 0.0;
				else if(dx > 0.0)
					return 0.0;
				else
					return Utils.PI;
			}
			else
			{
				// Atan alone covers only (-π/2, π/2), so each quadrant adds an offset; dx = -1, dy
				// = -1 gives π/4 + π = 5π/4.
				if(dx > 0.0 && dy > 0.0)
					return Math.Atan(dy / dx);
				else if(dx > 0.0 && dy < 0)
					return 2.0 * Utils.PI + Math.Atan(dy / dx);
				else if(dx < 0.0 && dy > 0)
					return Utils.PI + Math.Atan(dy / dx);
				else if(dx < 0.0 && dy < 0)
					return Utils.PI + Math.Atan(dy / dx);
	
				return 0.0;
			}
		}	
		/// <summary>
		/// Unlike eckAngle, this includes z.
		/// </summary>
		public static double eckDist(PNT pt1, PNT pt2)
		{
			double dx = pt2.x - pt1.x;
			double dy = pt2.y - pt1.y;
			double dz = pt2.z - pt1.z;
			return Math.Sqrt(dx * dx + dy * dy + dz * dz);
		}
		/// <summary>
		/// Shifts pt so basePt is the origin, then rotates by -ang, so points on the ray from
		/// basePt at angle ang land on the positive x axis; basePt (0,0), ang π/2, pt (0,2) becomes
		/// (2,0). z is left unchanged.
		/// </summary>
		public static void eckLocSC(PNT basePt, double ang, ref PNT pt)
		{
			double basePtX = pt.x - basePt.x;
			double basePtY = pt.y - basePt.y;
			
			pt.x = basePtX * Math.Cos(ang) + basePtY * Math.Sin(ang);
			pt.y = basePtY * Math.Cos(ang) - basePtX * Math.Sin(ang);
		}
		/// <summary>
		/// Inverse of eckLocSC: rotates by ang and adds basePt; z is taken from basePt.
		/// </summary>
		public static void eckUnlocSC(PNT basePt, double ang, ref PNT pt)
		{
			PNT tmpPt = basePt;
			tmpPt.x = tmpPt.x + pt.x * Math.Cos(ang) - pt.y * Math.Sin(ang);
			tmpPt.y = tmpPt.y + pt.y * Math.Cos(ang) + pt.x * Math.Sin(ang);
			pt = tmpPt;
		}
		/// <summary>
		/// Makes the line pt11–pt12 the local x axis and interpolates where the second line crosses
		/// y = 0. For pt11 (0,0), pt12 (1,0), pt21 (2,-1), pt22 (2,1): dy = -2 and x = 2, so the
		/// result is (2,0).
		/// </summary>
		public static int eckInters(PNT pt11, PNT pt12, PNT pt21, PNT pt22, ref PNT result)
		{
			if(eckDist(pt11, pt12) < Utils.EPS)
				return ecError;
			if(eckDist(pt21, pt22) < Utils.EPS)
				return ecError;

			PNT pt21t = pt21;
			PNT pt22t = pt22;
			Utils.eckLocSC(pt11, Utils.eckAngle(pt11, pt12), ref pt21t);
			Utils.eckLocSC(pt11, Utils.eckAngle(pt11, pt12), ref pt22t);

			double dy = pt21t.y - pt22t.y;

			// Equal local y means the lines are parallel, or the second line is too short to
			// cross.
			if(Math.Abs(dy) < EPS)
				return ecError;

			result.x = (pt22t.x - pt21t.x) / dy * pt21t.y + pt21t.x;
			result.y = 0.0;
			result.z = 0;
			Utils.eckUnlocSC(pt11, Utils.eckAngle(pt11, pt12), ref result);
			return Utils.ecNorm;
		}
		/// <summary>
		/// Builds a second point for each line with PNT.move and passes both pairs to eckInters, so
		/// the status codes are the same.
		/// </summary>
		public static int eckIntersAng(PNT pt1, double ang1, PNT pt2, double ang2, ref PNT result)
		{
			PNT pt12 = pt1.move(9.0, 0.0, ang1);
			PNT pt22 = pt2.move(9.0, 0.0, ang2);
			return eckInters(pt1, pt12, pt2, pt22, ref result);
		}
		public static int eckIntersAng(PNT pt1, PNT pt12, PNT pt2, double ang2, ref PNT result)
		{
			PNT pt22 = pt2.move(9.0, 0.0, ang2);
			return eckInters(pt1, pt12, pt2, pt22, ref result);
		}
		/// <summary>
		/// Gives the y where the line through pt1 and pt2 meets the vertical at x. Endpoints are
		/// matched first, so a vertical line returns its endpoint's y; otherwise a vertical line
		/// gives ecNone and leaves y unchanged. For (0,0), (4,2) and x = 1, y = 0.5.
		/// </summary>
		public static int mnpIntersVer(PNT pt1, PNT pt2, ref double y, double x)
		{
			double x1, x2, y1, y2, dx;
			x1 = pt1.x;
			x2 = pt2.x;
			y1 = pt1.y;
			y2 = pt2.y;
			dx = x2 - x1;

			if(Math.Abs(x - x1) < EPS)
			{
				y = y1;
				return ecNorm;
			}
			else if(Math.Abs(x - x2) < EPS)
			{
				y = y2;
				return ecNorm;
			}
			else if(Math.Abs(dx) < EPS)
				return ecNone;
			else
			{
				y = y1 + (x - x1) * (y2 - y1) / dx;
				return ecNorm;
			}
		}
		public static int mnpIntersVer(PNT pt1, double ang, ref double y, double x)
		{
			return mnpIntersVer(pt1, pt1.polar(ang, 10.0), ref y, x);
		}
		/// <summary>
		/// angPlane outside [0, π] is reported and yields 0; values near 0 or π use the planar
		/// shortcuts. For angPlane = π/2 and both angles π/2, quadHalf = 1, so the result is π -
		/// 2·π/2 = 0.
		/// </summary>
		public static double mnpAngle3d(double prevAng, double nextAng, double angPlane)
		{
			if(angPlane < 0.0 || angPlane > Utils.PI)
			{
				Utils.ErrorMessage("MNPANGLE3DMATH-0");
				return 0.0;
			}

			if(angPlane < EPS)
				return Utils.eckAbsDifAng(prevAng, nextAng);

			if(angPlane > Utils.PI-Utils.EPS)
				return Utils.PI - Utils.eckAbsDifAng(prevAng, -nextAng);

			double cosPa = Math.Cos(prevAng), cosNa = Math.Cos(nextAng);
			double sinPa = Math.Sin(prevAng), sinNa = Math.Sin(nextAng);;
			double cosEp = Math.Cos(Utils.PI - angPlane);
			double quadHalf = (1.0 - cosPa * cosNa * cosEp + sinPa * sinNa) / 2.0;

			if(quadHalf < 0.0)
			{
				Utils.ErrorMessage("MNPANGLE3DMATH-1");
				return 0.0;
			}
			quadHalf = Math.Sqrt(quadHalf);
			if(quadHalf < -1.0 || quadHalf > 1.0)
			{
				Utils.ErrorMessage("MNPANGLE3DMATH-2");
				return 0.0;
			}

			return Utils.PI - 2.0 * Math.Asin(quadHalf);
		}
		public static double mnpTheorArcLen(double angle, double rad) {
			return rad * Math.Abs(angle);
		}
		public static double mnpTheorTangent(double angle, double rad) {
			return rad * Math.Tan(Math.Abs(angle) / 2.0);
		}
		/// <summary>
		/// For angle π/2 and rad 1: 2·1 - 1.5708 ≈ 0.429.
		/// </summary>
		public static double mnpTheorDomer(double angle, double rad) {
			return rad * (2.0 * Math.Tan(Math.Abs(angle) / 2.0) - Math.Abs(angle));
		}
		public static double mnpTheorBisector(double angle, double rad) {
			double cosAng;
			cosAng = Math.Abs(Math.Cos(Math.Abs(angle) / 2.0));
			if(cosAng < EPS) return 0.0;/*недонапасовано. размер получается минимально возможным*/
			return rad * (1.0 / cosAng - 1.0);
		}
		/// <summary>
		/// Tries the text as given with the current culture, then with commas turned into dots,
		/// then with dots turned into commas, so both "1.5" and "1,5" parse. The style allows only
		/// a sign and a decimal point.
		/// </summary>
		public static double stringToDouble(String str)
		{/*приведениe строки к типу double*/
			double val = 0.0;
			System.Globalization.NumberStyles style = System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowDecimalPoint;
			if(Double.TryParse(str, style, null, out val))
				return val;
			str = str.Replace(",", ".");
			if(Double.TryParse(str, style, null, out val))
				return val;
			str = str.Replace(".", ",");
			if(Double.TryParse(str, style, null, out val))
				return val;
			MessageBox.Show("ERROR-STRINGTODOUBLE!");
			return -1;
		}
		/// <summary>
		/// Same order of attempts; on failure a holds 0 and ecError is returned.
		/// </summary>
		public static int stringToDouble(ref double a, String str)
		{/*приведениe строки к типу double*/
			a = 0.0;
			System.Globalization.NumberStyles style = System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowDecimalPoint;
			if(Double.TryParse(str, style, null, out a))
				return ecNorm;
			str = str.Replace(",", ".");
			if(Double.TryParse(str, style, null, out a))
				return ecNorm;
			str = str.Replace(".", ",");
			if(Double.TryParse(str, style, null, out a))
				return ecNorm;
			return ecError;
		}
		/// <summary>
		/// "F0" plus prec, e.g. "F03", is read as fixed-point with three decimals.
		/// </summary>
		public static String doubleToString(double val, int prec)
		{/*приведениe типа double к строке*/
			return val.ToString("F0" + prec.ToString());
		}
		/// <summary>
		/// Drops decimals one at a time while the shorter text still parses to the same value; 2.5
		/// with prec 3 goes "2.500", "2.50", "2.5" and stops at zero decimals.
		/// </summary>
		public static String doubleToStringNZ(double val, int prec)
		{
			String result = doubleToString(val, prec);
			if(prec == 0)
				return result;
			double resultVal = stringToDouble(result);
			for(int i = prec - 1; i >= 0; i--)
			{
				String str = doubleToString(val, i);
		    
				if(resultVal != stringToDouble(str))
					break;
				result = str;
			}
			return result;
		}
		/// <summary>
		/// Converts to whole degrees and rounded minutes and drops the sign; minutes that round to
		/// 60 carry into the degrees, so π/4 gives 45°00'.
		/// </summary>
		public static String angToString(double angle)
		{
			double ang = Math.Abs(angle * 180 / PI);
			int deg = (int)ang;
			double min = (ang - deg) * 60;
			string smin = min.ToString("F00");
			if(smin.Equals("60"))
			{
				smin = "00";
				deg++;
			}
			if(smin.Equals("0"))
				smin = "00";
			return (deg).ToString() + "°" + smin + "'";
		}
		public static void ErrorMessage(string message)
		{/*вывод сообщения об ошибке*/
			if (ErrorMessageRepeat == true)
				return;

			ErrorMessageRepeat = true;
			MessageBox.Show("Ошибка " + mcAppName + ": " + message + "!", mcAppName);
		}
		public static void WarningMessage(string message)
		{/*вывод предупреждения*/
			if (ErrorMessageRepeat == true)
				return;

			ErrorMessageRepeat = true;
			MessageBox.Show(message + "!", mcAppName);
		}
		public static void ErrMemMsg() 
		{/*вывод предупреждения об нехватке памяти*/
			if (ErrorMessageRepeat == true)
				return;

			ErrorMessageRepeat = true;
			MessageBox.Show("Недостаточно оперативной памяти!", mcAppName);
		}
		/// <summary>
		/// The active document stays locked while the form is open; OK maps to ecNorm, Cancel to
		/// ecCan, and any other result to ecKword.
		/// </summary>
		public static int ShowModalDialog(Form form) 
		{
			DocumentLock docLock = HostMgd.ApplicationServices.Application.DocumentManager.MdiActiveDocument.LockDocument();
			DialogResult dlgRes = HostMgd.ApplicationServices.Application.ShowModalDialog((IWin32Window)HostMgd.ApplicationServices.Application.MainWindow, form);
			docLock.Dispose();

			if(dlgRes == DialogResult.OK)
				return Utils.ecNorm;
			else if(dlgRes == DialogResult.Cancel)
				return Utils.ecCan;

			return Utils.ecKword;
		}
		public static void LoadIcon(Form form) {
			form.ShowIcon = false;
		}

	}
}
