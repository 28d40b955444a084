/*
 * Holds an element with _tangens and _delta at each end, two angles (_otvodOsnov, _otvodSpinka)
 * and an optional run of piers. _viletSide mirrors its table: -1 lists it from the _otvodOsnov
 * end, and 1 lists it from the _otvodSpinka end with the piers reversed. The length is always the
 * stored _fullLength, which the HVileta and TubeLength setters derive. GetTable and every index
 * method share one row layout that changes when piers exist, so RowsCount, IsPier, CanEditValue
 * and ChangeZnachenie have to stay in step. Edits of the full length, HVileta or TubeLength are
 * copied to LinkedElement when it is set, and both elements are notified.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Utils;

namespace DalbeDex
{
	public class CompensatorViletData : CompensatorElementData
	{

		protected double _tangens2;      // тангенс на правом конце вылета
		protected double _delta2;		// отступ на правом конце вылета

		/// <summary>
		/// _otvodSpinka is passed to Math.Cos in HVileta, so it is held in radians; both angles are
		/// shown through ConverterMod.AngleToString.
		/// </summary>
		protected double _otvodOsnov;    // отвод оснастки
		protected double _otvodSpinka;   // отвод спинки

		private int _viletSide = -1;	// -1 - левый вылет, 1 - правый вылет

		public CompensatorViletData(int wiletSide, string elementName):base(elementName)
		{
			// All lengths and angles start at zero, so HVileta cannot be set until _otvodSpinka
			// becomes positive.
			_delta =  0;
			_tangens = 0;	
			
			_delta2 =  0;
			_tangens2 = 0;
			
			_otvodOsnov = 0;
			_otvodSpinka = 0;
			
			_viletSide = wiletSide;
		}

		public double Otstup
		{
			// Same sum as in the other elements; the setter keeps _tangens and _techLen and solves
			// for _delta.
			get{return _delta + _tangens + _techLen/2;}
			set{_delta = value - (_tangens + _techLen/2);}
		}

		public double HVileta
		{
			// HVileta is FullLength times cos(_otvodSpinka). The setter works backwards only when
			// both the value and the angle are positive, e.g. an angle of π/3 (cos 0.5) and a
			// value of 4 give _fullLength 8. Otherwise it leaves the length unchanged.
			get{return (this.FullLength()*Math.Cos(_otvodSpinka));}
			set
			{
				if(value > 0 && _otvodSpinka > 0)
					_fullLength = value/Math.Cos(_otvodSpinka);
			}
		}

		public double TubeLength
		{
			// TubeLength is the full length without both _tangens values, and setting it adds them
			// back. E.g. _tangens 0.5 and _tangens2 0.5 with a value of 6 give _fullLength 7;
			// values of zero or less are ignored.
			get{return this.FullLength() - _tangens - _tangens2;}
			set
			{
				if(value > 0)
					_fullLength = value + _tangens + _tangens2;
			}
		}
		
		/// <summary>
		/// Method returns struct with all element data.
		/// </summary>
		/// <returns>struct with all element data</returns>
		public override CompElementDataStruct GetElementDataStruct()
		{
			// Unlike the other elements, this one also saves both angles; fullLength here is
			// always the stored value.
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
			data.autoArange = this.Auto;
			data.otvodOsnov = this._otvodOsnov;
			data.otvodSpinka = this._otvodSpinka;
			data.elementShow = true;
			return data;
		}

		/// <summary>
		/// Method restores element data from structure.
		/// </summary>
		/// <param name="elemStruct">struct with all element data</param>
		public override void SetElementDataStruct(CompElementDataStruct elemStruct)
		{
			int count = elemStruct.piersData.Length;
			// The pier list is replaced, not merged; as in the other elements, the last restored
			// pier always gets prolet 0.
			_piers = new System.Collections.ArrayList();

			for(int i = 0; i < count; i++)
			{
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
			this._delta2 = elemStruct.delta2;
			_tangens = elemStruct.tangens;
			this._tangens2 = elemStruct.tangens2;
			_techLen = elemStruct.techLen;
			this._otvodOsnov = elemStruct.otvodOsnov;
			this._otvodSpinka = elemStruct.otvodSpinka;
			
			_fullLength = elemStruct.fullLength;
		}

		/// <summary>
		/// Method returns rows count in element table.
		/// </summary>
		public override int RowsCount()
		{
			// With piers the layout is 1+1+2+2+Count+2+1 = Count+9 rows, e.g. two piers give 11
			// rows with the piers in rows 5 and 6; without piers it is 7 rows.
			int rows = 1;	// header
			rows = rows + 1;// pl. proezda
			rows = rows + 2;// otvod
			rows = rows + 2;// tangens
			//returns rows count
			if(Count > 0)
			{
				rows = rows + this.Count;// piers count
				rows = rows + 2;								// techpl polovina
				rows = rows + 1;								// highs
			}
			else
				rows = rows + 1;							//highs

			return rows;
		}

		public override void SetFullLength(System.Double val)
		{
			_fullLength = val;
		}

		public override double FullLength()
		{
			// Nothing is summed here. The length changes through SetFullLength,
			// SetElementDataStruct, ChangeZnachenie and the HVileta and TubeLength setters.
			return _fullLength;
		}

		public override string[] GetTable()
		{
			string[] str = new string[this.RowsCount()];
			string head = this.GetHeader();

			str[0] = head;

			// With piers each end shows its Otstup or _delta rows around the pier rows; without
			// piers each end shows only its angle and _tangens, plus one TubeLength row.
			bool haswings = false;
			if(this.Count > 0)
				haswings = true;

			if(haswings)
			{
				// Left side: rows run from the _otvodOsnov end to the HVileta row, with piers in
				// stored order.
				if(this._viletSide == -1)
				{
					str[1] = "Отвод:;" + ConverterMod.AngleToString(_otvodOsnov);
					str[2] = "От угла до оси опоры, м:;" + this.Otstup.ToString("F2");
					str[3] = "Тангенс, м:;" + _tangens.ToString("F2");
					str[4] = "До тех. площадки опоры, м:;" + _delta.ToString("F2");
					
					for(int i = 0;i < Count; i++)
					{
						string pier = " ; ";
						Pier p = (Pier)this[i];
						if(p != null)
							pier = p.ToString();
						str[i+5] = pier;
					}

					str[RowsCount() - 4] = "До тех. площадки опоры, м:;" + _delta2.ToString("F2");
					str[RowsCount() - 3] = "Тангенс, м:;" + _tangens2.ToString("F2");
					str[RowsCount() - 2] = "Отвод:;" + ConverterMod.AngleToString(_otvodSpinka);
					str[RowsCount() - 1] = "Высота вылета, м:;" + this.HVileta.ToString("F3");
				}
				else
				{
					// The right side mirrors the left one, so HVileta comes first and _otvodOsnov
					// is the last row.
					str[1] = "Высота вылета, м:;" + this.HVileta.ToString("F3");
					str[2] = "Отвод:;" + ConverterMod.AngleToString(_otvodSpinka);
					str[3] = "Тангенс, м:;" + _tangens2.ToString("F2");
					str[4] = "До тех. площадки опоры, м:;" + _delta2.ToString("F2");

					// Piers are written in reverse, so row 5 holds the last stored pier; the index
					// methods undo this with Count - 1 - i.
					for(int i = Count-1, j = 0 ;i >= 0; i--,j++)
					{
						string pier = " ; ";
						Pier p = (Pier)this[i];
						if(p != null)
							pier = p.ToString();
						str[j+5] = pier;
					}

					str[RowsCount() - 4] = "До тех. площадки опоры, м:;" + _delta.ToString("F2");
					str[RowsCount() - 3] = "Тангенс, м:;" + _tangens.ToString("F2");
					str[RowsCount() - 2] = "От угла до оси опоры, м:;" + this.Otstup.ToString("F2");
					str[RowsCount() - 1] = "Отвод:;" + ConverterMod.AngleToString(_otvodOsnov);
				}
			}
			else
			{
				if(this._viletSide == -1)
				{
					str[1] = "Отвод:;" + ConverterMod.AngleToString(_otvodOsnov);
					str[2] = "Тангенс, м:;" + _tangens.ToString("F2");
					str[3] = "Длина прямого участка, м:;" + this.TubeLength.ToString("F2");

					// Without piers only seven rows exist, so the rows from RowsCount()-3 follow
					// row 3 directly.
					str[RowsCount() - 3] = "Тангенс, м:;" + _tangens2.ToString("F2");
					str[RowsCount() - 2] = "Отвод:;" + ConverterMod.AngleToString(_otvodSpinka);
					str[RowsCount() - 1] = "Высота вылета, м:;" + this.HVileta.ToString("F3");
				}
				else
				{
					str[1] = "Высота вылета, м:;" + this.HVileta.ToString("F3");
					str[2] = "Отвод:;" + ConverterMod.AngleToString(_otvodSpinka);
					str[3] = "Тангенс, м:;" + _tangens2.ToString("F2");

					str[RowsCount() - 3] = "Длина прямого участка, м:;" + this.TubeLength.ToString("F2");
					str[RowsCount() - 2] = "Тангенс, м:;" + _tangens.ToString("F2");
					str[RowsCount() - 1] = "Отвод:;" + ConverterMod.AngleToString(_otvodOsnov);
				}
			}
			return str;
		}

		public override void RemovePier(int index)
		{
			// An empty list has nothing to remove, and a single pier is removed whatever the
			// index.
			if(this.Count < 1)
				return;

			if(Count == 1)
			{
				_piers.RemoveAt(0);
			}
			else
			{
				// The index is shifted by 5 and, on the right side, mirrored, e.g. three piers,
				// right side, index 5 gives 0 and then stored pier 2, the first one shown.
				int internal_index = index - 5;
				if(this._viletSide == 1)
					internal_index = this.Count - 1 - internal_index;
				if(internal_index < 0 || internal_index >= Count)
					return;
				_piers.RemoveAt(internal_index);
			}
			// base.RemovePier runs with the original index after a removal, but not when the index
			// was out of range.
			base.RemovePier(index);
		}

		public override void InsertPierAfter(int index, double defProlet)
		{
			// Same shift and mirror as RemovePier. The new pier copies p's type and prolet, so
			// placing it after p in stored order still puts an equal pier next to p in the
			// reversed table.
			int internal_index = index - 5;
			if(this._viletSide == 1)
				internal_index = this.Count - 1 - internal_index;
			
			Pier p = (Pier)this[internal_index];
			// When the indexer yields no pier, an empty list gets a new СПО pier, a negative index
			// copies the first pier to the front, and any other index appends a copy of the last
			// pier.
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

		public override void ChangePierType(int index, string pierType)
		{
			// Same shift and mirror as RemovePier; out-of-range positions are ignored.
			int internal_index = index - 5;
			if(this._viletSide == 1)
				internal_index = this.Count - 1 - internal_index;
			if(internal_index < 0 || internal_index >= Count)
				return;
		
			this[internal_index].TypeOfPier = new PierType(pierType);
		}

		public override void ChangeZnachenie(int index, double znachenie)
		{
			if(index == -1)
			{
				// Index -1 sets the full length and copies the same value to the linked element,
				// then notifies the linked element and this one.
				_fullLength = znachenie;

			CompensatorViletData cmpvilet = (CompensatorViletData)this.LinkedElement;
			if(cmpvilet != null)
			{
				cmpvilet.SetFullLength(znachenie);
				this.OnModyfyBranch(cmpvilet);
			}
			
			this.OnModyfyHeader();
			this.OnModyfyBranch(this);
				return;
			}

			// Without piers only the TubeLength and HVileta rows are acted on. On either side,
			// other indices change nothing but still raise the notifications.
			if(Count < 1)	//if vilet is simle
			{
			if(this._viletSide == -1)
				{
					if(index == 2)
					{
						// The linked element gets the same TubeLength through its own setter, so
						// its _fullLength is built from its own _tangens values and may differ
						// from this one's.
						TubeLength = znachenie;

			CompensatorViletData cmpvilet = (CompensatorViletData)this.LinkedElement;
			if(cmpvilet != null)
			{
				cmpvilet.TubeLength = znachenie;
				this.OnModyfyBranch(cmpvilet);
			}
					}
					else if(index == 5)
					{
						// HVileta is passed on the same way, so the linked element solves with its
						// own _otvodSpinka; with that angle at zero its setter does nothing.
						this.HVileta = znachenie;	

			CompensatorViletData cmpvilet = (CompensatorViletData)this.LinkedElement;
			if(cmpvilet != null)
			{
				cmpvilet.HVileta = znachenie;
				this.OnModyfyBranch(cmpvilet);
			}
					}
					this.OnModyfyHeader();
					this.OnModyfyBranch(this);
					return;
				}
				else if(_viletSide == 1)
				{
					// Right-side indices follow the mirrored table: 0 is HVileta and 3 is
					// TubeLength.
					if(index == 0)
					{
						HVileta = znachenie;	

			CompensatorViletData cmpvilet = (CompensatorViletData)this.LinkedElement;
			if(cmpvilet != null)
			{
				cmpvilet.HVileta = znachenie;
				this.OnModyfyBranch(cmpvilet);
			}
					}
					else if(index == 3)
					{
						TubeLength = znachenie;	

			CompensatorViletData cmpvilet = (CompensatorViletData)this.LinkedElement;
			if(cmpvilet != null)
			{
				cmpvilet.TubeLength = znachenie;
				this.OnModyfyBranch(cmpvilet);
			}
					}
					this.OnModyfyHeader();
					this.OnModyfyBranch(this);
					return;
				}
			}
			else	//if exists weall kronsht
			{
				// Left side with piers: 1 is Otstup (solved for _delta), 3 is _delta, Count+4 is
				// _delta2 and Count+7 is HVileta.
				if(_viletSide == -1)
				{
					if(index == 1)
						this.Otstup = znachenie;
					else if(index == 3)
						_delta = znachenie;
					else if(index == Count + 4)
						_delta2 = znachenie;
					else if(index == Count + 7)
					{
						this.HVileta = znachenie;

			CompensatorViletData cmpvilet = (CompensatorViletData)this.LinkedElement;
			if(cmpvilet != null)
			{
				cmpvilet.HVileta = znachenie;
				this.OnModyfyBranch(cmpvilet);
			}
					}
					else
					{
						// Any other index is taken as a pier row i+4, e.g. index 5 is pier 1. The
						// angle and _tangens rows map outside the pier range and return without a
						// change or a notification.
						int internal_index = index - 4;
						if(_viletSide == 1)
							internal_index = this.Count - 1 - internal_index;
						if(internal_index < 0 || internal_index >= Count)
							return;
						this[internal_index].Prolet = znachenie;
					}
					this.OnModyfyHeader();
					this.OnModyfyBranch(this);
					return;
				}
				else if(_viletSide == 1)
				{
					// Right side with piers: 0 is HVileta, 3 is _delta2, Count+4 is _delta and
					// Count+6 is Otstup, matching the mirrored table.
					if(index == 0)
					{
						HVileta = znachenie;

			CompensatorViletData cmpvilet = (CompensatorViletData)this.LinkedElement;
			if(cmpvilet != null)
			{
				cmpvilet.HVileta = znachenie;
				this.OnModyfyBranch(cmpvilet);
			}
					}
					else if(index == 3)
						_delta2 = znachenie;
					else if(index == Count + 4)
						_delta = znachenie;
					else if(index == Count + 6)
						Otstup = znachenie;
					else
					{
						// Pier rows are mirrored, e.g. with three piers index 4 is stored pier 2.
						// The angle and _tangens rows land outside the range and return.
						int internal_index = index - 4;
						if(_viletSide == 1)
							internal_index = this.Count - 1 - internal_index;
						MessageBox.Show("Индекс опоры: " + internal_index.ToString());
						if(internal_index < 0 || internal_index >= Count)
							return;
						this[internal_index].Prolet = znachenie;
					}
					this.OnModyfyHeader();
					this.OnModyfyBranch(this);
					return;
				}
			}
		}

		public override bool IsPier(int indexRow)
		{
			// Without piers no row is a pier row; otherwise indices 4 to Count+3 after the header
			// shift are.
			if(Count < 1)
				return false;
			int internal_index = indexRow - 1;	
			if(internal_index >= 4 && internal_index < Count + 4)
				return true;
			return false;
		}

		public override bool CanEditValue(int indexRow)
		{
			int internal_index = indexRow - 1;
			// With piers the angle row and _tangens row at each end are locked, e.g. the left side
			// with two piers locks indices 0, 2, 7 and 8. Everything else, including -1, is
			// editable.
			if(Count > 0)
			{
				if(this._viletSide == -1)
				{
					if(internal_index==0 || internal_index==2 || internal_index==Count+5 || 
						internal_index==Count+6)
						return false;
				}
				else
				{
					if(internal_index==1 || internal_index==2 || internal_index==Count+5 || 
						internal_index==Count+7)
						return false;
				}
			}	
			else 
			{
				// Without piers only the rows ChangeZnachenie acts on are editable; -1 and every
				// other index are locked.
				if(this._viletSide == -1)
				{
					if(internal_index == 2 || internal_index == 5)//дляина прямого участка, Высота вылета
						return true;
				}
				else
				{
					if(internal_index == 0 || internal_index == 3)//Высота вылета, Длина прямого участка
						return true;
				}
				return false;
			}
			return true;
		}
	}//end CompensatorViletData
}
