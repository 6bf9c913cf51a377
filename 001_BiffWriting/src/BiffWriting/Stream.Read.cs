/*
 * Reads a BIFF workbook stream, taken from a compound-file sector chain, into an XLSWorkBook, and
 * writes a workbook back out through the same instance. LoadWorkbook runs ReadGlobals and then
 * ReadSheet for each sheet, and ReadSheet passes each cell record to ReadCell, which resolves
 * formats through ApplyXf. The cursor in position is shared by ReadRecord and MoveTo, while
 * ReadRecordAt parses at an explicit offset. The font list, XF list, SST and shared-formula table
 * built while reading are reused when cells are parsed and again by SaveWorkbook. SaveWorkbook
 * copies spans of the original global bytes when a loaded stream is present, regenerates fonts,
 * formats, XFs and the SST, and then writes each sheet, patching its offset into its BOUNDSHEET
 * record.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Collections;
using BiffRecords;
using ac = BiffRecords;
using App.Formulas;
using FontModel;
using ag;
using Bytescout.XLS.Constants;
using Bytescout.XLS;

namespace BiffWriting
{
	// Чтение из файла
	partial class BiffWorkbookStream
	{
		/// <summary>
		/// Defaults to 0x0600 until ReadGlobals replaces it with the BOF version, so a workbook
		/// that was never loaded is saved along every "&gt;= 0x0600" path.
		/// </summary>
		private ushort biffVersion = 0x0600;

		/// <summary>
		/// ReadGlobals sets this to Unicode; it is then handed to BOUNDSHEET and FORMULA records so
		/// they can decode strings.
		/// </summary>
		private Encoding encoding = Encoding.Default;

		public BiffWorkbookStream(Stream FileStream, SectorAllocationTable FAT, uint SectorSize, uint StartSector)
			: base(FileStream, FAT, SectorSize, StartSector) {
			// The writer is created here as well, so a stream opened for reading can also be
			// saved.
			writer = new Bytescout.XLS.BaseClasses.WriteBIFFStream();

			// Workbook stream as an OLE object and initial size of it
			size = this.ChainBytes.Length;

			// Initial rule: read workbook from the first position
			position = 0;

			// Filled by ReadSheet with shared-formula bytes keyed "row,col" of the anchor cell and
			// looked up by ReadCell, so ReadSheet must store a key before ReadCell needs it.
			sharedFormulas = new Dictionary<string, byte[]>();
		}

		/// <summary>
		/// Размер распакованного потока
		/// </summary>
		[Obsolete("Use BIFF-specific methods for this stream")]
		public int Size {
			get { return size; }
		}

		public int NewSize {
			// Counts the bytes the writer holds; after SaveWorkbook this is the full output
			// length, padding included.
			get { return writer.DataSize; }
		}

		/// <summary>
		/// Текущее положение курсора для последующего чтения
		/// </summary>
		public uint Position {
			get { return position; }
		}

		/// <summary>
		/// Change cursor's (position) location
		/// </summary>
		/// <param name="offset">Offset in bytes</param>
		/// <param name="origin">SeekOrigin from where to set the offset</param>
		public void MoveTo(uint offset, SeekOrigin origin) {
			// Begin sets an absolute offset, Current adds to the cursor and End counts back from
			// size; with size 1000, MoveTo(10, End) leaves position at 990.
			switch (origin) {
				case SeekOrigin.Begin:
					position = offset;
					break;
				case SeekOrigin.Current:
					position += offset;
					break;
				case SeekOrigin.End:
					position = (uint)size - offset;
					break;
			}

			if (position < 0)
				throw new IndexOutOfRangeException("Oops! Moving before stream start");
			// Any target past the stream length throws, while landing exactly on size is allowed.
			if (position > size)
				throw new IndexOutOfRangeException("Oops! Moving after stream end");
		}

		/// <summary>
		/// «Вытаскивает» следующую часть данных с текущего положения
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public BiffRecord ReadRecord() {
			// В соответствии с заранее определёнными типами записей выбирает
			// нужную ИД и, на основе размера записи - создаёт объект
			BiffRecord Ret = BiffRecord.CreateRecord(ChainBytes, position);
			
			// Move cursor to the next record
			position += (uint)Ret.Size;

			// Если мы вышли за рамки Workbook'а - выходим
			if (position > size)
				return null;

			// A record is returned only when its end is at or before size; a record ending exactly
			// at size is still returned, and the cursor has already moved past the record even
			// when null is returned.
			return Ret;
		}

		/// <summary>
		/// «Вытаскивает» поле на заданной позиции
		/// </summary>
		public BiffRecord ReadRecordAt(int offset) {
			// The cursor is left where it is, so ReadSheet can walk records by adding each Size to
			// its own offset without disturbing position.
			var Ret = BiffRecord.CreateRecord(ChainBytes, (uint)offset);


			// Если мы вышли за рамки Workbook'а - выходим
			if (position + Ret.Size > size)
				return null;

			return Ret;
		}


		/// <summary>
		/// Читает Workbook
		/// </summary>
		internal XLSWorkBook LoadWorkbook() {
			// ReadGlobals must come first because it fills Worksheets and the font, XF and SST
			// state that ReadSheet and ReadCell depend on.
			var Ret = new XLSWorkBook();

			/// Load workbook's format information and set worksheets positions
			/// (need to substract beginning of each worksheet from the ending of the following one
			/// to get the ending marker of it)
			ReadGlobals(Ret);

			// Read every worksheet
			for (int i = 0; i < Ret.Worksheets.Count; i++) {
				ReadSheet(Ret, Ret.Worksheets[i], i);
			}

			return Ret;
		}

		/// <summary>
		/// Walks the global records from the start of the stream, logs every record's ID and offset
		/// into wb.ly, and builds fonts, XFs, formats, sheets, external links and the SST until the
		/// globals EOF.
		/// </summary>
		private void ReadGlobals(XLSWorkBook wb) {
			MoveTo(0, System.IO.SeekOrigin.Begin); // Кинул на начало потока
			// Clearing the log means a repeated load does not append a second set of record
			// locations that SaveWorkbook would then use to copy byte spans.
			wb.ly.Clear();

			// Начинаем чтение
			BiffRecord Rec = ReadRecord();
			BofRecord WorkbookType = Rec as BofRecord;

			// The first record must be a BOF of type WorkbookGlobals; anything else, including a
			// null from a stream too short for one record, is rejected.
			if (WorkbookType == null || WorkbookType.Type != BIFFTYPE.WorkbookGlobals)
				throw new System.IO.InvalidDataException("Oops! Stream has invalid data");

			// Установка версии
			biffVersion = WorkbookType.Version;

			// Encoding set
			encoding = Encoding.Unicode;
			// wb.mg holds whether the version is at least 0x0600 and is passed on below as IsV8
			// and to the XF constructor.
			wb.mg = (biffVersion >= 0x0600);


			// True from an SST record until EXTSST, so only CONTINUE records in that span are
			// appended to the SST; other CONTINUE records are ignored.
			bool bReadSST = false;

			// Locations are logged in stream order, BOF included, so SaveWorkbook can find record
			// types by scanning forward and copy the bytes between two of them.
			wb.ly.Add(new RecordLocation((ushort)Rec.ID, Rec.Offset));

			// New lists are made on every load so the index of each FONT and XF matches its order
			// in the file, as ApplyXf expects.
			fontList = new FontList();
			xfList = new XfRecordList();

			while ((Rec = ReadRecord()) != null) {
				wb.ly.Add(new RecordLocation((ushort)Rec.ID, Rec.Offset));

				switch (Rec.ID) {
					case BIFFRECORDTYPE.EOF:
						// If the stream ends without a globals EOF, the loop ends on null and none
						// of these steps run, leaving the SST unmerged and textConverter unset.
						if (sst != null)
							sst.MergeContinueRecords();
						wb.DefaultFont = fontList[0].zs().Font;

						textConverter = new RichTextHtmlConverter(fontList);
						return;

					case BIFFRECORDTYPE.FILEPASS:
						throw new XLSException("The file is protected by the password. This function is not supported");

					case BIFFRECORDTYPE.FONT:
						fontList.sb(new FontSpecification(Rec.CopyRecordBytes()));
						break;

					case BIFFRECORDTYPE.BOUNDSHEET:
						ac.BoundSheetRecord bs1 = (ac.BoundSheetRecord)Rec;
						// Only BOUNDSHEET type 0 becomes a Worksheet, so Worksheets indexes can
						// differ from the order of BOUNDSHEET records when other sheet types
						// exist.
						if (bs1.Type == 0) {
							bs1.IsV8 = wb.mg;
							bs1.UseEncoding = encoding;

							wb.Worksheets.mo(new Worksheet(bs1, wb));
						}
						break;

					case BIFFRECORDTYPE.EXTERNNAME:
						// EXTERNNAME, XCT and CRN records attach to the entry most recently added
						// to wb.md, which receives each SUPBOOK; those that appear before any
						// SUPBOOK are dropped.
						if (wb.md.Count > 0) {
							ac.ExternName ExternName = (ac.ExternName)Rec;
							ExternName.SBType = wb.md[wb.md.Count - 1].SBType;

							wb.md[wb.md.Count - 1].AddExternName(ExternName);
						}
						break;

					case BIFFRECORDTYPE.XCT:
						if (wb.md.Count > 0) {
							wb.md[wb.md.Count - 1].AddSheetBlock((ac.XctRecord)Rec);
						}
						break;

					case BIFFRECORDTYPE.CRN:
						if (wb.md.Count > 0) {
							wb.md[wb.md.Count - 1].AddCrnToLastBlock((ac.CrnRecord)Rec);
						}
						break;

					case BIFFRECORDTYPE.NAME:
						// A NAME record is kept only once at least one SUPBOOK has been read.
						if (wb.md.Count > 0) {
							wb.mf.Add((ac.NameRecord)Rec);
						}
						break;

					case BIFFRECORDTYPE.EXTERNSHEET:
						// The record bytes are copied, and a later EXTERNSHEET replaces an earlier
						// one.
						wb.me = new ac.ExternSheetRecord(Rec.CopyRecordBytes());
						break;

					case BIFFRECORDTYPE.CONTINUE:
						if (bReadSST) {
							ac.ContinueRecord Cn = (ac.ContinueRecord)Rec;
							sst.AddContinueRecord(Cn);
						}
						break;

					case BIFFRECORDTYPE.EXTSST:
						bReadSST = false;
						break;

					case BIFFRECORDTYPE.SST:
						sst = (ac.SstRecord)Rec;
						bReadSST = true;
						break;

					case BIFFRECORDTYPE.FORMAT:
						wb.FormatList.SetFormat((ac.FormatRecord)Rec);
						break;

					case BIFFRECORDTYPE.XF:
						// Each XF is parsed with the version flag, because the XF layout differs
						// between versions.
						xfList.Add(new XfRecord(wb.mg, Rec.CopyRecordBytes()));
						break;

					case BIFFRECORDTYPE.COUNTRY:
						break;

					case BIFFRECORDTYPE.SUPBOOK:
						wb.md.Add((ac.SupBook)Rec);
						break;

					case BIFFRECORDTYPE.STYLE:
						break;
				}
			}
		}

		/// <summary>
		/// Reads one sheet in two passes: the first walks every record up to EOF for sheet
		/// settings, and the second reads rows and cells, using the DBCELL addresses from INDEX
		/// when present or a linear scan otherwise.
		/// </summary>
		public void ReadSheet(XLSWorkBook wb, Worksheet ws, int i) {
			MoveTo(ws.mw, System.IO.SeekOrigin.Begin);

			// check for the end of worksheet position. Можно оптимизировать считывание таким образом, что, если достаточно данных считано - то остальное считывать не нужно
			if (i < wb.Worksheets.Count - 1) {
				// A sheet's end position is the start of the next sheet; the last sheet's end is
				// taken from its EOF below.
				ws.mx = (int)wb.Worksheets[i + 1].mw;
			}
			
			BofRecord EntryCheck = ReadRecord() as BofRecord;
			
			// The sheet must begin with a Worksheet BOF, otherwise reading stops with a general
			// exception.
			if (EntryCheck == null || EntryCheck.Type != BIFFTYPE.Worksheet) {
				throw new System.Exception("Worksheet reading error");
			}

			BiffRecord rec;
			// Stays empty unless an INDEX record supplies DBCELL addresses, and this decides which
			// cell-reading path runs.
			uint[] Cu = new uint[] { };

			// set position after record we've entered
			int pos = ((ac.BiffRecord)EntryCheck).Offset + EntryCheck.Size;

			// Advances its own offset rather than the cursor, logging each record's location in
			// ws.mu until the sheet EOF.
			while (!((rec = ReadRecordAt(pos)) is ac.EofRecord)) {
				ws.mu.Add(new RecordLocation((ushort)rec.ID, rec.Offset));

				pos += rec.Size;

				switch (rec.ID) {
					case BIFFRECORDTYPE.INDEX:
						ac.IndexRecord RI = (ac.IndexRecord)rec;
						RI.IsV8 = wb.mg;
						ws.my = (int)RI.FirstExistingRow;
						// INDEX gives the row after the last used row, so one is subtracted; with
						// a stored value of 10 the last row is 9.
						ws.mz = (int)RI.LastExistingRow - 1;
						Cu = RI.DbCellAddresses;
						break;
					case BIFFRECORDTYPE.DEFAULTROWHEIGHT:
						ws.ng = ((ac.RowHeightRecord)rec).Height;
						break;
					case BIFFRECORDTYPE.DEFCOLWIDTH:
						// DEFCOLWIDTH counts characters and is scaled by 256 into the
						// 1/256-character units that STANDARDWIDTH already uses; whichever record
						// comes later wins.
						ws.nh = (uint)(((ac.DefaultColWidthRecord)rec).Width * 256);
						break;
					case BIFFRECORDTYPE.COLINFO:
						ac.ColInfoRecord CI = (ac.ColInfoRecord)rec;
						// The column range is inclusive: a COLINFO for columns 2 to 4 sets width
						// and XF on three columns.
						for (int j = CI.FirstColRange; j <= CI.LastColRange; j++) {
							ws.Columns[j].widthUnits = CI.Width;
							ApplyXf(ws, ref ws.Columns[j].cellFormat, ref ws.Columns[j].fontInfo, ref ws.Columns[j].numberFormatIndex, CI.XF);

						}
						break;
					case BIFFRECORDTYPE.DIMENSIONS:
						ac.DimensionsRecord Dim = (ac.DimensionsRecord)rec;
						Dim.IsV8 = (biffVersion >= 0x0600);
						ws.nb = Dim.LastColumn;
						break;
					case BIFFRECORDTYPE.STANDARDWIDTH:
						ws.nh = ((ac.StandardWidthRecord)rec).Width;
						break;
					case BIFFRECORDTYPE.WINDOW2:
						ws.ViewOptions.options = ((ac.Window2Record)rec).Flags;
						break;
					case BIFFRECORDTYPE.MERGEDCELLS:
						ac.MergedCellsRecord MC = (ac.MergedCellsRecord)rec;
						for (ushort c = 0; c < MC.CellRangesNumber; c++) {
							ws.MergedCollection.Add(MC.im(c));
						}
						break;
				}
			}
			// The EOF record that ended the loop is logged too.
			ws.mu.Add(new RecordLocation((ushort)rec.ID, rec.Offset));


			// if we're reared the end of stream - write pointer to the end
			if (wb.Worksheets.Count - 1 == i && rec.ID == BIFFRECORDTYPE.EOF) {
				// When the last sheet ends on EOF, its end is the EOF offset plus the 4-byte
				// header plus one.
				ws.mx = rec.Offset + 4 + 1;
			}

			#region 
			// Read all other records

			MoveTo(ws.mw, System.IO.SeekOrigin.Begin);

			rec = ReadRecord();
			
			// Fast path: each DBCELL locates one block of ROW records and the cell records that
			// follow it.
			if (Cu.Length > 0) {
				try {
					for (int i1 = 0; i1 < Cu.Length; i1++) {
						ac.DbCellRecord RowStart = (ac.DbCellRecord)ReadRecordAt((int)Cu[i1]);
						// RowAddress is used as the absolute offset of the block's first ROW
						// record.
						pos = RowStart.RowAddress;

						// Row установлена на начало блока данных ДАННОЙ строки
						while (true) {
							//Row строки, потом Blank-и, потом выход
							ac.BiffRecord testpos = ReadRecordAt(pos); // check current position
							pos += testpos.Size;

							// Reading stops at the first record that is not a ROW, and the cell
							// scan then restarts from the DBCELL's first cell address.
							if (!(testpos is ac.RowRecord))
								break;
							ac.RowRecord RowIn = testpos as ac.RowRecord;

							ws.Rows[RowIn.RowIndex].heightUnits = RowIn.RowHeight;
							// Bit 0x80 of the ROW flags marks a row carrying its own XF, which is
							// then applied to the whole row.
							if ((RowIn.Flags & 0x80) == 0x80) {
								// Нашли оформление строки
								ApplyXf(ws, ref ws.Rows[RowIn.RowIndex].cellFormat, ref ws.Rows[RowIn.RowIndex].fontInfo, ref ws.Rows[RowIn.RowIndex].numberFormatIndex, RowIn.XFormat);
								// Пополнять/менять defaultXF - НЕ НУЖНО, так как дефолт как правило не используется явно, как только начинает использоваться - то тут же state.XF=15;
							}
						}

						// Col установлена на начало данных ДАННОЙ строки
						pos = (int)RowStart.CellAddresses[0];

						// Cell records are read until the next DBCELL closes the block; EOF ends
						// the block as well and, for the last sheet, also sets the sheet's end.
						while (true) {
							// цифры, "string", формулы(они тоже числа с наследием от "string"'овых), VALUE-ERROR в формулах
							ac.BiffRecord Cell = ReadRecordAt(pos);
							pos += Cell.Size;

							if (Cell is ac.DbCellRecord)
								break; //встретили следующий Index, на его основании и бежим дальше
							else if (Cell is ac.EofRecord) {
								// if we're reared the end of stream - write pointer to the end
								if (i != wb.Worksheets.Count - 1)
									break;
								// On the last sheet the end is the EOF offset plus its 4-byte
								// header.
								ws.mx = Cell.Offset + 4;
								break;
							}
							else if (Cell is ac.ArrayFormulaRecord) {
								if (ws.FormulaArray == null) {
									ws.FormulaArray = new Dictionary<string, ac.ArrayFormulaRecord>();
								}
								ac.ArrayFormulaRecord CF = (ac.ArrayFormulaRecord)Cell;
								// Array formula and TABLE records are kept by their "row,col" of
								// the first cell; a repeated key makes Add throw, which drops to
								// the linear fallback.
								ws.FormulaArray.Add(CF.FirstRowIndex.ToString() + "," + CF.FirstColumnIndex.ToString(), CF);
							}
							else if (Cell is ac.TableRecord) {
								if (ws.nj == null) {
									ws.nj = new Dictionary<string, ac.TableRecord>();
								}
								ac.TableRecord SF = (ac.TableRecord)Cell;
								ws.nj.Add(SF.FirstRowIndex.ToString() + "," + SF.FirstColumnIndex.ToString(), SF);
							}
							else {
								ac.CellRecord CellIn = Cell as ac.CellRecord;
								if (CellIn != null) {
									if (CellIn.ID == BIFFRECORDTYPE.FORMULA) {
										// A shared formula holds only a reference token to its
										// anchor cell; the second argument to CreateToken is 2 for
										// version 0x0600 or later and 1 otherwise.
										if (((ac.FormulaRecord)CellIn).SharedFormula) {
											ExpressionRef Af;
											if (biffVersion >= 0x0600) {
												Af = (ExpressionRef)FormulaToken.CreateToken(((ac.FormulaRecord)CellIn).Formula, 2);
											}
											else {
												Af = (ExpressionRef)FormulaToken.CreateToken(((ac.FormulaRecord)CellIn).Formula, 1);
											}

											uint row = Af.Row;
											uint col = Af.Col;

											// The first cell that points at an anchor reads the
											// record right after it as SHRFMLA and stores its
											// formula bytes; later cells reuse the stored bytes.
											if (!sharedFormulas.ContainsKey(row.ToString() + "," + col.ToString())) {
												ac.SharedFormulaRecord SF = ReadRecordAt(pos) as ac.SharedFormulaRecord;
												sharedFormulas.Add(row.ToString() + "," + col.ToString(), SF.Formula);
												pos += SF.Size; //ожидаем что ShareFormula-рекорд следом только и идёт
											}
										}
									}
									ReadCell(ws, CellIn);
								}
							}
						}
					}
				} catch (Exception) {
					// Any failure in the DBCELL path empties Cu, so the linear scan below rereads
					// the whole sheet.
					Cu = new uint[] { };
				}
			}

			// Linear fallback: reads from the sheet BOF with the shared cursor and passes each
			// cell record to ReadCell until EOF.
			if (Cu.Length == 0) {
				MoveTo(ws.mw, System.IO.SeekOrigin.Begin);
				rec = ReadRecord();

				do {
					BiffRecord rt = ReadRecord();
					// если был встречен EOF Worksheet'а - выходим из цикла
					if (rt is ac.EofRecord) {
						// if we're reared the end of stream - write pointer to the end
						if (i != wb.Worksheets.Count - 1)
							return;
						// On the last sheet the end is the EOF offset plus its 4-byte header.
						ws.mx = rt.Offset + 4;
						return;
					}
					ac.CellRecord Cell = rt as ac.CellRecord;

					if (Cell != null)
						ReadCell(ws, Cell);
				} while (true);
			}
			#endregion
		}

		/// <summary>
		/// Stores the raw XF index, applies the resolved format and font, and then sets the value
		/// and kind according to the record type.
		/// </summary>
		internal void ReadCell(Worksheet ws, CellRecord Cell) {
			ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).DefaultStyleIndex = Cell.XFormat;

			ApplyXf(ws, ref ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).FormatInfo, ref ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).FontInfo, ref ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).NumberFormatIndex, Cell.XFormat);

			switch (Cell.ID) {
				case BIFFRECORDTYPE.NUMBER:
					ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).ValueKind = CellType.NUMBER;
					ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).Number = ((ac.NumberRecord)Cell).Value;
					break;

				case BIFFRECORDTYPE.LABEL:
					ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).ValueKind = CellType.LABEL;
					ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).Text = ((ac.LabelRecord)Cell).Value;

					break;
				case BIFFRECORDTYPE.LABELSST:
					ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).ValueKind = CellType.LABEL;
					// подтягиваю строку из SST
					ac.SstItem Str = sst.GetEntry(((ac.LabelSstRecord)Cell).SSTIndex);
					ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).Text = Str.Value;
					if (Str.HasFormatting) {
						ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).FormattedText = textConverter.ToHtml(Str.Value, Str.FormattingRuns, ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).FontInfo);
					}
					break;
				case BIFFRECORDTYPE.RSTRING:
					ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).ValueKind = CellType.LABEL;
					ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).Text = ((ac.RstringRecord)Cell).Value;
					ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).FormattedText = textConverter.ToHtml(((ac.RstringRecord)Cell).Value, ((ac.RstringRecord)Cell).FormattingRuns, ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).FontInfo);
					break;
				case BIFFRECORDTYPE.RK:
					ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).ValueKind = CellType.RK;
					ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).Number = ((ac.RkRecord)Cell).Value;

					break;
				case BIFFRECORDTYPE.MULRK:
					// MULRK covers consecutive columns from ColumnIndex to LastColumnIndex
					// inclusive, and each column gets its own XF and RK value.
					for (ushort i = Cell.ColumnIndex; i <= ((ac.MulRkRecord)Cell).LastColumnIndex; i++) {
						ws.Cell((int)Cell.RowIndex, (int)i).ValueKind = CellType.RK;
						ws.Cell((int)Cell.RowIndex, (int)i).DefaultStyleIndex = ((ac.MulRkRecord)Cell).GetXFormat(i);
						ApplyXf(ws, ref ws.Cell((int)Cell.RowIndex, (int)i).FormatInfo, ref ws.Cell((int)Cell.RowIndex, (int)i).FontInfo, ref ws.Cell((int)Cell.RowIndex, (int)i).NumberFormatIndex, ws.Cell((int)Cell.RowIndex, (int)i).DefaultStyleIndex);
						ws.Cell((int)Cell.RowIndex, (int)i).Number = ((ac.MulRkRecord)Cell).GetRkValue(i);
					}
					break;
				case BIFFRECORDTYPE.BLANK:
					ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).ValueKind = CellType.BLANK;
					break;
				case BIFFRECORDTYPE.MULBLANK:
					for (ushort i = Cell.ColumnIndex; i <= ((ac.MulBlankRecord)Cell).LastColumnIndex; i++) {
						ws.Cell((int)Cell.RowIndex, (int)i).ValueKind = CellType.BLANK;
						ws.Cell((int)Cell.RowIndex, (int)i).DefaultStyleIndex = ((ac.MulBlankRecord)Cell).GetXFormat(i);
						ApplyXf(ws, ref ws.Cell((int)Cell.RowIndex, (int)i).FormatInfo, ref ws.Cell((int)Cell.RowIndex, (int)i).FontInfo, ref ws.Cell((int)Cell.RowIndex, (int)i).NumberFormatIndex, ws.Cell((int)Cell.RowIndex, (int)i).DefaultStyleIndex);
					}
					break;
				case BIFFRECORDTYPE.BOOLERR:
					// ValueType 0 holds a boolean where a value of 1 means true; any other
					// ValueType holds an error code, which is stored as ErrorCode, as Number and
					// as the text from ErrorText.lg.
					if (((ac.BoolErrRecord)Cell).ValueType == 0) {
						ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).Value = ((ac.BoolErrRecord)Cell).Value == 1;
					}
					else {
						ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).ErrorCode = ((ac.BoolErrRecord)Cell).Value;
						ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).Number = ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).ErrorCode;
						ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).Text = ErrorText.lg(ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).ErrorCode);
						ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).ValueKind = CellType.BOOLERR;
					}
					break;

				case BIFFRECORDTYPE.FORMULA:
					((ac.FormulaRecord)Cell).UseEncoding = encoding;
					// The cached result sets FormulaResultType: 0 for a string, 1 for a boolean, 2
					// for an error, 3 for an empty result and 5 for a number.
					object val = ((ac.FormulaRecord)Cell).Value;
					if (val == null) {
						ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).Text = string.Empty;
						ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).FormulaResultType = 3;
					} else if (val is double) {
						ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).Number = (double)val;
						ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).FormulaResultType = 5;
					} else if (val is FORMULAERROR) {
						ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).ErrorCode = (byte)val;
						ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).Number = (byte)val;
						ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).Text = ErrorText.lg((byte)val);
						ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).FormulaResultType = 2;
					} else if (val is bool) {
						ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).Number = ((bool)val) ? 1 : 0;
						ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).Text = val.ToString();
						ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).FormulaResultType = 1;
					}
					else if (val is string) {
						ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).Text = (string)val;
						ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).FormulaResultType = 0;
					}
					if (((ac.FormulaRecord)Cell).SharedFormula) {
						ExpressionRef Af;
						if (biffVersion >= 0x0600) {
							Af = (ExpressionRef)FormulaToken.CreateToken(((ac.FormulaRecord)Cell).Formula, 2);
						} else {
							Af = (ExpressionRef)FormulaToken.CreateToken(((ac.FormulaRecord)Cell).Formula, 1);
						}

						uint row = Af.Row;
						uint col = Af.Col;
						uint CRow = Cell.RowIndex;
						uint CCol = ((ac.FormulaRecord)Cell).ColumnIndex;


						// The anchor's stored formula bytes are shifted to this cell's row and
						// column, which throws when the linear fallback read the cell and no key
						// was stored for its anchor.
						ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).FormulaBytes = FormulaCodec.ShiftFormulaRefs(sharedFormulas[row.ToString() + "," + col.ToString()], CRow, CCol);
					}
					else {
						ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).FormulaBytes = ((ac.FormulaRecord)Cell).Formula;
					}
					ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).ValueKind = CellType.FORMULA;
					ws.Cell((int)Cell.RowIndex, (int)Cell.ColumnIndex).ExtraFlags = ((ac.FormulaRecord)Cell).Flags;
					break;

			}

		}

		/// <summary>
		/// Чтение формата ячейки по переданному Xf-индексу и опционально
		/// определение кодировки
		/// </summary>
		/// <param name="ws">Worksheet parsed</param>
		/// <param name="oncf">Object to return data to</param>
		/// <param name="codef">Encoding to get</param>
		/// <param name="xfindex">XF index in CXF</param>
		private void ApplyXf(Worksheet ws, ref CellFormat oncf, ref FontDescriptor codef, ref ushort npoi, ushort xfindex) {
			// XF 15 leaves the passed format, font and number format untouched; it is the
			// sixteenth XF, which RegisterFormats creates as the cell XF when a workbook starts
			// with no XF list.
			if (xfindex != 15) {
				XfRecord goodXF = xfList[xfindex];
				oncf = ws.wb.CellFormatList.AddToList(goodXF.ToCellFormat());
				npoi = goodXF.NumberFormatIndex;
				// Font indexes up to 4 leave the font unchanged, while higher ones are reduced by
				// one before indexing fontList, because BIFF numbering has no font 4; for example,
				// index 5 maps to list entry 4.
				if (goodXF.FontRecordIndex > 4) {
					codef = ws.wb.FontList.AddToList(fontList[goodXF.FontRecordIndex - 1].zs());
				}
			}
		}

		#region XLSWorkbook - writing functionality

		/// <summary>
		/// Запись в OLE объект
		/// </summary>
		public void SaveWorkbook(XLSWorkBook wb) {
			// Builds the whole output in writer: global records, either copied in spans from the
			// loaded bytes or generated, then BOUNDSHEETs, external references and the SST, and
			// then each sheet, whose offset is patched into its BOUNDSHEET.
			Worksheet ws;

			// Unless a sheet with this exact name exists, one is added with 15 rows of bold red
			// 12-point text in column 0.
			if (wb.Worksheets.ByName("Bytescout XLS DEMO") == null) {
				ws = wb.Worksheets.Add("Bytescout XLS DEMO");
				for (int i = 0; i < 15; i++) {
					ws.Cell(i, 0).Value = @"MADE WITH DEMO VERSION OF Bytescout XLS library for .NET version 1.32";
					ws.Cell(i, 0).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
					ws.Cell(i, 0).FontColor = System.Drawing.Color.Red;
				}
			}

			// The writer is cleared first, so the output holds only what this call writes.
			writer.Clear();

			uint nAllStrings = 0;

			List<byte> bSST = new List<byte>();


			#region automatic behaivior for existing workbook
			// Нужно проанализировать сколько "неизменных" данных мы можем переносить из вхождённого файла в выходной
			// Можно для неизменнённых листов
			int ind = 0;
			int i1, i2;

			byte[] dataBlock = new byte[] { };

			// Copy path, used when bytes were loaded and ReadGlobals logged records; it relies on
			// the log containing FONT, STYLE and BOUNDSHEET records in that order.
			if (ChainBytes != null && wb.ly.Count > 0) {
				i1 = wb.ly[0].ro;
				ind = 1;
				while (wb.ly[ind].rn != (ushort)BIFFRECORDTYPE.FONT) {
					ind++;
				}

				i2 = wb.ly[ind].ro;

				dataBlock = new byte[i2 - i1];
				// Copies the original bytes from the first logged record (BOF) up to, but not
				// including, the first FONT.
				System.Array.Copy(ChainBytes, i1, dataBlock, 0, dataBlock.Length);
				writer.ms(dataBlock);
				

				// RegisterFormats must run before fonts and XFs are written, because it adds
				// entries for every column, row and cell format.
				RegisterFormats(wb);

				if (biffVersion >= 0x0600)
					nAllStrings = CollectSharedStrings(wb);

				WriteFontRecords();
				WriteBuiltInFormats(wb.FormatList);
				WriteXfRecords();

				while (wb.ly[ind].rn != (ushort)BIFFRECORDTYPE.STYLE) {
					ind++;
				}

				// The original span from the first STYLE up to the first BOUNDSHEET is copied in
				// place of the STYLE records that are generated on the new-file path.
				i1 = wb.ly[ind].ro;

				while (wb.ly[ind].rn != (ushort)BIFFRECORDTYPE.BOUNDSHEET) {
					ind++;
				}

				i2 = wb.ly[ind].ro;

				dataBlock = new byte[i2 - i1];
				System.Array.Copy(ChainBytes, i1, dataBlock, 0, dataBlock.Length);
				writer.ms(dataBlock);


				// The SST bytes are built now, with the current output length passed as textLen
				// for the EXTSST offsets, and are written further down.
				bSST = BuildSstRecord(nAllStrings, writer.DataSize);
			} else {
				RegisterFormats(wb);

				// New-file path: writes a workbook-globals BOF, WINDOW1, fonts, formats, XFs and
				// one STYLE record.
				writer.mr(BIFFTYPE.WorkbookGlobals);
				
				WriteWindowRecord(wb);

				if (biffVersion >= 0x0600)
					nAllStrings = CollectSharedStrings(wb);

				WriteFontRecords();

				
				WriteBuiltInFormats(wb.FormatList);

				WriteXfRecords();

				WriteStyles();

				bSST = BuildSstRecord(nAllStrings, writer.DataSize);
			}

			#endregion


			#region Перезаписывание Worksheet'ов
			for (int i = 0; i < wb.Worksheets.Count; i++) {
				// The BOUNDSHEET about to be written starts at DataSize, and its 4-byte stream
				// position follows the 4-byte header, so this marks the field patched later.
				wb.Worksheets[i].mv = writer.DataSize + 4;
				WriteBoundSheet(wb.Worksheets[i].Name, 0);
			}
			#endregion




			// Copy all custom records from old file if any
			if (ind != 0) {
				while (wb.ly[ind].rn == (ushort)BIFFRECORDTYPE.BOUNDSHEET) ind++;

				// Copying resumes at the first logged record after the original BOUNDSHEETs.
				i1 = wb.ly[ind].ro;

				while (wb.ly[ind].rn != (ushort)BIFFRECORDTYPE.SST
					&& ind < wb.ly.Count - 1)
					ind++;

				// When an SST was found before the last entry, everything from there up to the SST
				// is copied.
				if (ind < wb.ly.Count - 1) {
					i2 = wb.ly[ind].ro;

					dataBlock = new byte[i2 - i1];
					System.Array.Copy(ChainBytes, i1, dataBlock, 0, dataBlock.Length);
					writer.ms(dataBlock);
				} else {
					// With no SST found, versions before 0x0600 copy up to the last logged record,
					// exclusive, and ind is reset so the tail copy below is skipped.
					if (biffVersion < 0x0600) {
						// Copy until the last record
						i2 = wb.ly[wb.ly.Count - 1].ro;

						dataBlock = new byte[i2 - i1];
						System.Array.Copy(ChainBytes, i1, dataBlock, 0, dataBlock.Length);
						writer.ms(dataBlock);
					}
					ind = 0;
				}
			}

			// Write all ExternSheet, name and so on records
			if (wb.me != null) {
				// SUPBOOK records are written from wb.md, followed by the EXTERNSHEET, and only
				// when an EXTERNSHEET was read.
				for (int i = 0; i < wb.md.Count; i++) {
					writer.ms(wb.md[i].ToBytes());
				}
				writer.ms(wb.me.CopyRecordBytes());
			}

			// OK. Copy needed data blocks from old file

			if (biffVersion >= 0x0600)
				writer.ms(bSST.ToArray());

			// Tail copy: starts after the record with ID 0x00FF and copies up to the globals EOF,
			// skipping each run of records with IDs 2172 and 2173.
			if (ind != 0 && biffVersion >= 0x0600) {
				while (ind < wb.ly.Count && wb.ly[ind].rn != 0x00FF)
					ind++;

				if (ind < wb.ly.Count) {
					i1 = wb.ly[ind + 1].ro;

					while (wb.ly[ind].rn != (ushort)BIFFRECORDTYPE.EOF) {
						if (wb.ly[ind].rn == 2172)
						{
							i2 = wb.ly[ind].ro;
							dataBlock = new byte[i2 - i1];
							System.Array.Copy(ChainBytes, i1, dataBlock, 0, dataBlock.Length);
							writer.ms(dataBlock);

							while (wb.ly[ind].rn == 2172 || wb.ly[ind].rn == 2173)
								ind++;
							i1 = wb.ly[ind].ro;
						} else {
							ind++;
						}
					}

					// The last span ends at the EOF record itself, so the original EOF is not
					// copied.
					i2 = wb.ly[ind].ro;
					dataBlock = new byte[i2 - i1];
					System.Array.Copy(ChainBytes, i1, dataBlock, 0, dataBlock.Length);
					writer.ms(dataBlock);
				}
			}

			writer.mt();

			// Пишем Worksheet'ы и проставляем их смещения в BOUNDSHEET
			for (int i = 0; i < wb.Worksheets.Count; i++) {
				// Each sheet's current output offset is written into the position field reserved
				// in its BOUNDSHEET, and then the sheet's bytes are appended at that offset.
				writer.mr(BitConverter.GetBytes((uint)writer.DataSize), wb.Worksheets[i].mv);
				writer.ms(new WorksheetBiffWriter(wb.Worksheets[i], (uint)writer.DataSize, ChainBytes, biffVersion, sharedStrings, textConverter).GetData());
			}

			// Output shorter than 4096 bytes is padded with zeros to 4096; compound files keep
			// streams below that size in the mini stream.
			if (writer.DataSize < 4096) {
				byte[] padding = new byte[4096 - writer.DataSize];
				writer.ms(padding);
			}
		}

		/// <summary>
		/// Запись форматов ячеек
		/// </summary>
		private void RegisterFormats(XLSWorkBook wb) {
			// Если данные в Workbook'е отсутствуют - создаём их
			if (fontList == null) {
				// Fonts
				fontList = new FontList();

				// Five default fonts are created when no workbook was loaded.
				for (int i = 0; i < 5; i++)
					fontList.sb(new FontSpecification());
			}

			if (xfList == null) {
				// Formats
				xfList = new XfRecordList();

				var xf = new XfRecord(Bytescout.XLS.Constants.XF_TYPE_PROT.StyleRec);

				// Fifteen style XFs share one object and are followed by one cell XF, which makes
				// index 15 the default cell XF.
				for (int i = 0; i <= 14; i++)
					xfList.Add(xf);

				xfList.Add(new XfRecord(Bytescout.XLS.Constants.XF_TYPE_PROT.CellRec));
			}

			// Выделение места под форматы
			for (int i = 0; i < wb.Worksheets.Count; i++) {
				for (int j = 0; j < wb.Worksheets[i].Columns.Count; j++) {
					Column cl = wb.Worksheets[i].Columns[j];
					// Every column, used row and existing cell gets an XF index from RegisterXf,
					// so matching combinations share one XF.
					cl.defaultXfIndex = RegisterXf(cl.fontInfo, cl.cellFormat, cl.numberFormatIndex);
				}
				if (wb.Worksheets[i].FirstRow > -1) {
					for (int j = wb.Worksheets[i].FirstRow; j <= wb.Worksheets[i].LastRow; j++) {
						Row rw = wb.Worksheets[i].Rows[j];
						rw.defaultXfIndex = RegisterXf(rw.fontInfo, rw.cellFormat, rw.numberFormatIndex);
						if (wb.Worksheets[i].Rows[j].colMin > -1) {
							for (int k = wb.Worksheets[i].Rows[j].colMin; k <= wb.Worksheets[i].Rows[j].colMax; k++) {
								Cell cel = wb.Worksheets[i].Rows[j][k];
								if (cel != null)
									cel.DefaultStyleIndex = RegisterXf(cel.FontInfo, cel.FormatInfo, cel.NumberFormatIndex);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds the font or finds it, takes its index and then finds or adds an XF for that font,
		/// format and number format.
		/// </summary>
		private ushort RegisterXf(FontDescriptor Font, CellFormat Format, ushort numberFormat) {
			int i = fontList.sb(Font);
			return (ushort)xfList.FindOrAdd(Format, i, numberFormat);
		}

		/// <summary>
		/// Запись SST-блока и возврат количества строк
		/// </summary> 
		internal uint CollectSharedStrings(XLSWorkBook wb) {
			// Collects the LABEL cells of every sheet into sharedStrings and returns the total
			// count of such cells; it also builds a fresh converter over the current font list.
			SharedStringContext x = new SharedStringContext();
			sharedStrings = new SortedList<int, SharedString>();
			textConverter = new RichTextHtmlConverter(fontList);
			uint nAllStrings = 0;
			for (int i = 0; i < wb.Worksheets.Count; i++) {
				if (wb.Worksheets[i].FirstRow > -1) {
					for (int j = wb.Worksheets[i].FirstRow; j <= wb.Worksheets[i].LastRow; j++) {
						// A row whose colMin is -1 has no cells, and the k > -1 test skips it.
						for (int k = wb.Worksheets[i].Rows[j].colMin; k > -1 && k <= wb.Worksheets[i].Rows[j].colMax; k++) {
							if (wb.Worksheets[i].Cell(j, k).Value != null) {
								if (wb.Worksheets[i].Cell(j, k).ValueKind == CellType.LABEL) {
									// Each LABEL cell is counted, including duplicates, which
									// gives the SST total; the unique count comes from
									// sharedStrings.
									nAllStrings++;
									SharedString str;
									if (wb.Worksheets[i].Cell(j, k).ValueFormatted == "" || wb.Worksheets[i].Cell(j, k).ValueFormatted == null) {
										str = new SharedString(wb.Worksheets[i].Cell(j, k).Text);
									} else {
										byte[] x1 = textConverter.EncodeHtmlRuns(wb.Worksheets[i].Cell(j, k).ValueFormatted, wb.Worksheets[i].Cell(j, k).FontInfo);
										str = new SharedString(wb.Worksheets[i].Cell(j, k).Text, x1);
									}

									// Strings are keyed by their hash code, so one with an equal
									// hash is added only once, and the SortedList puts the SST in
									// ascending hash order.
									if (!sharedStrings.ContainsKey(str.GetHashCode())) sharedStrings.Add(str.GetHashCode(), str);
								}
							}
						}
					}
				}
			}
			return nAllStrings;
		}

		/// <summary>
		/// Builds an SST followed by EXTSST, splitting each into CONTINUE records when needed; a
		/// length field is written as 0 first and patched once that record's size is known.
		/// </summary>
		internal List<byte> BuildSstRecord(uint nAllStrings, int textLen) {
			if (sharedStrings.Count > 0) {
				List<byte> data = new List<byte>();
				data.AddRange(BitConverter.GetBytes((ushort)BIFFRECORDTYPE.SST)); //id
				data.AddRange(BitConverter.GetBytes((ushort)0)); //подсчитываем как только получится, вставляем на нужное место
				// The total string count comes before the unique count.
				data.AddRange(BitConverter.GetBytes(nAllStrings));
				data.AddRange(BitConverter.GetBytes((uint)sharedStrings.Count));


				List<byte> data2 = new List<byte>();
				data2.AddRange(BitConverter.GetBytes((ushort)BIFFRECORDTYPE.EXTSST)); //id
				data2.AddRange(BitConverter.GetBytes((ushort)0)); //подсчитываем как только получится, вставляем на нужное место
				// This field makes each EXTSST bucket cover 8 strings.
				data2.AddRange(BitConverter.GetBytes((ushort)8));

				// Both running lengths include the 4-byte header of the record currently being
				// filled; the SST starts at 12 and the EXTSST at 6.
				int len = data.Count;
				int len2 = data2.Count;

				byte[] b = new byte[2];

				for (int i = 0; i < sharedStrings.Count; i++) {
					byte[] s = StringEncoder.EncodeNamedEntry(sharedStrings.Values[i]);
					// 8228 is the 4-byte header plus the 8224-byte data limit; a string that would
					// overflow starts a new CONTINUE record instead.
					if (len + s.Length > 8228) {
						// The current record's header begins len bytes before the end of data, so
						// its length sits at that point plus 2; with len 8200, 8196 is written
						// there.
						BitConverter.GetBytes((ushort)(len - 4)).CopyTo(b, 0);
						data[data.Count - len + 2] = b[0];
						data[data.Count - len + 3] = b[1];
						// Добавляем CONTINUE
						data.AddRange(BitConverter.GetBytes((ushort)BIFFRECORDTYPE.CONTINUE));
						data.AddRange(BitConverter.GetBytes((ushort)0));
						// И сбрасываем длину рекорда
						len = 4;
					}

					// А здесь пишем стандартно 8-байтовый блок
					if (Math.IEEERemainder(i, 8) == 0) {
						// Если нужно дописать EXTSST
						if (len2 + 8 > 8228) {
							BitConverter.GetBytes((ushort)(len2 - 4)).CopyTo(b, 0);
							data2[data2.Count - len2 + 2] = b[0];
							data2[data2.Count - len2 + 3] = b[1];
							// Добавляем CONTINUE
							data2.AddRange(BitConverter.GetBytes((ushort)BIFFRECORDTYPE.CONTINUE));
							data2.AddRange(BitConverter.GetBytes((ushort)0));
							// И сбрасываем длину рекорда
							len2 = 4;
						}

						// For strings 0, 8, 16 and so on, a bucket entry is added: textLen plus
						// the SST bytes written so far, then len as the position inside the
						// current record, then two zero bytes.
						data2.AddRange(BitConverter.GetBytes((uint)(textLen + data.Count)));
						data2.AddRange(BitConverter.GetBytes((ushort)len)); //заполняется смещением в листе до Unicode-строки
						data2.AddRange(BitConverter.GetBytes((ushort)0));

						len2 += 8;
					}
					data.AddRange(s);
					len += s.Length;

				}

				// The lengths of the last SST record and the last EXTSST record are patched after
				// the loop.
				BitConverter.GetBytes((ushort)(len - 4)).CopyTo(b, 0);
				data[data.Count - len + 2] = b[0];
				data[data.Count - len + 3] = b[1];
				BitConverter.GetBytes((ushort)(len2 - 4)).CopyTo(b, 0);
				data2[data2.Count - len2 + 2] = b[0];
				data2[data2.Count - len2 + 3] = b[1];

				List<byte> result = new List<byte>();
				result.AddRange(data.ToArray());
				result.AddRange(data2.ToArray());

				return result;
			}
			else {
				// With no shared strings nothing is returned, so neither SST nor EXTSST is
				// written.
				return new List<byte>();
			}
		}

		/// <summary>
		/// Запись BOUNDSHEET-записи листа
		/// </summary>
		internal void WriteBoundSheet(string name, int p)
		{
			int lenOfName = 0;
			byte[] ValueStr = StringEncoder.EncodeString(name, biffVersion >= 0x0600);
			// The data is a 4-byte stream position, a 2-byte option word and then the encoded
			// name.
			lenOfName = (6 + ValueStr.Length);
			byte[] returnArray = new byte[lenOfName + 4];

			//Save the BIFF type
			BitConverter.GetBytes((ushort)BIFFRECORDTYPE.BOUNDSHEET).CopyTo(returnArray, 0);
			BitConverter.GetBytes((ushort)lenOfName).CopyTo(returnArray, 2);
			BitConverter.GetBytes((uint)p).CopyTo(returnArray, 4);
			// The option word is written as 0, giving a visible worksheet; the position p is
			// normally 0 and patched later by SaveWorkbook.
			BitConverter.GetBytes((ushort)0).CopyTo(returnArray, 8);
			System.Array.Copy(ValueStr, 0, returnArray, 10, ValueStr.Length);

			writer.ms(returnArray);
		}

		/// <summary>
		/// Запись параметров книги
		/// </summary>
		internal void WriteWindowRecord(XLSWorkBook wb) {
			// WINDOW1 is 4 header bytes plus 18 data bytes, with fixed position, size and options.
			byte[] dat = new byte[22];

			BitConverter.GetBytes((ushort)BIFFRECORDTYPE.WINDOW1).CopyTo(dat, 0);
			BitConverter.GetBytes((ushort)(dat.Length - 4)).CopyTo(dat, 2);

			BitConverter.GetBytes((ushort)0).CopyTo(dat, 4);
			BitConverter.GetBytes((ushort)0).CopyTo(dat, 6);
			BitConverter.GetBytes((ushort)9660).CopyTo(dat, 8);
			BitConverter.GetBytes((ushort)5490).CopyTo(dat, 10);
			ushort WindowOptions = (ushort)0x0038;
			BitConverter.GetBytes(WindowOptions).CopyTo(dat, 12);
			// wb.mk is written at offset 14, between the option word and the fixed values 0, 1 and
			// 600.
			BitConverter.GetBytes(wb.mk).CopyTo(dat, 14);
			BitConverter.GetBytes((ushort)0).CopyTo(dat, 16);
			BitConverter.GetBytes((ushort)1).CopyTo(dat, 18);
			BitConverter.GetBytes((ushort)600).CopyTo(dat, 20);

			writer.ms(dat);
		}

		internal void WriteFontRecords() {
			for (int i = 0; i < fontList.Count; i++)
				writer.ms(fontList[i].GetRecord);
		}

		internal void WriteBuiltInFormats(NumberFormatTable b) {
			// FORMAT records are written for built-in indexes 5 to 8 and 41 to 44, and then for
			// every custom format.
			for (ushort i = 5; i < 9; i++)
				WriteFormatRecord(i, b.GetFormat(i));

			for (ushort i = 41; i < 45; i++)
				WriteFormatRecord(i, b.GetFormat(i));

			for (int i = 0; i < b.customFormats.Count; i++)
				WriteFormatRecord(b.customFormats.Keys[i], b.customFormats.Values[i]);
		}

		internal void WriteFormatRecord(ushort tag, string val) {
			List<byte> data = new List<byte>();
			data.AddRange(BitConverter.GetBytes((ushort)BIFFRECORDTYPE.FORMAT)); //id
			byte[] s = StringEncoder.EncodeUnicodeStringWithLength(val);
			// The record length is the encoded string plus the 2-byte format index.
			data.AddRange(BitConverter.GetBytes((ushort)(s.Length + 2))); 
			data.AddRange(BitConverter.GetBytes(tag));
			data.AddRange(s);
			writer.ms(data.ToArray());
		}

		/// <summary>
		/// Записываем XF-записи
		/// </summary>
		internal void WriteXfRecords() {
			// XFs are written in list order, so the indexes from RegisterXf match their positions
			// in the file.
			for (int i = 0; i < xfList.Count; i++) {
				writer.ms(xfList[i].GetRecord);
			}
		}

		internal void WriteStyles() {
			WriteStyleRecord();
		}

		/// <summary>
		/// One STYLE record is written with flag 0x8000 set and XF index 0, built-in style 0 and
		/// level 0xFF.
		/// </summary>
		internal void WriteStyleRecord() {
			byte[] workspace1 = new byte[8];
			BitConverter.GetBytes((ushort)BIFFRECORDTYPE.STYLE).CopyTo(workspace1, 0);
			BitConverter.GetBytes((ushort)4).CopyTo(workspace1, 2);
			BitConverter.GetBytes((ushort)0x8000).CopyTo(workspace1, 4);
			workspace1[6] = 0;
			workspace1[7] = 0xFF;
			writer.ms(workspace1);

		}

		internal void WritePalette() {
			// Builds a PALETTE record of 56 colours, each packed as R<<24 | G<<16 | B<<8 at offset
			// 6 + 4 * i.
			byte[] workspace3 = new byte[230];
			BitConverter.GetBytes((ushort)BIFFRECORDTYPE.PALETTE).CopyTo(workspace3, 0);
			BitConverter.GetBytes((ushort)226).CopyTo(workspace3, 2);
			BitConverter.GetBytes((ushort)56).CopyTo(workspace3, 4);
			for (int i = 0; i < XLSPallette.li.Length; i++) {
				long col = (XLSPallette.li[i].R << 24) + (XLSPallette.li[i].G << 16) +
							(XLSPallette.li[i].B << 8);
				BitConverter.GetBytes((uint)col).CopyTo(workspace3, 6 + i * 4);
			}
		}
		#endregion
	}
}
