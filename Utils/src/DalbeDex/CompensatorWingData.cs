/*
 * Holds an element with a single end, described by _delta, _tangens and half of _techLen, and a
 * list of piers, mirrored by _wingSide. With 1, the three end rows come first and the piers follow
 * in stored order. With -1, the piers come first in reverse order and the end rows close the
 * table. Every index method turns a row index into a stored pier position by the same side rule,
 * so GetTable, ChangePierType, RemovePier, InsertPierAfter, ChangeZnachenie, IsPier and
 * CanEditValue have to keep one layout.
 */
using System;

namespace DalbeDex
{
	public class CompensatorWingData : CompensatorElementData
	{
		private int _wingSide = -1;	// -1 - левое крыло, 1 - правое крыло

		public CompensatorWingData(int wingSide, string elementName):base(elementName)
		{
			_wingSide = wingSide;
		}

		public double Otstup
		{
			// Same sum as in the other elements; the setter keeps _tangens and _techLen and solves
			// for _delta.
			get{return _delta + _tangens + _techLen/2;}
			set{_delta = value - (_tangens + _techLen/2);}
		}

		public override CompElementDataStruct GetElementDataStruct()
		{
			// Only one end is saved; delta2, tangens2 and both angles are written as 0.
			CompElementDataStruct data = new CompElementDataStruct();
			int count = _piers.Count;
			data.piersData = new PierWithProlet[count];
			for(int i = 0; i < count; i++)
			{
				data.piersData[i].oporaType = this[i].TypeOfPier.Type;
				data.piersData[i].prolet = this[i].Prolet;
			}
			data.delta = _delta;
			data.tangens = _tangens;
			data.delta2 = 0;
			data.tangens2 = 0;
			data.fullLength = FullLength();
			data.techLen = _techLen;
			data.autoArange = Auto;
			data.otvodOsnov = 0;
			data.otvodSpinka = 0;
			data.elementShow = true;
			return data;
		}

		public override string[] GetTable()
		{
			string[] str = new string[this.RowsCount()];
			string head = this.GetHeader();

			str[0] = head;

			if(_wingSide == -1)
			{
				// Left wing: piers from last to first fill rows 1 to Count, then _delta, _tangens
				// and Otstup fill the last three rows.
				for(int i = Count - 1, j = 1;i >=0; i--, j++)
				{
					string pier = " ; ";
					Pier p = (Pier)this[i];
					if(p != null)
						pier = p.ToString();
					str[j] = pier;
				}
			

				str[RowsCount() - 3] = "До тех. площадки опоры, м:;" + _delta.ToString("F2");
				str[RowsCount() - 2] = "Тангенс, м:;" + _tangens.ToString("F2");
				str[RowsCount() - 1] = "От угла до оси опоры, м:;" + this.Otstup.ToString("F2");

				return str;
			}
			else if(_wingSide == 1)
			{
				// Right wing: Otstup, _tangens and _delta fill rows 1 to 3, then the piers follow
				// from row 4 in stored order.
				str[1] = "От угла до оси опоры, м:;" + this.Otstup.ToString("F2");				
				str[2] = "Тангенс, м:;" + _tangens.ToString("F2");				
				str[3] = "До тех. площадки опоры, м:;" + _delta.ToString("F2");				

				for(int i = 0;i < Count; i++)
				{
					string pier = " ; ";
					Pier p = (Pier)this[i];
					if(p != null)
						pier = p.ToString();
					str[i+4] = pier;
				}

				return str;
			}

			// A side other than -1 or 1 gives no table.
			return null;
		}

		public override void ChangePierType(int index, string pierType)
		{
			// The right side skips the three end rows, and any other side reverses, e.g. with
			// three piers on the left index 0 is stored pier 2, the first one shown.
			int internal_index = index;
			if(this._wingSide == 1)
				internal_index = index - 3;
			else
				internal_index = this.Count - 1 - index;
			if(internal_index < 0 || internal_index >= Count)
				return;

			if(internal_index < 0 || internal_index >= Count)
				return;
		
			this[internal_index].TypeOfPier = new PierType(pierType);
		}

		public override void RemovePier(int index)
		{
			int internal_index = index;
			if(this._wingSide == 1)
				internal_index = index - 3;
			else
				internal_index = this.Count - 1 - index;
			if(internal_index < 0 || internal_index >= Count)
				return;
		
			// The pier at the mapped position is removed before the modify notification is raised.
			this._piers.RemoveAt(internal_index);
			OnModyfy();
		}

		public override void InsertPierAfter(int index, double defProlet)
		{
			int internal_index = index;
			if(this._wingSide == 1)
				internal_index = index - 3;
			else
				internal_index = this.Count - 1 - index;

			// Uses the same mapping. When the indexer yields no pier, an empty list gets a new СПО
			// pier, a negative position copies the first pier to the front and any other appends a
			// copy of the last pier. Otherwise a copy of p goes right after it.
			Pier p = (Pier)this[internal_index];
			if(p == null)
			{
				if(_piers.Count < 1)
				{
					_piers.Add(new Pier("СПО", defProlet));
					OnModyfy();
					return;
				}
				else
				{
					if(internal_index < 0)
					{
						
						Pier first_pier = (Pier)this[0];
						_piers.Insert(0, new Pier(first_pier.TypeOfPier.Type, first_pier.Prolet));
						OnModyfy();
						return;
					}
					else
					{
						Pier last_pier = (Pier)this[Count - 1];
						_piers.Add(new Pier(last_pier.TypeOfPier.Type, last_pier.Prolet));
						OnModyfy();
						return;
					}
				}
			}
			else 
			{
				_piers.Insert(internal_index+1, new Pier(p.TypeOfPier.Type, p.Prolet));
				OnModyfy();
			}
		}

		public override void ChangeZnachenie(int index, double znachenie)
		{
			if(_wingSide == -1)
			{
				// Left side: a negative index sets the full length, Count is _delta, Count+1
				// (_tangens) only refreshes the header, and Count+2 is Otstup, solved for _delta.
				if(index < 0)
				{
					_fullLength = znachenie;
					OnModyfyHeader();
					return;
				}
				else if(index >= Count)
				{
					if(index == Count)
					{
						_delta = znachenie;
					
						OnModyfyHeader();
						OnModyfyBranch(this);
						return;
					}
					else if(index == Count + 1)
					{
						OnModyfyHeader();
						return;
					}
					else if(index == Count + 2)
					{
						this.Otstup = znachenie;
						OnModyfyHeader();
						OnModyfyBranch(this);
						return;
					}
				}
				else
				{
					// Only indices 1 to Count-1 change a prolet, through the reversed position;
					// index 0, the row of the last stored pier, changes nothing.
					if(index > 0 && index < Count)
					{
						this[Count - 1 - index].Prolet = znachenie;
						OnModyfyHeader();
						return;
					}
				}
			}
			else if(this._wingSide == 1)
			{
				// Right side: 0 is Otstup, 1 (_tangens) only refreshes the header, 2 is _delta,
				// and index i+3 sets the prolet of pier i.
				if(index < 0)
				{
					_fullLength = znachenie;
					OnModyfyHeader();
					return;
				}
				else if(index == 0)
				{
					this.Otstup = znachenie;
					OnModyfyHeader();
					OnModyfyBranch(this);
					return;
				}
				else if(index == 1)
				{
					OnModyfyHeader();
					return;
				}
				else if(index == 2)
				{
					_delta = znachenie;
					OnModyfyHeader();
					OnModyfyBranch(this);
					return;
				}
				else
				{
					int internal_index = index - 3;
					if(internal_index >= 0 && internal_index < Count)
					{
						this[internal_index].Prolet = znachenie;
						OnModyfyHeader();
						return;
					}
				}
			}
		}

		public override bool IsPier(int indexRow)
		{
			int internal_index = indexRow - 1;	
			// Left pier rows are indices 0 to Count-1 after the header shift; right pier rows are
			// 3 to Count+2.
			if(_wingSide == -1)
			{
				if(internal_index >=0 && internal_index < Count)
					return true;
				return false;
			}
			else if(_wingSide == 1)
			{
				if(internal_index >= 3 && internal_index < Count + 3)
					return true;
				return false;
			}
			return true;
		}

		public override bool CanEditValue(int indexRow)
		{
			int internal_index = indexRow - 1;	
			// The left side locks only Count+1, its _tangens row, and the right side locks only
			// index 1. Every other index, including -1, is editable.
			if(this._wingSide == -1)
			{
				if(internal_index >= Count)
				{
					if(internal_index == Count)
						return true;
					else if(internal_index == Count + 1)
						return false;
					else if(internal_index == Count + 2)
						return true;
				}
				return true;
			}
			else if(this._wingSide == 1)
			{
				if(internal_index == 0)
					return true;
				if(internal_index == 1)
					return false;
				else if(internal_index == 2)
					return true;
			}
			return true;
		}
	}//end class compWing
}
