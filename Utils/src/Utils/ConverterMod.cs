/*
 * Wraps the host's angle conversions, showing "°" in place of its "d" marker and reversing that on
 * input.
 */
using System;
using HostMgd.Runtime;

namespace Utils
{
    public class	ConverterMod
    {
        public static string AngleToString(double angle)
        {
	    return Converter.AngleToString(angle).Replace("d", "°");
        }

	public static double StringToAngle(string strAng)
	{
	    return Converter.StringToAngle(strAng.Replace("°", "d"));
        }
    }
}
