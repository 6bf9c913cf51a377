namespace Bytescout.XLS
{
	#region using

	using System;
	using System.Collections.Generic;
	using Bytescout.XLS.BaseClasses;
	using Bytescout.XLS.Constants;
	using System.Drawing;

	#endregion

	/// <summary>
	/// Class represents Excel cells range object.
	/// </summary>
	public class Range
	{
		private Worksheet ws;
		private int fRow, lRow, fCol, lCol;
		/// <summary>
		/// Bounds are inclusive on both ends; a single cell has fRow equal to lRow and fCol equal
		/// to lCol.
		/// </summary>
		internal Range(int fRow, int lRow, int fCol, int lCol, Worksheet ws)
		{
			this.ws = ws;
			this.fRow = fRow;
			this.lRow = lRow;
			this.fCol = fCol;
			this.lCol = lCol;
		}

		internal Range(CellRangeAddress cra, Worksheet ws)
		{
			this.ws = ws;
			this.fRow = cra.FirstRow;
			this.lRow = cra.LastRow;
			this.fCol = cra.FirstColumn;
			this.lCol = cra.LastColumn;
		}

		/// <summary>
		/// Sets the value of cells.
		/// </summary>
		public object Value
		{
			set
			{
				// Every range setter visits rows and columns in order through ws.Cell, so the same
				// value is applied cell by cell.
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).SetValue(value);
			}
		}

		/// <summary>
		/// Sets the value of cells with the format.
		/// </summary>
		public string ValueFormatted
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).ValueFormatted = value;
			}
		}


		/// <summary>
		/// Sets the formula for cells.
		/// </summary>
		public string Formula
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
					{
						// Each cell compiles the same text against itself, so a setter exception
						// on a bad formula stops the loop with earlier cells already changed.
						ws.Cell(i, j).Formula = value;
					}

			}
		}


		/// <summary>
		/// Sets the type of cells.(BLANK,DIGIT,FORMULA,LABEL, NUMBER,RK,STRING).
		/// </summary>
		public Constants.CellType Type
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).Type = value;
			}
		}

		public System.Drawing.Font Font
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).Font = value;
			}
		}

		/// <summary>
		/// Sets a color of the font in cells.
		/// </summary>
		public Color FontColor
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).FontColor = value;
			}
		}

		public byte FontColorIndex
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).FontColorIndex = value;
			}
		}

		public Constants.FontEscapementType FontEscapement
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).FontEscapement = value;
			}
		}

		public Constants.FontUnderlineStyle FontUnderline
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).FontUnderline = value;
			}
		}

		/// <summary>
		/// Sets a cell format.
		/// </summary>
		public CellFormat Format
		{
			set
			{
				// The format is registered once and the shared instance is assigned straight to
				// every cell, unlike the per-cell setters.
				CellFormat cf = ws.wb.CellFormatList.AddToList(value);
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).FormatInfo = cf;
			}
		}

		/// <summary>
		/// Sets a flag indicates that this record is locked when the worksheet is protected.
		/// </summary>
		public bool Locked
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).Locked = value;
			}
		}

		/// <summary>
		/// Sets a flag indicating that this formula is hidden when the worksheet is protected.
		/// </summary>
		public bool HiddenFormula
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).HiddenFormula = value;
			}
		}

		/// <summary>
		/// Sets a constant of a horizontal alignment.
		/// </summary>
		public Constants.AlignmentHorizontal AlignmentHorizontal
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).AlignmentHorizontal = value;
			}
		}

		/// <summary>
		/// Sets a constant of a vertical alignment.
		/// </summary>
		public Constants.AlignmentVertical AlignmentVertical
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).AlignmentVertical = value;
			}
		}

		/// <summary>
		/// Sets a flag indicating an option of "word wrap".
		/// </summary>
		public bool Wrap
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).Wrap = value;
			}
		}

		/// <summary>
		/// Sets a flag indicating an option of "reduce the text to fit a cell".
		/// </summary>
		public bool ShrinkToFit
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).ShrinkToFit = value;
			}
		}

		/// <summary>
		/// Sets the text's  degree of rotation counterclockwise.
		/// </summary>
		public byte Rotation
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).Rotation = value;
			}
		}

		/// <summary>
		/// Sets a width of the left indentation for text of cells.
		/// </summary>
		public byte Indent
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).Indent = value;
			}
		}

		/// <summary>
		/// Sets a reading order for text of cells.
		/// </summary>
		public Constants.ReadingOrder TextDirection
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).TextDirection = value;
			}
		}

		/// <summary>
		/// Sets the style of the left line in cells.Constants:XLine.
		/// </summary>
		public Constants.LineStyle LeftBorderStyle
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).LeftBorderStyle = value;
			}
		}

		/// <summary>
		/// Sets the style of the right line in cells.Constants:XLine.
		/// </summary>
		public Constants.LineStyle RightBorderStyle
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).RightBorderStyle = value;
			}
		}

		/// <summary>
		/// Sets the style of the top line in cells.Constants:XLine.
		/// </summary>
		public Constants.LineStyle TopBorderStyle
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).TopBorderStyle = value;
			}
		}

		/// <summary>
		/// Sets the style of the bottom line in cells.Constants:XLine.
		/// </summary>
		public Constants.LineStyle BottomBorderStyle
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).BottomBorderStyle = value;
			}
		}

		/// <summary>
		/// Sets the style of the diagonal line in cells.Constants:XLine.
		/// </summary>
		public Constants.LineStyle DiagonalBorderStyle
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).DiagonalBorderStyle = value;
			}
		}

		/// <summary>
		/// Sets the style of the inner line in cells.Constants:XLine.
		/// </summary>
		public Constants.LineStyle InnerBorderStyle
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
					{
						// Inner borders skip the range's outer edge, so for a 2 by 2 range each
						// cell gets only the two sides that face its neighbours.
						if(j!=fCol)
							ws.Cell(i, j).LeftBorderStyle = value;
						if(j!=lCol)
							ws.Cell(i, j).RightBorderStyle = value;
						if(i!=fRow)
							ws.Cell(i, j).TopBorderStyle = value;
						if (i != lRow)
							ws.Cell(i, j).BottomBorderStyle = value;
					}
			}
		}

		/// <summary>
		/// Sets the style of the outer line in cells.Constants:XLine.
		/// </summary>
		public Constants.LineStyle OuterBorderStyle
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
				{
					// When the range is one column wide, the same cell gets both left and right
					// borders; the same applies to top and bottom for one row.
					ws.Cell(i, fCol).LeftBorderStyle = value;
					ws.Cell(i, lCol).RightBorderStyle = value;
				}
				for (int j = fCol; j <= lCol; j++)
				{
					ws.Cell(fRow, j).TopBorderStyle = value;
					ws.Cell(lRow, j).BottomBorderStyle = value;
				}
			}
		}

		/// <summary>
		/// Sets the color of the left line in cells.
		/// </summary>
		public Color LeftBorderColor
		{
			set
			{
				
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).LeftBorderColor = value;
			}
		}

		/// <summary>
		/// Sets the color of the right line in cells.
		/// </summary>
		public Color RightBorderColor
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).RightBorderColor = value;
			}
		}

		/// <summary>
		/// Sets the color of the top line in cells.
		/// </summary>
		public Color TopBorderColor
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).TopBorderColor = value;
			}
		}

		/// <summary>
		/// Sets the color of the bottom line in cells.
		/// </summary>
		public Color BottomBorderColor
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).BottomBorderColor = value;
			}
		}

		/// <summary>
		/// Sets a color of the diagonal line in cells.
		/// </summary>
		public Color DiagonalBorderColor
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).DiagonalBorderColor = value;
			}
		}

		/// <summary>
		/// Sets a color of the inner line in cells.
		/// </summary>
		public Color InnerBorderColor
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
					{
						if (j != fCol)
							ws.Cell(i, j).LeftBorderColor = value;
						if (j != lCol)
							ws.Cell(i, j).RightBorderColor = value;
						if (i != fRow)
							ws.Cell(i, j).TopBorderColor = value;
						if (i != lRow)
							ws.Cell(i, j).BottomBorderColor = value;
					}
			}
		}

		/// <summary>
		/// Sets a color of the outer line in cells.
		/// </summary>
		public Color OuterBorderColor
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
				{
					ws.Cell(i, fCol).LeftBorderColor = value;
					ws.Cell(i, lCol).RightBorderColor = value;
				}
				for (int j = fCol; j <= lCol; j++)
				{
					ws.Cell(fRow, j).TopBorderColor = value;
					ws.Cell(lRow, j).BottomBorderColor = value;
				}
			}
		}

		/// <summary>
		/// Sets flag indicates if top-left-to-bottom-right line is drawn in cells.
		/// </summary>
		public bool IsDiagonalDownLine
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).IsDiagonalDownLine = value;
			}
		}

		/// <summary>
		/// Sets flag indicates if bottom-left-to-top-right line is drawn in cells.
		/// </summary>
		public bool IsDiagonalUpLine
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).IsDiagonalUpLine = value;
			}
		}

		/// <summary>
		/// Sets fill pattern of cells.
		/// </summary>
		public Constants.PatternStyle FillPattern
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).FillPattern = value;
			}
		}

		/// <summary>
		/// Sets a background color of cells.
		/// </summary>
		public Color FillPatternBackColor
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).FillPatternBackColor = value;
			}
		}

		/// <summary>
		/// Sets a foreground color of cells.
		/// </summary>
		public Color FillPatternForeColor
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).FillPatternForeColor = value;
			}
		}

		/// <summary>
		/// Merges a range of cells into a single cell.
		/// </summary>
		public void Merge()
		{
			List<ushort> shiftToIndex = new List<ushort>();

			// Any existing merged area that overlaps the range must lie fully inside it; a partial
			// overlap throws before any cell is changed.
			for (ushort i = 0; i < ws.MergedCollection.Count; i++)
			{
				//Ищем TWO range , которые пересекаются ,
				CellRangeAddress cra = ws.MergedCollection[i];
				if (((this.fCol <= cra.LastColumn) && (cra.FirstColumn <= this.lCol)) && (this.fRow <= cra.LastRow) && (cra.FirstRow <= this.lRow))
					if (this.fCol <= cra.FirstColumn && this.lCol >= cra.LastColumn && this.fRow <= cra.FirstRow && this.lRow >= cra.LastRow)
						shiftToIndex.Add(i);
					else
						throw new XLSException("Error of merging of cells");
			}

			// Finds the first non-null text scanning row by row and copies its value and style
			// into the top-left cell; it stops at once if the top-left already has text.
			for (int i = fRow; i <= lRow; i++)
			{
				if (ws.Cell(fRow, fCol).Text != null) //Останавливаемся если первая ячейка не пустая
					break;

				for (int j = fCol; j <= lCol; j++)
					if (ws.Cell(i, j).Text != null)
					{
						ws.Cell(fRow, fCol).Value = ws.Cell(i, j).Value;

						ws.Cell(fRow, fCol).FontInfo = ws.Cell(i, j).FontInfo;
						ws.Cell(fRow, fCol).FormatInfo = ws.Cell(i, j).FormatInfo;
						break;
					}
			}

			// Every cell except the top-left is cleared; the first row is done here from fCol + 1
			// so the kept value survives.
			for (int i = fCol + 1; i <= lCol; i++)
			{
				ws.Cell(fRow, i).Clear();
				ws.Cell(fRow, i).FontInfo = ws.wb.FontList[0];
				ws.Cell(fRow, i).FormatInfo = ws.wb.CellFormatList[0];
			}

			for (int i = fRow + 1; i <= lRow; i++)
				for (int j = fCol; j <= lCol; j++)
				{
					ws.Cell(i, j).Clear();
					ws.Cell(i, j).FontInfo = ws.wb.FontList[0];
					ws.Cell(i, j).FormatInfo = ws.wb.CellFormatList[0];
				}

			if (shiftToIndex.Count == 0)
				ws.MergedCollection.Add(new CellRangeAddress((ushort)fRow, (ushort)lRow, (ushort)fCol, (ushort)lCol));//Добавляем интервал в ячейки
			else
			{
				// Areas swallowed by the new one are replaced by reusing the first slot and
				// removing the rest from the back, so earlier indexes stay valid while removing.
				ws.MergedCollection[shiftToIndex[0]] = new CellRangeAddress((ushort)fRow, (ushort)lRow, (ushort)fCol, (ushort)lCol);
				for (int i = shiftToIndex.Count - 1; i > 0; i--)
					ws.MergedCollection.RemoveAt(shiftToIndex[i]);
			}
		}

		/// <summary>
		/// Separates a merged range of cells into single cells.
		/// </summary>
		public void UnMerge()
		{
			List<ushort> shiftToIndex = new List<ushort>();

			// Uses the same containment rule as Merge: a merged area crossing the range boundary
			// throws, and areas fully inside are removed.
			for (ushort i = 0; i < ws.MergedCollection.Count; i++)
			{
				//Ищем TWO range , которые пересекаются ,
				CellRangeAddress cra = ws.MergedCollection[i];
				if (((this.fCol <= cra.LastColumn) && (cra.FirstColumn <= this.lCol)) && (this.fRow <= cra.LastRow) && (cra.FirstRow <= this.lRow))
					if (this.fCol <= cra.FirstColumn && this.lCol >= cra.LastColumn && this.fRow <= cra.FirstRow && this.lRow >= cra.LastRow)
						shiftToIndex.Add(i);
					else
						throw new XLSException("Error of merging of cells");
			}

			// Removal runs from the highest index down so earlier stored indexes still point at
			// the right entries.
			if (shiftToIndex.Count > 0)
				for (int i = shiftToIndex.Count - 1; i >= 0; i--)
					ws.MergedCollection.RemoveAt(shiftToIndex[i]);
		}

		/// <summary>
		/// Sets number format for the given range of cells.
		/// </summary>
		/// <examples >
		/// "m/d/yy"
		/// -$#,##0.00;[Red]-$#,##0.00 
		/// ($#,##0.00);[Red]($#,##0.00) 
		/// #,##0
		/// </examples>
		public string NumberFormat
		{
			set
			{
				for (int i = fRow; i <= lRow; i++)
					for (int j = fCol; j <= lCol; j++)
						ws.Cell(i, j).NumberFormat = value;
			}
		}
	}
}
