/*
 * Takes the current row of the editing grid and inserts it as a new layer into the parent form's
 * grid. The step runs only when the current row is a non-empty data row and the grid passes
 * validation. It first rebuilds the local "Текущие_РГЭ" table from every grid row. It then fills
 * the inserted parent row from the current grid row and the parent's last non-empty row, and
 * refreshes the parent's name combo list. Finally it replaces the parent's table with the rebuilt
 * rows, saves the parent data set through GeoDataBase and closes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using C1.Win.C1FlexGrid;


namespace GridForms
{
	public partial class RGEworkSet : System.Windows.Forms.Form
	{
		private void insertRecord()
		{
			c1FlexGrid1.FinishEditing();

			// If an editor is still attached after FinishEditing and it causes validation, the
			// method stops and nothing is changed.
			if(c1FlexGrid1.Editor!=null)
				if(c1FlexGrid1.Editor.CausesValidation) 
					return;
			// Row 0 is the header, so the current row must be a data row (1..Count-1) and must not
			// be empty; otherwise nothing is inserted.
			if (c1FlexGrid1.Rows.Count>1 && c1FlexGrid1.Row>0 && c1FlexGrid1.Row<c1FlexGrid1.Rows.Count)
			{
				if(rowIsEmpty(c1FlexGrid1.Row)) 
				{
					return;
				}
			}
			else
			{
				return;
			}


			deleteEmptyRows();

			// Validation runs after empty rows are removed, so it checks only the rows that will
			// be written.
			if (invalidData()) 
			{
				return;
			}
			// The table is cleared and rebuilt, so it mirrors the grid's row order exactly. For a
			// grid with a header and two data rows, table rows 0 and 1 get ID 1 and ID 2.
			rgeDataSet.Tables["Текущие_РГЭ"].Rows.Clear();

			for(int i=1; i<c1FlexGrid1.Rows.Count; i++)
			{
				DataRow row = rgeDataSet.Tables["Текущие_РГЭ"].NewRow();
				rgeDataSet.Tables["Текущие_РГЭ"].Rows.Add(row);
				rgeDataSet.Tables["Текущие_РГЭ"].Rows[i-1]["ID"]=i;
				// Every rebuilt row gets construction group ID 0; only the group text from "SGG"
				// is carried over.
				rgeDataSet.Tables["Текущие_РГЭ"].Rows[i-1]["ID_строительной группы грунта"]=0;
				// Each text column follows the same rule: a null or empty cell is stored as a
				// single space " ", anything else as its string form.
				if(c1FlexGrid1.GetData(i, "Naimen")!=null)
				{
					if(Convert.ToString(c1FlexGrid1.GetData(i, "Naimen"))=="")
					{
						rgeDataSet.Tables["Текущие_РГЭ"].Rows[i-1]["Краткое наименование грунта"]=" ";
					}
					else
					{
						rgeDataSet.Tables["Текущие_РГЭ"].Rows[i-1]["Краткое наименование грунта"]=Convert.ToString(c1FlexGrid1.GetData(i, "Naimen"));
					}
				}
				else
				{
					rgeDataSet.Tables["Текущие_РГЭ"].Rows[i-1]["Краткое наименование грунта"]=" ";
				}
				if(c1FlexGrid1.GetData(i, "Number")!=null)
				{
					if(Convert.ToString(c1FlexGrid1.GetData(i, "Number"))=="")
					{
						rgeDataSet.Tables["Текущие_РГЭ"].Rows[i-1]["Номер РГЭ"]=" ";
					}
					else
					{
						rgeDataSet.Tables["Текущие_РГЭ"].Rows[i-1]["Номер РГЭ"]=Convert.ToString(c1FlexGrid1.GetData(i, "Number"));
					}
				}
				else
				{
					rgeDataSet.Tables["Текущие_РГЭ"].Rows[i-1]["Номер РГЭ"]=" ";
				}
				if(c1FlexGrid1.GetData(i, "GIndex")!=null)
				{
					if(Convert.ToString(c1FlexGrid1.GetData(i, "GIndex"))=="")
					{
						rgeDataSet.Tables["Текущие_РГЭ"].Rows[i-1]["Геологический индекс"]=" ";
					}
					else
					{
						rgeDataSet.Tables["Текущие_РГЭ"].Rows[i-1]["Геологический индекс"]=Convert.ToString(c1FlexGrid1.GetData(i, "GIndex"));
					}
				}
				else
				{
					rgeDataSet.Tables["Текущие_РГЭ"].Rows[i-1]["Геологический индекс"]=" ";
				}
				if(c1FlexGrid1.GetData(i, "Cons")!=null)
				{
					if(Convert.ToString(c1FlexGrid1.GetData(i, "Cons"))=="")
					{
						rgeDataSet.Tables["Текущие_РГЭ"].Rows[i-1]["Консистенция"]=" ";
					}
					else
					{
						rgeDataSet.Tables["Текущие_РГЭ"].Rows[i-1]["Консистенция"]=Convert.ToString(c1FlexGrid1.GetData(i, "Cons"));
					}
				}
				else
				{
					rgeDataSet.Tables["Текущие_РГЭ"].Rows[i-1]["Консистенция"]=" ";
				}
				if(c1FlexGrid1.GetData(i, "SGG")!=null)
				{
					if(Convert.ToString(c1FlexGrid1.GetData(i, "SGG"))=="")
					{
						rgeDataSet.Tables["Текущие_РГЭ"].Rows[i-1]["Строительная группа"]=" ";
					}
					else
					{
						rgeDataSet.Tables["Текущие_РГЭ"].Rows[i-1]["Строительная группа"]=Convert.ToString(c1FlexGrid1.GetData(i, "SGG"));
					}
				}
				else
				{
					rgeDataSet.Tables["Текущие_РГЭ"].Rows[i-1]["Строительная группа"]=" ";
				}
				if(c1FlexGrid1.GetData(i, "Designation")!=null)
				{
					if(Convert.ToString(c1FlexGrid1.GetData(i, "Designation"))=="")
					{
						rgeDataSet.Tables["Текущие_РГЭ"].Rows[i-1]["Полное описание  грунта"]=" ";
					}
					else
					{
						rgeDataSet.Tables["Текущие_РГЭ"].Rows[i-1]["Полное описание  грунта"]=Convert.ToString(c1FlexGrid1.GetData(i, "Designation"));
					}
				}
				else
				{
					rgeDataSet.Tables["Текущие_РГЭ"].Rows[i-1]["Полное описание  грунта"]=" ";
				}
				// The "Pods" flag is not blank-checked like the text columns; Convert.ToBoolean
				// turns a null cell into false.
				rgeDataSet.Tables["Текущие_РГЭ"].Rows[i-1]["Признак необходимости мягкой подсыпки"]=Convert.ToBoolean(c1FlexGrid1.GetData(i, "Pods"));
				if(c1FlexGrid1.GetData(i, "Prim")!=null)
				{
					if(Convert.ToString(c1FlexGrid1.GetData(i, "Prim"))=="")
					{
						rgeDataSet.Tables["Текущие_РГЭ"].Rows[i-1]["Примечание"]=" ";
					}
					else
					{
						rgeDataSet.Tables["Текущие_РГЭ"].Rows[i-1]["Примечание"]=Convert.ToString(c1FlexGrid1.GetData(i, "Prim"));
					}
				}
				else
				{
					rgeDataSet.Tables["Текущие_РГЭ"].Rows[i-1]["Примечание"]=" ";
				}
				
				if(c1FlexGrid1.GetData(i, "Hatch")!=null)
				{
					if(Convert.ToString(c1FlexGrid1.GetData(i, "Hatch"))=="")
					{
						rgeDataSet.Tables["Текущие_РГЭ"].Rows[i-1]["Условное обозначение штриховки"]=" ";
					}
					else
					{
						rgeDataSet.Tables["Текущие_РГЭ"].Rows[i-1]["Условное обозначение штриховки"]=Convert.ToString(c1FlexGrid1.GetData(i, "Hatch"));
					}
				}
				else
				{
					rgeDataSet.Tables["Текущие_РГЭ"].Rows[i-1]["Условное обозначение штриховки"]=" ";
				}

				if(c1FlexGrid1.GetData(i, "GIcomment")!=null)
				{
					if(Convert.ToString(c1FlexGrid1.GetData(i, "GIcomment"))=="")
					{
						rgeDataSet.Tables["Текущие_РГЭ"].Rows[i-1]["ГИописание"]=" ";
					}
					else
					{
						rgeDataSet.Tables["Текущие_РГЭ"].Rows[i-1]["ГИописание"]=Convert.ToString(c1FlexGrid1.GetData(i, "GIcomment"));
					}
				}
				else
				{
					rgeDataSet.Tables["Текущие_РГЭ"].Rows[i-1]["ГИописание"]=" ";
				}
			}

			// The parent is enabled and activated before its grid is changed.
			parent.Enabled=true;
			parent.Activate();

			double mergeRatio;
			double mergeRGE;
			mergeRatio=0.0;
			mergeRGE=0.0;
			// The new layer takes columns 6 and 8 of the parent's last non-empty row; with no such
			// row both stay 0.0.
			if(parent.c1FlexGrid2.Rows.Count>1)
			{
				int lastRow=parent.c1FlexGrid2.Rows.Count-1;
				while(lastRow>1 && parent.rowIsEmpty_1(lastRow))
					lastRow--;
				if(!parent.rowIsEmpty_1(lastRow))
				{
					mergeRatio=Convert.ToDouble(parent.c1FlexGrid2.GetData(lastRow, 6));
					mergeRGE=Convert.ToDouble(parent.c1FlexGrid2.GetData(lastRow, 8));
				}
			}

			int insertedRow;

			// Rows.Insert shifts the current row down, so insertedRow now addresses the inserted row and
			// the old row moves to insertedRow+1.
			insertedRow=parent.c1FlexGrid2.Row;
			parent.c1FlexGrid2.Rows.Insert(parent.c1FlexGrid2.Row);

			parent.c1FlexGrid2.Rows[insertedRow].Height=-1;
			// Column 0 gets a provisional value, Rows.Count-1 after the insert; renumberRows_1 is
			// called later.
			parent.c1FlexGrid2.SetData(insertedRow,0,parent.c1FlexGrid2.Rows.Count-1);			
			// All copied cells come from the editing grid's current row, not from the rebuilt
			// table.
			parent.c1FlexGrid2.SetData(insertedRow,2,c1FlexGrid1.GetData(c1FlexGrid1.Row, "Naimen"));
			parent.c1FlexGrid2.SetData(insertedRow,3,c1FlexGrid1.GetData(c1FlexGrid1.Row, "Number"));	
			parent.c1FlexGrid2.SetData(insertedRow,4,c1FlexGrid1.GetData(c1FlexGrid1.Row, "GIndex"));	
			// Columns 5 and 6 both start from the previous layer's column 6, and column 8 repeats
			// its column 8. Columns 7 and 15 start at 0.0, and column 13 starts empty.
			parent.c1FlexGrid2.SetData(insertedRow,5,mergeRatio);
			parent.c1FlexGrid2.SetData(insertedRow,6,mergeRatio);			
			parent.c1FlexGrid2.SetData(insertedRow,7,0.0);
			parent.c1FlexGrid2.SetData(insertedRow,8,mergeRGE);
			parent.c1FlexGrid2.SetData(insertedRow,9,c1FlexGrid1.GetData(c1FlexGrid1.Row, "Cons"));
			parent.c1FlexGrid2.SetData(insertedRow,10,c1FlexGrid1.GetData(c1FlexGrid1.Row, "SGG"));
			parent.c1FlexGrid2.SetData(insertedRow,11,c1FlexGrid1.GetData(c1FlexGrid1.Row, "Designation"));		
			parent.c1FlexGrid2.SetData(insertedRow,12,c1FlexGrid1.GetData(c1FlexGrid1.Row, "Pods"));		
			parent.c1FlexGrid2.SetData(insertedRow,13,"");	
			parent.c1FlexGrid2.SetData(insertedRow,14,c1FlexGrid1.GetData(c1FlexGrid1.Row, "Hatch"));	
			parent.c1FlexGrid2.SetData(insertedRow,15,0.0);	

			// The inserted row becomes the parent grid's current row.
			parent.c1FlexGrid2.Row=insertedRow;
			
			// The short names are joined with "|" in table order, so names "A" and "B" give "A|B".
			// A blank name, stored as " ", becomes a blank-looking entry.
			string strcombolist = "";
			for(int i=0; i<rgeDataSet.Tables["Текущие_РГЭ"].Rows.Count; i++) 
			{
				string tstr = Convert.ToString(rgeDataSet.Tables["Текущие_РГЭ"].Rows[i]["Краткое наименование грунта"]);
				if(i>0)
				{
					strcombolist += "|";
				}
				strcombolist += tstr;					
			} 
			parent.c1FlexGrid2.Cols[2].ComboList = strcombolist;

			// The parent's table is emptied and refilled with ImportRow, so it ends up holding the
			// same rows as the local table.
			parent.rgeDataSet.Tables["Текущие_РГЭ"].Rows.Clear();
			for(int i=0; i<rgeDataSet.Tables["Текущие_РГЭ"].Rows.Count; i++)
			{
				parent.rgeDataSet.Tables["Текущие_РГЭ"].ImportRow(rgeDataSet.Tables["Текущие_РГЭ"].Rows[i]);
			}
			
			// If the parent's last row holds data, a blank row with default height (-1) is
			// appended, so the grid always ends with an empty entry row.
			if(!parent.rowIsEmpty_1(parent.c1FlexGrid2.Rows.Count-1)) 
			{
				parent.c1FlexGrid2.Rows.Add();
				int addedRow;
				addedRow=parent.c1FlexGrid2.Rows.Count-1;
				parent.c1FlexGrid2.Rows[addedRow].Height=-1;
			}
 			parent.renumberRows_1();
			
			parent.c1FlexGrid2.Refresh();

			// The parent's data set is saved only after the grid and table updates, so the saved
			// copy includes the rebuilt layer list.
			GeoDataBase.IGroundInterface g = new GeoDataBase.GroundInterface(); 
			g.SaveDataSet(parent.rgeDataSet);
	
			Close();
		}
	}
}
