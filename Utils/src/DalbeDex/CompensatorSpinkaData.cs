/*
 * Holds the data of an element with two ends and a list of piers between them. Each end is
 * described by an offset (_delta or _delta2), a _tangens value and half of a shared _techLen.
 * Values move to and from a CompElementDataStruct through GetElementDataStruct and
 * SetElementDataStruct. GetTable shows them as label;value rows. ChangeZnachenie, ChangePierType,
 * RemovePier and InsertPierAfter edit them through row indices that leave out the header. In those
 * indices the four left-end rows take 0 to 3, pier i takes i+4 and the right end follows the
 * piers; RowsCount, IsPier and CanEditValue use the same layout.
 */
using System;
using System.Collections;

using Utils;

namespace DalbeDex
{
	public class CompensatorSpinkaData : CompensatorElementData
	{
		protected	double		_tangens2;      // тангенс на правом конце вылета
		protected	double		_delta2;		// отступ на правом конце вылета

		public CompensatorSpinkaData(string elementName):base(elementName)
		{}

		/// <summary>
		/// Otstup1 is the sum _delta + _tangens + _techLen/2. Setting it keeps _tangens and
		/// _techLen and solves for _delta, e.g. _tangens 1.5, _techLen 2 and a value of 5 give
		/// _delta = 5 - 2.5 = 2.5.
		/// </summary>
		public double Otstup1
		{
			get{return _delta + _tangens + _techLen/2;}
			set{_delta = value - (_tangens + _techLen/2);}
		}

		/// <summary>
		/// Same relation for the right end, using _delta2 and _tangens2 with the same shared half
		/// of _techLen.
		/// </summary>
		public double Otstup2
		{
			get{return _delta2 + _tangens2 + _techLen/2;}
			set{_delta2 = value - (_tangens2 + _techLen/2);}
		}

		public override CompElementDataStruct GetElementDataStruct()
		{
			// Each pier's type code and prolet are copied into the struct array, and both otvod
			// angles are written as 0 because this element keeps none. fullLength comes from
			// FullLength(), so in auto mode it is the stored value.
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
			data.delta2 = this._delta2;
			data.tangens2 = this._tangens2;
			data.fullLength = FullLength();
			data.techLen = _techLen;
			data.otvodOsnov = 0;
			data.otvodSpinka = 0;
			data.autoArange = this.Auto;
			data.elementShow = true;
			return data;
		}

		public override void SetElementDataStruct(CompElementDataStruct elemStruct)
		{
			int count = elemStruct.piersData.Length;
			// The pier list is replaced, not merged, so piers held before the call are dropped; an
			// empty piersData leaves no piers.
			_piers = new System.Collections.ArrayList();

			for(int i = 0; i < count; i++)
			{
				// The last pier always gets prolet 0 whatever the struct holds, e.g. stored
				// prolets 10, 12, 8 come back as 10, 12, 0.
				if(i == count - 1)//last pier
				{
					Pier p = new Pier(elemStruct.piersData[i].oporaType, 0);
					_piers.Add(p);
				}
				else
				{
					Pier p = new Pier(elemStruct.piersData[i].oporaType, elemStruct.piersData[i].prolet);
					_piers.Add(p);
				}
			}
			_delta = elemStruct.delta;
			_tangens = elemStruct.tangens;
			this._delta2 = elemStruct.delta2;
			this._tangens2 = elemStruct.tangens2;
			_techLen = elemStruct.techLen;
		
			_fullLength = elemStruct.fullLength;
		}

		/// <summary>
		/// One header row, four left-end rows, one row per pier and four right-end rows, e.g. three
		/// piers give 12 rows with the piers in rows 5 to 7.
		/// </summary>
		public override int RowsCount()
		{
			return this.Count + 1 + 4 + 4;
		}

		public override double FullLength()
		{
			// In auto mode the stored length is returned as is; otherwise the length is built from
			// the parts below.
			if(this._autoWork)
				return _fullLength;
			
			double len = 0.0d;

			// _tangens, _tangens2 and _techLen count only when positive, while _delta and _delta2
			// are added with their sign. _techLen is added once because each end's offset holds
			// half of it.
			if(_tangens > 0)
				len += _tangens;
			len += _delta;

			if(_tangens2 > 0)
				len += _tangens2;
			len += _delta2;

			if(_techLen > 0)
				len += _techLen;

			// The loop stops before the last pier, so its prolet never counts. E.g. _tangens 1,
			// _delta 2, _tangens2 1, _delta2 2, _techLen 2 and prolets 10, 12, 0 give
			// 1+2+1+2+2+10+12 = 30.
			for(int i = 0; i < _piers.Count - 1; i++)
			{
				Pier pier = (Pier)this[i];
				if(pier != null)
					len += pier.Prolet;	
			}
			return len;
		}

		public override string[] GetTable()
		{
			string[] str = new string[this.RowsCount()];
			string head = this.GetHeader();

			str[0] = head;

			str[1] = "От угла до оси опоры, м:;" + this.Otstup1.ToString("F2");				
			str[2] = "Тангенс, м:;" + _tangens.ToString("F2");				
			str[3] = "До тех. площадки опоры, м:;" + _delta.ToString("F2");				
			str[4] = "Тех. площадка/2, м:;" + (_techLen/2).ToString("F2");

			for(int i = 0;i < Count; i++)
			{
				// The placeholder keeps both columns of the row when the indexer yields no pier.
				string pier = " ; ";
				Pier p = (Pier)this[i];
				if(p != null)
					pier = p.ToString();
				str[i+5] = pier;
			}

			// The right-end rows are placed from the end of the array, so they stay last whatever
			// the pier count.
			str[RowsCount() - 4] = "От угла до оси опоры, м:;" + this.Otstup2.ToString("F2");				
			str[RowsCount() - 3] = "Тангенс, м:;" + _tangens2.ToString("F2");				
			str[RowsCount() - 2] = "До тех. площадки опоры, м:;" + _delta2.ToString("F2");
			str[RowsCount() - 1] = "Тех. площадка/2, м:;" + (_techLen/2).ToString("F2");

			return str;
		}

		public override void RemovePier(int index)
		{
			// Pier i sits at index i+4; indices outside the pier range return without a change or
			// a notification.
			int internal_index = index - 4;

			if(internal_index < 0 || internal_index >= Count)
				return;

			_piers.RemoveAt(internal_index);
			OnModyfy();
		}

		public override void InsertPierAfter(int index, double defProlet)
		{
			int internal_index = index - 4;

			Pier p = (Pier)this[internal_index];
			// When the indexer yields no pier, an empty list gets a new СПО pier with defProlet. A
			// negative index puts a copy of the first pier in front, and any other index appends a
			// copy of the last pier.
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
				// The new pier copies p's type code and prolet and goes right after it.
				_piers.Insert(internal_index+1, new Pier(p.TypeOfPier.Type, p.Prolet));
				OnModyfy();
			}
		}


		public override void	ChangeZnachenie(int index, double znachenie)
		{
			// Index -1 is the full length and only refreshes the header. Indices 0 and Count+4 are
			// the two Otstup rows; they are solved for _delta or _delta2 and also notify the
			// branch. The _tangens, _delta and half tech length rows at 1 to 3 and at Count+5 to
			// Count+7 are ignored.
			if(index == -1)
			{
				_fullLength = znachenie;
				OnModyfyHeader();
			}
			else if(index == 0)
			{
				this.Otstup1 = znachenie;
				
				OnModyfyHeader();
				OnModyfyBranch(this);
			}
			else if(index == 1)
			{
				
			}
			else if(index == 2)
			{
				
			}
			else if(index == 3)
			{
				
			}
			else if(index == Count + 3 + 1)
			{
				this.Otstup2 = znachenie;

				OnModyfyHeader();
				OnModyfyBranch(this);
			}
			else if(index == Count + 3 + 2)
			{
				
			}
			else if(index == Count + 3 + 3)
			{
				
			}
			else if(index == Count + 3 + 4)
			{
				
			}
			else
			{
				// Any other index is taken as a pier row i+4 and sets that pier's prolet, e.g.
				// with three piers index 6 changes pier 2.
				int internal_index = index - 4;
				if(internal_index < 0 || internal_index >= Count)
					return;
				this[internal_index].Prolet = znachenie;

				OnModyfyHeader();
			}
		}

		public override void	ChangePierType(int index, string pierType)
		{
			int internal_index = index - 4;
			if(internal_index < 0 || internal_index >= Count)
				return;
		
			// The type string is parsed into a new PierType; out-of-range indices were already
			// ignored above.
			this[internal_index].TypeOfPier = new PierType(pierType);
		}

		public override bool IsPier(int indexRow)
		{
			// indexRow counts the header, so subtracting one gives the indices ChangeZnachenie
			// uses; pier rows then span 4 to Count+3.
			int internal_index = indexRow - 1;	
			if(internal_index >= 4 && internal_index < Count + 4)
				return true;
			return false;
		}

		public override bool CanEditValue(int indexRow)
		{
			// Editable rows are the two Otstup rows, the pier rows and any index not listed,
			// including -1 for the full length, which matches what ChangeZnachenie acts on.
			int internal_index = indexRow - 1;	
	
			if(internal_index == 0)
				return true;
			else if(internal_index == 1)
				return false;
			else if(internal_index == 2)
				return false;
			else if(internal_index == 3)
				return false;
			else if(internal_index == Count + 3 + 1)
				return true;
			else if(internal_index == Count + 3 + 2)
				return false;
			else if(internal_index == Count + 3 + 3)
				return false;
			else if(internal_index == Count + 3 + 4)
				return false;
			
			return true;
			
		}
	}//end CompensatorSpinkaData
}
