/*
 * Tests whether a wrapped value parses as a number. NormDouble first turns every comma or point
 * into the current culture's decimal separator, so "1,5" and "1.5" both pass; null or empty values
 * fail.
 */
using System;
using System.Text.RegularExpressions;
using System.Globalization;

namespace Utils
{
    public class Controller
    {
        private object _data;

        public Controller(object data) { _data = data; }

        public static string NormDouble(string stringOfDouble)
        {
            string decimal_separator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            return Regex.Replace(stringOfDouble.Trim(), "[,.]", decimal_separator);
	}

        public bool	IsDouble
	{
	    get
	    {
		if (_data == null || _data.ToString() == string.Empty)
		    return false;
		double value = 0;
		return double.TryParse(NormDouble(_data.ToString()), NumberStyles.Any,
		    NumberFormatInfo.CurrentInfo, out value);
	    }
	}
    }
}
