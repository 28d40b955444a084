/*
 * Provides shared status codes, number parsing that accepts either comma or dot as the decimal
 * separator, rounding to text, and message boxes titled with mcAppName.
 */
using System;
using System.Windows;
using System.Globalization;

namespace WpfExt
{
    public class Utils
    {
        /// <summary>
        /// Return codes used across the binding classes; callers compare results with ecNorm for
        /// success.
        /// </summary>
        public const int ecNorm = 5100;
        public const int ecNone = 5000;
        public const int ecError = -5001;
        public const int ecCan = -5002;

        public const string mcAppName = "СПЛИТ";
        /// <summary>
        /// Set by the first ErrorMessage, WarningMessage or ErrMemMsg call and never cleared, so
        /// only the first of those boxes is ever shown; Alert ignores it.
        /// </summary>
        private static bool ErrorMessageRepeat = false;

        /// <summary>
        /// Parses with the current culture, then with all commas turned into dots, then with all
        /// separators turned into commas. Example: "1,5" fails first under a dot-decimal culture,
        /// since thousands separators are not allowed, and parses as 1.5 on the second try. On
        /// failure a is 0 and Utils.ecError is returned.
        /// </summary>
        public static int stringToDouble(ref double a, string str)
        {
            a = 0;
            NumberStyles style = NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent;
            bool ok = double.TryParse(str, style, null, out a);
            if (ok) return Utils.ecNorm;
            str = str.Replace(",", ".");
            ok = double.TryParse(str, style, null, out a);
            if (ok) return Utils.ecNorm;
            str = str.Replace(".", ",");
            ok = double.TryParse(str, style, null, out a);
            if (ok) return Utils.ecNorm;
            return Utils.ecError;
        }
        /// <summary>
        /// AllowDecimalPoint lets "5.0" parse as 5, while "5.5" fails because its fraction is not
        /// zero.
        /// </summary>
        public static int stringToInteger(ref int a, string str)
        {
            a = 0;
            NumberStyles style = NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint;
            bool ok = int.TryParse(str, style, null, out a);
            if (ok) return Utils.ecNorm;
            return Utils.ecError;
        }
        /// <summary>
        /// Example: 3.14159 with prec 2 rounds to 3.14, formatted in the current culture.
        /// </summary>
        public static string doubleToString(double val, int prec)
        {
            double dval = Math.Round(val, prec);
            string ret = dval.ToString();
            return ret;
        }

        public static void ErrorMessage(string message)
        {
            if (ErrorMessageRepeat) return;
            ErrorMessageRepeat = true;
            MessageBox.Show ("Ошибка СПЛИТ: " + message + "!", mcAppName);
        }
        public static void WarningMessage(string message)
        {
            if (ErrorMessageRepeat) return;
            ErrorMessageRepeat = true;
            MessageBox.Show (message + "!", mcAppName);
        }
        public static void ErrMemMsg()
        {
	        if (ErrorMessageRepeat) return;
	        ErrorMessageRepeat = true;
	        MessageBox.Show ("Недостаточно оперативной памяти!", mcAppName);
        }
        public static void Alert(string message)
        {
            MessageBox.Show(message, mcAppName);
        }
    }
}
