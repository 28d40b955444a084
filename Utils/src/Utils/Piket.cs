/*
 * Stores a position as an integer part _pk and a remainder _plus scaled by 1000. It can be built
 * from a pk/plus pair, a double or a "ПК n+m" string, and is printed back in that string form.
 */
using System;

namespace Utils
{
public class Piket
    {
	private int _pk;
	private double _plus;
	private	int	_prec = 2;

	public	int Prec
	{
	    get { return _prec; }
	    set { _prec = value; }
	}
	
	public Piket(int pk, double plus)
        {
	    _pk = pk;
	    _plus = plus;
        }

	/// <summary>
	/// 12.3456 gives _pk 12 and _plus 345.6; the cast truncates toward zero, so -1.5 gives _pk -1
	/// and _plus -500.
	/// </summary>
	public	Piket(double piket)
	{
	    _pk = (int)piket;
	    _plus = (piket - (int)piket) * 1000;
	}

	public	Piket(string	piket_string)
	{
	    if (piket_string == null)
	    {
		_pk = 0;
		_plus = 0;
		return;
	    }
	    string ps = piket_string;
	    int iFound = ps.IndexOf("ПК");
	    if (iFound < 0)
	    {
                _pk = 0;
                _plus = 0;
	    }
	    // Upper-casing before the removal also accepts a lowercase prefix. "ПК 12+34.5" becomes
	    // "12+34.5" and splits at the first '+' into "12" and "34.5".
	    ps = ps.ToUpper();
	    ps = ps.Replace(" ", "");
	    ps = ps.Replace("ПК", "");
	    char[] splitters = { '+' };
	    string[] pks = ps.Split(splitters, 2);
	    if (pks.Length != 2)
	    {
		_pk = 0;
		_plus = 0;
		return;
	    }
	    // int.Parse throws on a non-numeric integer part, while an unparsable plus ends up as 0.
	    int temp_pk = int.Parse(pks[0]);
	    double temp_plus = 0;
	    if (!double.TryParse(pks[1], System.Globalization.NumberStyles.Any, null, out temp_plus))
	    {
		_pk = temp_pk;
		_plus = 0;
	    }
	    _pk = temp_pk;
	    _plus = temp_plus;
	}

	public override string ToString()
	{
	    int pk = _pk;
	    double plus = Math.Round(_plus, Prec);
	    return "ПК " + pk.ToString() + "+" + plus.ToString();
	}

	public	string[] ExpandPiketString(int plusPrec)
	{
	    return new string[] { _pk.ToString(), _plus.ToString("F" + plusPrec.ToString()) };
	}

	public double Value
	{
	    get { return _pk + _plus / 1000; }
	    set
	    {
		_pk = (int)value;
		_plus = (value - (int)value) * 1000;
	    }
	}
    }
}
