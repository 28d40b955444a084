/*
 * Lays out and fills a C1FlexGrid, table_ep, that shows profile records from dataList.
 * formTable_vertical builds a one-header-row grid: fixed column 0, then six field columns whose
 * widths come from settings and whose UserData holds field codes 1 to 6. fillTable picks a filler
 * from settings.tableHorizontal and settings.textHorizontal. The two horizontal fillers find each
 * field's row by the same UserData codes. They then append one grid column per record, filling in
 * its values and check state, alternating the header style per source file and marking values that
 * differ beyond a gap.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace ReadProfile {
	public partial class EditProfForm : Form {
		// Table related methods
		private void formTable_vertical() {
			// Only columns can be dragged or resized at grid level; the per-column and per-row
			// flags below narrow this further.
			table_ep.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.Columns;
			table_ep.AllowResizing = AllowResizingEnum.Columns;

			// 7 columns
			table_ep.Rows.Count = 1;
			// The grid starts with the header row alone; this method adds no data rows.
			table_ep.Rows.Fixed = 1;
			table_ep.Cols.Count = 7;
			// One fixed column on the left, which the icon column below takes with the Fixed
			// style.
			table_ep.Cols.Fixed = 1;

			// Icon column
			table_ep.Cols[0].AllowDragging = false;
			table_ep.Cols[0].AllowEditing = false;
			table_ep.Cols[0].AllowMerging = false;
			table_ep.Cols[0].AllowResizing = true;
			table_ep.Cols[0].AllowSorting = false;
			table_ep.Cols[0].Caption = "";
			// The icon column's width is not tied to any number precision.
			table_ep.Cols[0].Width = settings.rowWidth_num;
			table_ep.Cols[0].Style = table_ep.Styles.Fixed;

			// Otm prof column
			table_ep.Cols[1].AllowDragging = true;
			table_ep.Cols[1].AllowEditing = true;
			table_ep.Cols[1].AllowMerging = false;
			table_ep.Cols[1].AllowResizing = true;
			table_ep.Cols[1].AllowSorting = false;
			table_ep.Cols[1].Caption = "Отметки профиля";
			// Precisions 0 to 5 pick rowWidth_0 to rowWidth_5, and any other value, negative or
			// above 5, falls to rowWidth_6; e.g. otmProfPrec = 2 gives rowWidth_2. The distance
			// and basement columns below use the same ladder with their own precision setting.
			if(settings.otmProfPrec == 0) {
				table_ep.Cols[1].Width = settings.rowWidth_0;
			} else if (settings.otmProfPrec == 1) {
				table_ep.Cols[1].Width = settings.rowWidth_1;
			} else if (settings.otmProfPrec == 2) {
				table_ep.Cols[1].Width = settings.rowWidth_2;
			} else if (settings.otmProfPrec == 3) {
				table_ep.Cols[1].Width = settings.rowWidth_3;
			} else if (settings.otmProfPrec == 4) {
				table_ep.Cols[1].Width = settings.rowWidth_4;
			} else if (settings.otmProfPrec == 5) {
				table_ep.Cols[1].Width = settings.rowWidth_5;
			} else {
				table_ep.Cols[1].Width = settings.rowWidth_6;
			}
			table_ep.Cols[1].Style = table_ep.Styles.Normal;

			// Dist prof column
			table_ep.Cols[2].AllowDragging = true;
			table_ep.Cols[2].AllowEditing = true;
			table_ep.Cols[2].AllowMerging = false;
			table_ep.Cols[2].AllowResizing = true;
			table_ep.Cols[2].AllowSorting = false;
			table_ep.Cols[2].Caption = "Рст. профиля";
			if (settings.distProfPrec == 0) {
				table_ep.Cols[2].Width = settings.rowWidth_0;
			} else if (settings.distProfPrec == 1) {
				table_ep.Cols[2].Width = settings.rowWidth_1;
			} else if (settings.distProfPrec == 2) {
				table_ep.Cols[2].Width = settings.rowWidth_2;
			} else if (settings.distProfPrec == 3) {
				table_ep.Cols[2].Width = settings.rowWidth_3;
			} else if (settings.distProfPrec == 4) {
				table_ep.Cols[2].Width = settings.rowWidth_4;
			} else if (settings.distProfPrec == 5) {
				table_ep.Cols[2].Width = settings.rowWidth_5;
			} else {
				table_ep.Cols[2].Width = settings.rowWidth_6;
			}
			table_ep.Cols[2].Style = table_ep.Styles.Normal;

			// Picket column
			table_ep.Cols[3].AllowDragging = true;
			table_ep.Cols[3].AllowEditing = true;
			table_ep.Cols[3].AllowMerging = false;
			table_ep.Cols[3].AllowResizing = true;
			table_ep.Cols[3].AllowSorting = false;
			table_ep.Cols[3].Caption = "ПК";
			// Picket and check columns use fixed widths from settings, independent of precision.
			table_ep.Cols[3].Width = settings.rowWidth_pk;
			table_ep.Cols[3].Style = table_ep.Styles.Normal;

			// Otm podv column
			table_ep.Cols[4].AllowDragging = true;
			table_ep.Cols[4].AllowEditing = true;
			table_ep.Cols[4].AllowMerging = false;
			table_ep.Cols[4].AllowResizing = true;
			table_ep.Cols[4].AllowSorting = false;
			table_ep.Cols[4].Caption = "Отм. подвала";
			if (settings.otmPodvPrec == 0) {
				table_ep.Cols[4].Width = settings.rowWidth_0;
			} else if (settings.otmPodvPrec == 1) {
				table_ep.Cols[4].Width = settings.rowWidth_1;
			} else if (settings.otmPodvPrec == 2) {
				table_ep.Cols[4].Width = settings.rowWidth_2;
			} else if (settings.otmPodvPrec == 3) {
				table_ep.Cols[4].Width = settings.rowWidth_3;
			} else if (settings.otmPodvPrec == 4) {
				table_ep.Cols[4].Width = settings.rowWidth_4;
			} else if (settings.otmPodvPrec == 5) {
				table_ep.Cols[4].Width = settings.rowWidth_5;
			} else {
				table_ep.Cols[4].Width = settings.rowWidth_6;
			}
			table_ep.Cols[4].Style = table_ep.Styles.Normal;

			// Dist podv column
			table_ep.Cols[5].AllowDragging = true;
			table_ep.Cols[5].AllowEditing = true;
			table_ep.Cols[5].AllowMerging = false;
			table_ep.Cols[5].AllowResizing = true;
			table_ep.Cols[5].AllowSorting = false;
			table_ep.Cols[5].Caption = "Рст. подвала";
			if (settings.distPodvPrec == 0) {
				table_ep.Cols[5].Width = settings.rowWidth_0;
			} else if (settings.distPodvPrec == 1) {
				table_ep.Cols[5].Width = settings.rowWidth_1;
			} else if (settings.distPodvPrec == 2) {
				table_ep.Cols[5].Width = settings.rowWidth_2;
			} else if (settings.distPodvPrec == 3) {
				table_ep.Cols[5].Width = settings.rowWidth_3;
			} else if (settings.distPodvPrec == 4) {
				table_ep.Cols[5].Width = settings.rowWidth_4;
			} else if (settings.distPodvPrec == 5) {
				table_ep.Cols[5].Width = settings.rowWidth_5;
			} else {
				table_ep.Cols[5].Width = settings.rowWidth_6;
			}
			table_ep.Cols[5].Style = table_ep.Styles.Normal;

			// Check column
			table_ep.Cols[6].AllowDragging = true;
			table_ep.Cols[6].AllowEditing = true;
			table_ep.Cols[6].AllowMerging = false;
			table_ep.Cols[6].AllowResizing = true;
			table_ep.Cols[6].AllowSorting = false;
			table_ep.Cols[6].Caption = "";
			table_ep.Cols[6].Width = settings.rowWidth_ch;
			table_ep.Cols[6].Style = table_ep.Styles.Normal;

			// Top row
			table_ep.Rows[0].AllowDragging = false;
			table_ep.Rows[0].AllowEditing = false;
			table_ep.Rows[0].AllowMerging = false;
			table_ep.Rows[0].AllowResizing = false;
			// The header row cannot be edited, dragged or resized, so its captions stay put.
			table_ep.Rows[0].Height = settings.rowHeight_hdr;
			table_ep.Rows[0].DataType = Type.GetType("String");
			table_ep.Rows[0].Style = table_ep.Styles.Fixed;

			// Cols 0
			table_ep.Cols[0].UserData = 0;
			// Cols 1
			table_ep.Cols[1].UserData = 1;
			// Cols 2
			table_ep.Cols[2].UserData = 2;
			// Cols 3
			table_ep.Cols[3].UserData = 3;
			// Cols 4
			table_ep.Cols[4].UserData = 4;
			// Cols 5
			table_ep.Cols[5].UserData = 5;
			// Cols 6
			table_ep.Cols[6].UserData = 6;
		}
		// Table related methods
		private void fillTable() {
			// The text orientation setting only matters for a horizontal table; the vertical
			// layout has a single filler.
			if (settings.tableHorizontal) {
				if (settings.textHorizontal) {
					fillTable_horizontal_textHor();
				} else {
					fillTable_horizontal_textVer();
				}
			} else {
				fillTable_vertical();
			}
		}
		/// <summary>
		/// Fills a horizontal table with one column per record, sized for the widest precision
		/// because each column holds every field. Row positions are found by UserData codes, so
		/// rows must carry codes 1 to 6 before this runs.
		/// </summary>
		private void fillTable_horizontal_textHor() {

			//Определение наибольшей точности вывода чисел
			int maxOtmPrec = Math.Max(settings.otmProfPrec, settings.otmPodvPrec);
			// The largest of the four precisions sets a shared width; e.g. otm 2 and 3, dist 1 and
			// 0 give maxOtmPrec 3, maxDistPrec 1, maxPrec 3, so rowWidth_3.
			int maxDistPrec = Math.Max(settings.distProfPrec, settings.distPodvPrec);
			int maxPrec = Math.Max(maxOtmPrec, maxDistPrec);
			int maxWidth = 0;
			if (maxPrec == 0) {
				maxWidth = settings.rowWidth_0;
			} else if (maxPrec == 1) {
				maxWidth = settings.rowWidth_1;
			} else if (maxPrec == 2) {
				maxWidth = settings.rowWidth_2;
			} else if (maxPrec == 3) {
				maxWidth = settings.rowWidth_3;
			} else if (maxPrec == 4) {
				maxWidth = settings.rowWidth_4;
			} else if (maxPrec == 5) {
				maxWidth = settings.rowWidth_5;
			} else {
				maxWidth = settings.rowWidth_6;
			}

			// Each index stays 0, the header row, if no row carries that field's code.
			int otmProfRowNum = 0;
			int distProfRowNum = 0;
			int otmPodvRowNum = 0;
			int distPodvRowNum = 0;
			int pkRowNum = 0;
			int checkRowNum = 0;

			// Convert.ToInt32 turns a null UserData into 0, which matches no field code, so
			// untagged rows are passed over; if two rows share a code, the last one wins.
			for (int i = 0; i < table_ep.Rows.Count; i++) {
				if (Convert.ToInt32(table_ep.Rows[i].UserData) == 1) {
					otmProfRowNum = i;
				}
				if (Convert.ToInt32(table_ep.Rows[i].UserData) == 2) {
					distProfRowNum = i;
				}
				if (Convert.ToInt32(table_ep.Rows[i].UserData) == 3) {
					pkRowNum = i;
				}
				if (Convert.ToInt32(table_ep.Rows[i].UserData) == 4) {
					otmPodvRowNum = i;
				}
				if (Convert.ToInt32(table_ep.Rows[i].UserData) == 5) {
					distPodvRowNum = i;
				}
				if (Convert.ToInt32(table_ep.Rows[i].UserData) == 6) {
					checkRowNum = i;
				}
			}

			//Строка fixed
			string previousFileName = "";
			// Starts at 1 so the first file change flips it to 0 and the first file's header cells
			// get the plain Fixed style.
			int fixedStyleNumareted = 1;
			CellStyle fixedStyle = table_ep.Styles["Fixed"];
			// Loop index i is the grid column and also the 1-based record number written into
			// header row 0; the record itself is read at i - 1.
			for (int i = 1; i <= dataList.Count; i++) {
				// Получение точки профиля
				DataRecord record = dataList.getRecord(i - 1);

				//Добавление столбца таблицы
				table_ep.Cols.Add();
				// Cols[i] names the column just added only if the grid holds exactly column 0 when
				// the loop begins; record i - 1 then lands in column i. Row 0 also receives i as
				// the visible record number.
				table_ep.Cols[i].Width = maxWidth;
				// Every check cell gets an unchecked box first, so records with Checked false
				// still show a box; checked records are switched below.
				table_ep.SetCellCheck(checkRowNum, i, CheckEnum.Unchecked);
				// Свойства колонок шаблонных
				table_ep.Cols[i].AllowDragging = false;
				table_ep.Cols[i].AllowMerging = false;
				table_ep.Cols[i].AllowResizing = true;
				table_ep.Cols[i].AllowSorting = false;

				// Строка с номерами итемов
				table_ep.Rows[0][i] = i;

				// Отметка профиля
				table_ep.Rows[otmProfRowNum][i] = record.get_Otm_prof_str(settings.otmProfPrec);

				// Дистанция профиля
				table_ep.Rows[distProfRowNum][i] = record.get_Dist_prof_str(settings.distProfPrec);

				// Пикет
				table_ep.Rows[pkRowNum][i] = record.Picket;

				// Отметка подвала
				table_ep.Rows[otmPodvRowNum][i] = record.get_Otm_podv_str(settings.otmPodvPrec);

				// Дистанция подвала
				table_ep.Rows[distPodvRowNum][i] = record.get_Dist_podv_str(settings.distPodvPrec);

				// Колонка "Отобрано"
				if (record.Checked) {
					table_ep.SetCellCheck(checkRowNum, i, CheckEnum.Checked);
				}

				// Выбор стиля файла
				if (!previousFileName.Equals(record.FileName)) {
					// The style toggles on each change of file name, so files A, A, B, C give
					// header styles Fixed, Fixed, Fixed2, Fixed, making file boundaries visible.
					if (fixedStyleNumareted == 0) fixedStyleNumareted = 1;
					else fixedStyleNumareted = 0;

					if (fixedStyleNumareted == 0) {
						fixedStyle = table_ep.Styles["Fixed"];
					} else {
						fixedStyle = table_ep.Styles["Fixed2"];
					}

					previousFileName = record.FileName;
				}
				// Applied to every record, not only on a change, so all columns of one file share
				// a header style.
				CellRange imageRange = table_ep.GetCellRange(0, i, 0, i);
				imageRange.Style = fixedStyle;

				// Выбор стиля отметки смены
				try {
					// Both the profile and basement cells of a field get the gap style when the
					// record reports a difference beyond the gap setting. Any exception here is
					// swallowed, which skips the rest of this record's styling and moves on to the
					// next record.
					if (!record.isEqual_Otm(settings.otmGap)) {
						CellRange otmProfCellRange = table_ep.GetCellRange(otmProfRowNum, i, otmProfRowNum, i);
						otmProfCellRange.Style = table_ep.Styles["otmGapNorm"];

						CellRange otmPodvCellRange = table_ep.GetCellRange(otmPodvRowNum, i, otmPodvRowNum, i);
						otmPodvCellRange.Style = table_ep.Styles["otmGapNorm"];
					}

					if (!record.isEqual_Dist(settings.distGap)) {
						CellRange distProfCellRange = table_ep.GetCellRange(distProfRowNum, i, distProfRowNum, i);
						distProfCellRange.Style = table_ep.Styles["distGapNorm"];

						CellRange distPodvCellRange = table_ep.GetCellRange(distPodvRowNum, i, distPodvRowNum, i);
						distPodvCellRange.Style = table_ep.Styles["distGapNorm"];
					}
				} catch { }

			}
		}
		/// <summary>
		/// Same row lookup, file styling and check handling as the horizontal-text filler, but for
		/// vertical text. Columns use the narrow rowWidth_num width whatever the precision and
		/// cannot be resized.
		/// </summary>
		private void fillTable_horizontal_textVer() {
			int otmProfRowNum = 0;
			int distProfRowNum = 0;
			int otmPodvRowNum = 0;
			int distPodvRowNum = 0;
			int pkRowNum = 0;
			int checkRowNum = 0;

			for (int i = 0; i < table_ep.Rows.Count; i++) {
				if (Convert.ToInt32(table_ep.Rows[i].UserData) == 1) {
					otmProfRowNum = i;
				}
				if (Convert.ToInt32(table_ep.Rows[i].UserData) == 2) {
					distProfRowNum = i;
				}
				if (Convert.ToInt32(table_ep.Rows[i].UserData) == 3) {
					pkRowNum = i;
				}
				if (Convert.ToInt32(table_ep.Rows[i].UserData) == 4) {
					otmPodvRowNum = i;
				}
				if (Convert.ToInt32(table_ep.Rows[i].UserData) == 5) {
					distPodvRowNum = i;
				}
				if (Convert.ToInt32(table_ep.Rows[i].UserData) == 6) {
					checkRowNum = i;
				}
			}

			//Строка fixed
			string previousFileName = "";
			int fixedStyleNumareted = 1;
			CellStyle fixedStyle = table_ep.Styles["Fixed"];
			for (int i = 1; i <= dataList.Count; i++) {
				// Получение точки профиля
				DataRecord record = dataList.getRecord(i - 1);

				//Добавление столбца таблицы
				table_ep.Cols.Add();
				// Width does not depend on number precision here, unlike the horizontal-text
				// filler.
				table_ep.Cols[i].Width = settings.rowWidth_num;
				table_ep.SetCellCheck(checkRowNum, i, CheckEnum.Unchecked);
				// Свойства колонок шаблонных
				table_ep.Cols[i].AllowDragging = false;
				table_ep.Cols[i].AllowMerging = false;
				table_ep.Cols[i].AllowResizing = false;
				table_ep.Cols[i].AllowSorting = false;

				// Строка с номерами итемов
				table_ep.Rows[0][i] = i;

				// Отметка профиля
				table_ep.Rows[otmProfRowNum][i] = record.get_Otm_prof_str(settings.otmProfPrec);

				// Дистанция профиля
				table_ep.Rows[distProfRowNum][i] = record.get_Dist_prof_str(settings.distProfPrec);

				// Пикет
				table_ep.Rows[pkRowNum][i] = record.Picket;

				// Отметка подвала
				table_ep.Rows[otmPodvRowNum][i] = record.get_Otm_podv_str(settings.otmPodvPrec);

				// Дистанция подвала
				table_ep.Rows[distPodvRowNum][i] = record.get_Dist_podv_str(settings.distPodvPrec);

				// Колонка "Отобрано"
				if (record.Checked) {
					table_ep.SetCellCheck(checkRowNum, i, CheckEnum.Checked);
				}

				// Выбор стиля файла
				if (!previousFileName.Equals(record.FileName)) {
					// Same A, A, B, C alternation as the horizontal-text filler.
					if (fixedStyleNumareted == 0) fixedStyleNumareted = 1;
					else fixedStyleNumareted = 0;

					if (fixedStyleNumareted == 0) {
						fixedStyle = table_ep.Styles["Fixed"];
					} else {
						fixedStyle = table_ep.Styles["Fixed2"];
					}

					previousFileName = record.FileName;
				}
				CellRange imageRange = table_ep.GetCellRange(0, i, 0, i);
				imageRange.Style = fixedStyle;

				// Выбор стиля отметки смены
				try {
					// Gap cells use the otmGapUp and distGapUp styles instead of the Norm styles,
					// which fit the vertical text; the swallowed exception behaves as in the other
					// filler.
					if (!record.isEqual_Otm(settings.otmGap)) {
						CellRange otmProfCellRange = table_ep.GetCellRange(otmProfRowNum, i, otmProfRowNum, i);
						otmProfCellRange.Style = table_ep.Styles["otmGapUp"];

						CellRange otmPodvCellRange = table_ep.GetCellRange(otmPodvRowNum, i, otmPodvRowNum, i);
						otmPodvCellRange.Style = table_ep.Styles["otmGapUp"];
					}

					if (!record.isEqual_Dist(settings.distGap)) {
						CellRange distProfCellRange = table_ep.GetCellRange(distProfRowNum, i, distProfRowNum, i);
						distProfCellRange.Style = table_ep.Styles["distGapUp"];

						CellRange distPodvCellRange = table_ep.GetCellRange(distPodvRowNum, i, distPodvRowNum, i);
						distPodvCellRange.Style = table_ep.Styles["distGapUp"];
					}
				} catch { }
			}
		}
	}
}
