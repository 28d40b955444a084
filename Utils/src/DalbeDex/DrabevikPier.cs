/*
 * Defines a pier type code with its text form, and a pier holding that type, a prolet and an Obozn
 * string. Pier.ToString gives the type;prolet row the element tables use.
 */
using System;

namespace DalbeDex
{
	public class PierType
	{
		//0 - ППО 1 - СПО 2 - НО
		private int _type = -1;

		public PierType(int type){_type = type;}
		public PierType(string strType)
		{
			// An unknown string leaves the code at -1, which ToString shows as the fallback text.
			if(strType == "ППО")
				_type = 0;
			else if(strType == "СПО")
				_type = 1;
			else if(strType == "НО")
				_type = 2;
		}

		public int Type
		{
			get{return _type;}
			set{_type = value;}
		}

		public override string ToString()
		{
			if(_type == 0)
				return "ППО";
			else if(_type == 1)
				return "СПО";
			else if(_type == 2)
				return "НО";
			else
				return "Неопределенный тип";
		}
	}

	public class Pier
	{
		private PierType _type;
		private double _prolet;
		private string _obozn = "";

		public Pier(int type, double prolet)
		{
			_type = new PierType(type);
			_prolet = prolet;
		}

		public Pier(string type, double prolet)
		{
			_type = new PierType(type);
			_prolet = prolet;
		}

		public PierType TypeOfPier
		{
			get{return _type;}
			set{_type = value;}
		}

		public double Prolet
		{
			get{return _prolet;}
			set{_prolet = value;}
		}

		public string Obozn
		{
			get{return _obozn;}
			set{_obozn = value;}
		}

		public override string ToString()
		{
			// A prolet under 0.001 in size is left out, e.g. 0.0004 gives only the type and
			// separator, so a last pier restored with prolet 0 shows no value.
			if(Math.Abs(Prolet) < 0.001)
				return this.TypeOfPier.ToString() + ";";
			else
				return this.TypeOfPier.ToString() + ";" + this.Prolet.ToString("F2");
		}
	}
}
