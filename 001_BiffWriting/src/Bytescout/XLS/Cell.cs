#region Using directives

using System;
using System.Drawing;
using System.Text;
using Bytescout.XLS.BaseClasses;
using Bytescout.XLS.Constants;
using BiffWriting;
using App.Formulas;
using FontModel;

#endregion

namespace Bytescout.XLS
{
	/// <summary>
	/// Class represents Excel cell object.
	/// </summary>
	public class Cell
	{
		//Cell value.
		internal string Text;
		//Cell value.
		internal double Number;
		//Cell value with the format.
		internal string FormattedText;
		//Binary formula data of the cell.
		internal byte[] FormulaBytes = null;
		//Format of error value.For .xlBOOLERR.
		internal byte ErrorCode;
		internal uint ExtraFlags;
		//For .xlBOOLERR or .xlFORMULA.(i==0 => value is string.i==1 => value is boolean.i==2 => value is FORMULAERROR.i==3 => value is null.otherwise value is double.)
		internal byte FormulaResultType;
		//Worksheet to which the cell belongs.
		internal Worksheet Sheet;
		//Type of a format to which the cell belongs.
		internal ushort NumberFormatIndex;

		//Type of a font to which the cell belongs.
		internal FontDescriptor FontInfo;
		//Cell format.
		internal CellFormat FormatInfo;
		//Type of a cell.(BLANK, DIGIT,FORMULA, LABEL, NUMBER, RK, STRING)
		internal Constants.CellType ValueKind;

		internal ushort DefaultStyleIndex = 0x0F;

		//Создание новой ячейки
		internal Cell(XLSWorkBook aWorkBook, Worksheet ws)
		{
			this.ValueKind = Constants.CellType.BLANK;
			this.Sheet = ws;
			FontInfo = aWorkBook.FontList[0];
			FormatInfo = aWorkBook.CellFormatList[0];
		}

		internal Cell(string value, Constants.CellType type, XLSWorkBook aWorkBook, Worksheet ws)
			: this(aWorkBook, ws)
		{
			this.ValueKind = type;
			this.Text = value;
		}

		/// <summary>
		/// Gets or sets the value of the cell.
		/// Value can be the follow types:.
		/// string.double.bool.FormulaError.
		/// </summary>
		public object Value
		{
			get { return this.GetValue(); }
			set { this.SetValue(value); }
		}

		/// <summary>
		/// Sets the value of the cell.
		/// </summary>
		/// <param name="value">value of the cell</param>
		internal void SetValue(object value)
		{
			// Null fully resets the cell, including font and format, while an empty string only
			// blanks the value and keeps the styling.
			if (value == null)
				this.Clear();

            else if (value.ToString() == "")
            {
                this.FormattedText = "";
                this.FormulaBytes = null;
                this.ErrorCode = 0xFF;
                this.Number = Double.NaN;
                this.Text = "";
                this.ValueKind = Constants.CellType.BLANK;
            }

			else
			{
				this.FormattedText = "";
				this.FormulaBytes = null;
				// 0xFF in ErrorCode marks "no error"; GetValue relies on it to tell a boolean
				// BOOLERR from an error BOOLERR.
				this.ErrorCode = 0xFF;
				// Dispatch is on the runtime type name, so an enum or subclass falls through to
				// the string branch unless its name matches exactly.
				switch (value.GetType().Name)
				{
					case "Byte":
					case "SByte":
					case "Int16":
					case "UInt16":
					case "Int32":
					case "UInt32":
						{
							this.Number = Convert.ToDouble(value);
							this.Text = this.Number.ToString();
							this.ValueKind = Constants.CellType.NUMBER;
							break;
						}
					case "Int64":
					case "UInt64":
						{
							// Int64 and UInt64 above 2^53 lose precision when converted to double,
							// for example 9007199254740993 is stored as 9007199254740992.
							this.Number = Convert.ToDouble(value);
							this.Text = this.Number.ToString();
							this.ValueKind = Constants.CellType.NUMBER;
							break;
						}
					case "Single":
					case "Double":
						{
							this.Number = Convert.ToDouble(value);
							this.Text = this.Number.ToString();
							this.ValueKind = Constants.CellType.NUMBER;
							break;
						}
					// Booleans are stored as 1 or 0 in Number with ErrorCode left at 0xFF, which
					// is how GetValue returns them as bool.
					case "bool":
					case "Boolean":
						this.Number = ((bool)value == true) ? 1 : 0;
						this.Text = value.ToString();
						this.ValueKind = Constants.CellType.BOOLERR;
						break;
					case "FORMULAERROR":
						// The error code doubles as the numeric value, so Number holds the raw
						// code for error cells.
						this.ErrorCode = (byte)value;
						this.Number = this.ErrorCode;
						this.Text = ag.ErrorText.FromCode((byte)value);
						this.ValueKind = Constants.CellType.BOOLERR;
						break;
					default:
						// Only strings starting with '=' are tried as formulas; if compiling
						// throws, the text is kept as a plain label instead of propagating the
						// error.
						if (value.ToString()[0] == '=')
						{
							try
							{
								this.Formula = value.ToString();
							}
							catch (Exception)
							{
								this.Text = value.ToString();
								this.Number = Double.NaN;
								this.ValueKind = Constants.CellType.LABEL;
							}
						}
						else
						{
							this.Text = value.ToString();
							this.Number = Double.NaN;
							this.ValueKind = Constants.CellType.LABEL;
						}
						break;
				}
			}
		}

		/// <summary>
		/// Maps the stored kind back to a .NET value: double for NUMBER and RK, bool or
		/// FORMULAERROR for BOOLERR, and for FORMULA whatever FormulaResultType selects.
		/// </summary>
		internal object GetValue()
		{
			switch (this.ValueKind)
			{
				case Constants.CellType.NUMBER:
				case Constants.CellType.RK:
					return this.Number;
				case Constants.CellType.BOOLERR:
					if (this.ErrorCode == 0xFF)
						return (this.Number == 1) ? true : false;

					else
						return (FORMULAERROR)this.ErrorCode;
				case Constants.CellType.FORMULA:
					// FormulaResultType follows the field comment: 0 string, 1 boolean, 2 error, 3
					// null, anything else the cached double, so the 0x05 set by the Formula setter
					// yields Number.
					switch (this.FormulaResultType)
					{
						case 0x0:
							return this.Text;
						case 0x1:
							return (this.Number == 1) ? true : false;
						case 0x2:
							return (FORMULAERROR)this.ErrorCode;
						case 0x3:
							return null;
						default:
							return this.Number;
					}
				case Constants.CellType.LABEL:
				default:
					return this.Text;
			}
		}

		/// <summary>
		/// Clear a cell.
		/// </summary>
		public void Clear()
		{
			this.FormattedText = null;
			this.FormulaBytes = null;
			this.ErrorCode = 0xFF;
			this.Number = Double.NaN;
			this.Text = null;
			this.ValueKind = Constants.CellType.BLANK;
            // Clear also resets font and format to the workbook defaults at index 0, unlike
            // assigning an empty string.
            this.FontInfo = Sheet.wb.FontList[0];
            this.FormatInfo = Sheet.wb.CellFormatList[0];
		}

		/// <summary>
		/// Gets or sets the value of the cell with the format.
		/// </summary>
		public string ValueFormatted
		{
			get { return this.FormattedText; }
			set
			{
				// FormattedText keeps the markup while Text gets the tag-stripped copy, so
				// GetValue returns plain text for this label.
				this.FormattedText = value;
				this.Text = RichTextHtmlConverter.StripTags(value);
				this.Number = Double.NaN;
				this.FormulaBytes = null;
				this.ValueKind = Constants.CellType.LABEL;
			}
		}


		/// <summary>
		/// Gets or sets the formula of the cell.
		/// </summary>
		public string Formula
		{
			get
			{
				// The byte checked sits at offset 2 in BIFF8 and at offset 1 otherwise; a value of
				// 1 there marks a reference to a shared array formula.
				ushort rowIndex = (ushort)((this.Sheet.wb.BIFF8) ? 2 : 1);
                if (this.FormulaBytes[rowIndex] == 1)
                {
                    ExpressionRef formulaRef = (ExpressionRef)FormulaToken.CreateToken(this.FormulaBytes, rowIndex);
                    uint iRow = formulaRef.Row;
                    uint iCol = formulaRef.Col;
                    // Array formulas are looked up in the sheet by a "row,col" key; for example
                    // row 3, column 5 gives "3,5".
                    if (Sheet.FormulaArray.ContainsKey(iRow.ToString() + "," + iCol.ToString()))
                        return "{" + FormulaCodec.DecompileTokens(Sheet.FormulaArray[iRow.ToString() + "," + iCol.ToString()].Formula, this) + "}";
                    else
                        return "Not found";
                }
                else
				    return FormulaCodec.DecompileTokens(this.FormulaBytes, this);
			}
            set
            {
                // The value must start with '=' and hold at least one more character; the '=' is
                // dropped before compiling.
                if ((value[0] == '=') && (value.Length > 1))
                {
                    FormulaBytes = FormulaCodec.CompileFormula(value.Substring(1), this);
                    this.ValueKind = Constants.CellType.FORMULA;
                    // 0x05 is none of the cases 0 to 3, so reading Value for a fresh formula
                    // returns Number.
                    this.FormulaResultType = 0x05;
                    // No result is cached for a new formula, so it is marked to be calculated
                    // whenever the file is opened (FORMULA option bit 0).
                    this.ExtraFlags = 0x0001;
                }
                else
                    throw new Exception("Formula should begin with a symbol '='");
            }
		}


		/// <summary>
		/// Gets or sets the type of a cell.(BLANK,DIGIT,FORMULA,LABEL, NUMBER,RK,STRING).
        /// Don't set this property explicity to FORMULA.
		/// </summary>
		public Constants.CellType Type
		{
			get { return this.ValueKind; }
			set { this.ValueKind = value; }
		}


		public System.Drawing.Font Font
		{
			get { return this.FontInfo.Font; }
			// Every style setter builds a new descriptor from the current one plus the changed
			// setting and keeps whatever AddToList returns, so the list decides whether an
			// existing equal entry is reused.
			set { this.FontInfo = Sheet.wb.FontList.AddToList(new FontDescriptor(value, this.FontInfo)); }
		}

		/// <summary>
		/// Gets or sets a color of the font in the cell.
		/// </summary>
		public Color FontColor
		{
			get { return this.FontInfo.Color; ; }
			set { this.FontInfo = Sheet.wb.FontList.AddToList(new FontDescriptor(this.FontInfo, value)); }
		}

		public byte FontColorIndex
		{
			get { return this.FontInfo.PaletteIndex; }
			set { this.FontInfo = Sheet.wb.FontList.AddToList(new FontDescriptor(this.FontInfo, value)); }
		}

		public Constants.FontEscapementType FontEscapement
		{
			get { return this.FontInfo.EscapementType; }
			set { this.FontInfo = Sheet.wb.FontList.AddToList(new FontDescriptor(this.FontInfo, value)); }
		}

		public Constants.FontUnderlineStyle FontUnderline
		{
			get { return this.FontInfo.UnderlineType; }
			set { this.FontInfo = Sheet.wb.FontList.AddToList(new FontDescriptor(this.FontInfo, value)); }
		}

		/// <summary>
		/// Gets or sets a cell format.
		/// </summary>
		public CellFormat Format
		{
			get { return this.FormatInfo; }
			// The caller's format object is not stored directly; the cell keeps the instance
			// returned by the workbook list.
			set { this.FormatInfo = Sheet.wb.CellFormatList.AddToList(value); }
		}

		/// <summary>
		/// Sets or gets a flag indicates that this record is locked when the worksheet is protected.
		/// </summary>
		public bool Locked
		{
			get { return this.FormatInfo.isLocked; }
			set { this.FormatInfo = Sheet.wb.CellFormatList.AddToList(new CellFormat(this.FormatInfo, value, this.FormatInfo.hiddenFormula)); }
		}

		/// <summary>
		/// Sets or gets a flag indicating that this formula is hidden when the worksheet is protected.
		/// </summary>
		public bool HiddenFormula
		{
			get { return this.FormatInfo.hiddenFormula; }
			set { this.FormatInfo = Sheet.wb.CellFormatList.AddToList(new CellFormat(this.FormatInfo, this.FormatInfo.isLocked, value)); }
		}

		/// <summary>
		/// Sets or gets constant of a horizontal alignment.
		/// </summary>
		public Constants.AlignmentHorizontal AlignmentHorizontal
		{
			get { return this.FormatInfo.horAlignment; }
			set { this.FormatInfo = Sheet.wb.CellFormatList.AddToList(new CellFormat(this.FormatInfo, value)); }
		}

		/// <summary>
		/// Sets or gets a constant of a vertical alignment.
		/// </summary>
		public Constants.AlignmentVertical AlignmentVertical
		{
			get { return this.FormatInfo.verAlignment; }
			set { this.FormatInfo = Sheet.wb.CellFormatList.AddToList(new CellFormat(this.FormatInfo, value)); }
		}

		/// <summary>
		/// Sets or gets a flag indicating an option of "word wrap".
		/// </summary>
		public bool Wrap
		{
			get { return this.FormatInfo.wrapText; }
			set { this.FormatInfo = Sheet.wb.CellFormatList.AddToList(new CellFormat(this.FormatInfo, value, this.FormatInfo.textJustLast, this.FormatInfo.justDistribution)); }
		}

		/// <summary>
		/// Sets or gets a flag indicating an option of "reduce the text to fit a cell".
		/// </summary>
		public bool ShrinkToFit
		{
			get { return this.FormatInfo.textJustLast; }
			set { this.FormatInfo = Sheet.wb.CellFormatList.AddToList(new CellFormat(this.FormatInfo, this.FormatInfo.wrapText, value, this.FormatInfo.justDistribution)); }
		}

		/// <summary>
		/// Sets or gets the text's  degree of rotation counterclockwise.
		/// </summary>
		public byte Rotation
		{
			get { return this.FormatInfo.rotation; }
			set { this.FormatInfo = Sheet.wb.CellFormatList.AddToList(new CellFormat(this.FormatInfo, value, this.FormatInfo.indent)); }
		}

		/// <summary>
		/// Sets or gets a width of the left indentation for text of cells.
		/// </summary>
		public byte Indent
		{
			get { return this.FormatInfo.indent; }
			set { this.FormatInfo = Sheet.wb.CellFormatList.AddToList(new CellFormat(this.FormatInfo, this.FormatInfo.rotation, value)); }
		}

		/// <summary>
		/// Sets or gets a reading order for text of cells.
		/// </summary>
		public Constants.ReadingOrder TextDirection
		{
			get { return this.FormatInfo.readingOrder; }
			set { this.FormatInfo = Sheet.wb.CellFormatList.AddToList(new CellFormat(this.FormatInfo, value)); }
		}

		/// <summary>
		/// Sets or gets the style of the left line in a cell.Constants:XLine.
		/// </summary>
		public Constants.LineStyle LeftBorderStyle
		{
			get { return this.FormatInfo.leftLineStyle; }
			set { this.FormatInfo = Sheet.wb.CellFormatList.AddToList(new CellFormat(this.FormatInfo, value, this.FormatInfo.RightBorderStyle, this.FormatInfo.TopBorderStyle, this.FormatInfo.BottomBorderStyle)); }
		}

		/// <summary>
		/// Sets or gets the style of the right line in a cell.Constants:XLine.
		/// </summary>
		public Constants.LineStyle RightBorderStyle
		{
			get { return this.FormatInfo.rightLineStyle; }
			set { this.FormatInfo = Sheet.wb.CellFormatList.AddToList(new CellFormat(this.FormatInfo, this.FormatInfo.LeftBorderStyle, value, this.FormatInfo.TopBorderStyle, this.FormatInfo.BottomBorderStyle)); }
		}

		/// <summary>
		/// Sets or gets the style of the top line in a cell.Constants:XLine.
		/// </summary>
		public Constants.LineStyle TopBorderStyle
		{
			get { return this.FormatInfo.topLineStyle; }
			set { this.FormatInfo = Sheet.wb.CellFormatList.AddToList(new CellFormat(this.FormatInfo, this.FormatInfo.LeftBorderStyle, this.FormatInfo.RightBorderStyle, value, this.FormatInfo.BottomBorderStyle)); }
		}

		/// <summary>
		/// Sets or gets the style of the bottom line in a cell.Constants:XLine.
		/// </summary>
		public Constants.LineStyle BottomBorderStyle
		{
			get { return this.FormatInfo.bottomLineStyle; }
			set { this.FormatInfo = Sheet.wb.CellFormatList.AddToList(new CellFormat(this.FormatInfo, this.FormatInfo.LeftBorderStyle, this.FormatInfo.RightBorderStyle, this.FormatInfo.TopBorderStyle, value)); }
		}

		/// <summary>
		/// Sets or gets the style of the diagonal line in a cell.Constants:XLine.
		/// </summary>
		public Constants.LineStyle DiagonalBorderStyle
		{
			get { return this.FormatInfo.diagonalLineStyle; }
			set { this.FormatInfo = Sheet.wb.CellFormatList.AddToList(new CellFormat(this.FormatInfo, this.FormatInfo.diagonal, value, this.FormatInfo.diagLineColor)); }
		}

		/// <summary>
		/// Sets or gets the color of the left line in a cell.
		/// </summary>
		public Color LeftBorderColor
		{
			get { return this.FormatInfo.leftLineColor; }
			set { this.FormatInfo = Sheet.wb.CellFormatList.AddToList(new CellFormat(this.FormatInfo, value, this.FormatInfo.RightBorderColor, this.FormatInfo.TopBorderColor, this.FormatInfo.BottomBorderColor)); }
		}

		/// <summary>
		/// Sets or gets the color of the right line in a cell.
		/// </summary>
		public Color RightBorderColor
		{
			get { return this.FormatInfo.rightLineColor; }
			set { this.FormatInfo = Sheet.wb.CellFormatList.AddToList(new CellFormat(this.FormatInfo, this.FormatInfo.LeftBorderColor, value, this.FormatInfo.TopBorderColor, this.FormatInfo.BottomBorderColor)); }
		}

		/// <summary>
		/// Sets or gets the color of the top line in a cell.
		/// </summary>
		public Color TopBorderColor
		{
			get { return this.FormatInfo.topLineColor; }
			set { this.FormatInfo = Sheet.wb.CellFormatList.AddToList(new CellFormat(this.FormatInfo, this.FormatInfo.LeftBorderColor, this.FormatInfo.RightBorderColor, value, this.FormatInfo.BottomBorderColor)); }
		}

		/// <summary>
		/// Sets or gets the color of the bottom line in a cell.
		/// </summary>
		public Color BottomBorderColor
		{
			get { return this.FormatInfo.bottomLineColor; }
			set { this.FormatInfo = Sheet.wb.CellFormatList.AddToList(new CellFormat(this.FormatInfo, this.FormatInfo.LeftBorderColor, this.FormatInfo.RightBorderColor, this.FormatInfo.TopBorderColor, value)); }
		}

		/// <summary>
		/// Sets or gets a color of the diagonal line in a cell.
		/// </summary>
		public Color DiagonalBorderColor
		{
			get { return this.FormatInfo.diagLineColor; }
			set { this.FormatInfo = Sheet.wb.CellFormatList.AddToList(new CellFormat(this.FormatInfo, this.FormatInfo.diagonal, this.FormatInfo.diagonalLineStyle, value)); }
		}

		/// <summary>
		/// Sets or gets flag indicates if top-left-to-bottom-right line is drawn in the cell.
		/// </summary>
		public bool IsDiagonalDownLine
		{
			// Bit 0 of diagonal is the down line and bit 1 the up line; each setter changes only
			// its own bit, using 0xFE or 0xFD as the clearing mask.
			get { return (this.FormatInfo.diagonal & 0x1) == 0x1; }
			set
			{
				byte diag = this.FormatInfo.diagonal;
				if (value == true)
					diag |= 0x1;
				else
					diag &= 0xFE;
				this.FormatInfo = Sheet.wb.CellFormatList.AddToList(new CellFormat(this.FormatInfo, diag, this.FormatInfo.diagonalLineStyle, this.FormatInfo.diagLineColor));
			}
		}


		/// <summary>
		/// Sets or gets flag indicates if bottom-left-to-top-right line is drawn in the cell.
		/// </summary>
		public bool IsDiagonalUpLine
		{
			get { return (this.FormatInfo.diagonal & 0x2) == 0x2; }
			set
			{
				byte diag = this.FormatInfo.diagonal;
				if (value == true)
					diag |= 0x2;
				else
					diag &= 0xFD;
				this.FormatInfo = Sheet.wb.CellFormatList.AddToList(new CellFormat(this.FormatInfo, diag, this.FormatInfo.diagonalLineStyle, this.FormatInfo.diagLineColor));
			}
		}

		/// <summary>
		/// Sets or gets fill pattern of a cell.
		/// </summary>
		public Constants.PatternStyle FillPattern
		{
			get { return this.FormatInfo.FillPattern; }
			set { this.FormatInfo = Sheet.wb.CellFormatList.AddToList(new CellFormat(this.FormatInfo, value)); }
		}

		/// <summary>
		/// Sets or gets a background color of a cell.
		/// </summary>
		public Color FillPatternBackColor
		{
			get { return this.FormatInfo.FillPatternBackColor; }
			set { this.FormatInfo = Sheet.wb.CellFormatList.AddToList(new CellFormat(this.FormatInfo, value, this.FormatInfo.FillPatternForeColor)); }
		}

		/// <summary>
		/// Sets or gets a foreground color of a cell.
		/// </summary>
		public Color FillPatternForeColor
		{
			get { return this.FormatInfo.FillPatternForeColor; }
			set { this.FormatInfo = Sheet.wb.CellFormatList.AddToList(new CellFormat(this.FormatInfo, this.FormatInfo.FillPatternBackColor, value)); }
		}

        /// <summary>
        /// Gets as the value TRUE if this cell is a part of the merged range, otherwise, as the value FALSE.
        /// </summary>
        public bool Merged
        {
            get
            {
                int colIndex;
                // The cell's column is found by scanning every sheet row for this instance, so the
                // cost grows with rows times row length times merged areas.
                for (int rowIndex = this.Sheet.FirstRow; rowIndex <= this.Sheet.LastRow; rowIndex++)
                {
                    // IndexOf position is taken as the column index, which holds only if each row
                    // list is indexed by column.
                    colIndex = this.Sheet.Rows[rowIndex].cells.IndexOf(this);
                    if (colIndex > -1)
                        for (int i = 0; i < Sheet.MergedCollection.Count; i++)
                        {
                            if (rowIndex >= (Sheet.MergedCollection[i].FirstRow) && rowIndex <= (Sheet.MergedCollection[i].LastRow)
                                && colIndex >= (Sheet.MergedCollection[i].FirstColumn) && colIndex <= (Sheet.MergedCollection[i].LastColumn))
                                return true;
                        }

                }
                return false;
            }
        }

        /// <summary>
        /// Gets a range which is merged with this cell, otherwise, return NULL.
        /// </summary>
        public Range MergedWith
        {
            get
            {
                int colIndex;
                for (int rowIndex = this.Sheet.FirstRow; rowIndex <= this.Sheet.LastRow; rowIndex++)
                {
                    colIndex = this.Sheet.Rows[rowIndex].cells.IndexOf(this);
                    if (colIndex > -1)
                        for (int i = 0; i < Sheet.MergedCollection.Count; i++)
                        {
                            if (rowIndex >= (Sheet.MergedCollection[i].FirstRow) && rowIndex <= (Sheet.MergedCollection[i].LastRow)
                                && colIndex >= (Sheet.MergedCollection[i].FirstColumn) && colIndex <= (Sheet.MergedCollection[i].LastColumn))
                                return new Range(Sheet.MergedCollection[i], Sheet);
                        }

                }
                return null;
            }
        }

        /// <summary>
        /// Gets a cell which is merged with this cell, otherwise, return NULL.
        /// </summary>
        public Cell MergedWithCell
        {
            get
            {
                int colIndex;
                for (int rowIndex = this.Sheet.FirstRow; rowIndex <= this.Sheet.LastRow; rowIndex++)
                {
                    colIndex = this.Sheet.Rows[rowIndex].cells.IndexOf(this);
                    if (colIndex > -1)
                        for (int i = 0; i < Sheet.MergedCollection.Count; i++)
                        {
                            if (rowIndex >= (Sheet.MergedCollection[i].FirstRow) && rowIndex <= (Sheet.MergedCollection[i].LastRow)
                                && colIndex >= (Sheet.MergedCollection[i].FirstColumn) && colIndex <= (Sheet.MergedCollection[i].LastColumn))
                                return this.Sheet.Cell(Sheet.MergedCollection[i].FirstRow, Sheet.MergedCollection[i].FirstColumn);
                        }

                }
                return null;
            }
        }

		/// <summary>
		/// Sets number format for the current cell from string.
		/// </summary>
		/// <examples>
		/// "m/d/yy"
		/// -$#,##0.00;[Red]-$#,##0.00 
		/// ($#,##0.00);[Red]($#,##0.00) 
		/// #,##0
		/// </examples>
		public string NumberFormat
		{
			// Write-only: the string is resolved to a format index by the workbook list, and
			// GetFormatType reads that index back.
			set { this.NumberFormatIndex = this.Sheet.wb.FormatList.GetFormatIndex(value); }
		}

        /// <summary>
        /// Gets a type of a number format pattern.
        /// </summary>
		public Constants.FormatType GetFormatType
		{
			get
			{
				switch (this.NumberFormatIndex)
				{
					// Indexes 0 to 49 are classified by fixed tables; any other index is found by
					// inspecting its format string.
					case 0:
						return Constants.FormatType.General;

					case 1:
					case 2:
					case 3:
					case 4:
						return Constants.FormatType.Decimal;

					case 5:
					case 6:
					case 7:
					case 8:
					case 41:
					case 42:
					case 43:
					case 44:
						return Constants.FormatType.Currency;

					case 9:
					case 10:
						return Constants.FormatType.Percent;

					case 11:
					case 48:
						return Constants.FormatType.Scientific;

					case 12:
					case 13:
						return Constants.FormatType.Fraction;

					case 14:
					case 15:
					case 16:
					case 17:
					case 18:
					case 19:
					case 20:
					case 21:
					case 22:
					case 45:
					case 46:
					case 47:
						return Constants.FormatType.DateTime;

					case 49:
						return Constants.FormatType.Text;

					// формат не из стандартного набора
					//анализируем
					default:
						{
							// Walks the format string, leaving out quoted literals, bracketed
							// sections such as colour names, and backslash-escaped characters, so
							// that only format codes are tested.
							string sFormat = this.Sheet.wb.FormatList.GetFormat(this.NumberFormatIndex);
							StringBuilder sb = new StringBuilder();
							StringBuilder quotedString = new StringBuilder();
							bool isString = false;
							bool isBrackets = false;
							for (int i = 0; i < sFormat.Length; i++)
							{
								if (sFormat[i] == '"')
								{
									if (isString)
									{
										// A quoted literal equal to the current culture's currency
										// symbol classifies the format as Currency straight away.
										if (quotedString.ToString() == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol)
											return Constants.FormatType.Currency;
										quotedString = new StringBuilder();
									}
									isString = !isString;
								}
								else
								{
									if (isString == false)
									{
										if (sFormat[i] == '[')
											isBrackets = true;
										else if (sFormat[i] == ']')
											isBrackets = false;
										else if (isBrackets == false)
										{
											if (sFormat[i] == '\\')
												i++; //не забываем что \ это защита спец символа от формата, соответственно и мы ее игнорируем
											else
												sb.Append(sFormat[i]);
										}
									}
									else
										quotedString.Append(sFormat[i]);
								}
							}
							sFormat = sb.ToString();
							//анализируем
							if (sFormat.IndexOf('d') > -1 || sFormat.IndexOf('m') > -1 || sFormat.IndexOf('y') > -1 || sFormat.IndexOf('h') > -1 || sFormat.IndexOf('s') > -1)
								return Constants.FormatType.DateTime;

							if (sFormat.IndexOf('e') > -1 || sFormat.IndexOf('E') > -1)
								return Constants.FormatType.Scientific;

							if (sFormat.IndexOf(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol) > -1)
								return Constants.FormatType.Currency;

							if (sFormat.IndexOf("?/") > -1)
								return Constants.FormatType.Fraction;

							if (sFormat.IndexOf('%') > -1)
								return Constants.FormatType.Percent;

							//неопределенны формат , либо NUMBER
							return Constants.FormatType.Unknown;
						}
				}
			}
		}

		/// <summary>
		/// Gets or sets value of an(a) cell as DateTime data type.
		/// </summary>
		public DateTime ValueAsDateTime
		{
			get
			{
				// Only numeric cells convert; the number is read as an OLE Automation date, for
				// example 1.5 is noon on 31 December 1899.
				if (this.ValueKind == Constants.CellType.NUMBER || this.ValueKind == Constants.CellType.RK)
					return DateTime.FromOADate(this.Number);
				else
					throw new XLSException("Error of cell value conversion to DateTime type");
			}
			set
			{
				// Stored as the OA date double, so the cell becomes NUMBER and needs a date number
				// format to display as a date.
				this.Value = value.ToOADate();
			}
		}
	}
}
