/*
 * Typed views over the spreadsheet records of a byte buffer, each property reading a fixed data
 * offset through the base class readers. Cell records share row, column and format fields, and
 * subclasses add the value that follows; RK numbers are decoded by RkRecord.ConvertRk for both
 * single and multiple RK cells. The external-reference types form a tree: a SupBook owns its
 * ExternName records and a list of ExternalSheetBlock items, each an XctRecord with its CrnRecord
 * list. SupBook.ToBytes writes the book, then the names, then the blocks, in the order they were
 * added. ExternSheetRecord can start empty and grow one six-byte reference at a time.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Bytescout.XLS.Constants;
using Bytescout.XLS.Records;

namespace BiffRecords
{
	/// <summary>
	/// Common cell header: a 16-bit row at data offset 0, the column at 2 and the format index at
	/// 4, so subclasses put their values from offset 6 on.
	/// </summary>
	internal class CellRecord: BiffRecord
	{
		#region -- Construction --

		internal CellRecord(byte[] bytes, uint start): base(bytes, start)
		{ }

		internal CellRecord(byte[] bytes): this(bytes, 0)
		{ }
		
		#endregion

		#region -- Public Properties --

		/// <summary>
		/// returns the zero-based index of the row where this cell(s) are located.
		/// </summary>
		public ushort RowIndex
		{
			get
			{
				return ReadUInt16(0);
			}
		}

		/// <summary>
		/// returns the index of either the leftmost column block index
		/// </summary>
		public ushort ColumnIndex
		{
			get
			{
				return ReadUInt16(2);
			}
		}

		/// <summary>
		/// returns whole index of XF-record indicating the format of these cells.
		/// </summary>
		public ushort XFormat
		{
			get
			{
				return ReadUInt16(4);
			}
		}
		#endregion
	}
	
	/// <summary>
	/// The byte at offset 6 is returned as-is; ValueType at offset 7 tells whether it is a boolean
	/// or an error code, and neither is interpreted here.
	/// </summary>
	internal class BoolErrRecord: CellRecord
	{
		#region -- Construction --
		
		internal BoolErrRecord(byte[] bytes): this(bytes, 0)
		{}
		
		internal BoolErrRecord(byte[] bytes, uint start): base(bytes, start)
		{}
		
		#endregion

		#region -- Public Properties --

		/// <summary>
		/// value of the boolean or error cell.
		/// </summary>
		public byte Value
		{
			get
			{
				return ReadByte(6);
			}
		}

		/// <summary>
		/// type of cell value (boolean or error).
		/// </summary>
		public byte ValueType
		{
			get
			{
				return ReadByte(7);
			}
		}
		
		#endregion
	}

	internal class IntegerCellRecord: CellRecord
	{
		#region -- Construction --
		
		internal IntegerCellRecord(byte[] bytes): this(bytes, 0)
		{}
		
		internal IntegerCellRecord(byte[] bytes, uint start): base(bytes, start)
		{}
		
		#endregion

		#region -- Public Properties --

		/// <summary>
		/// value of the integer cell.
		/// </summary>
		public uint Value
		{
			get
			{
				// Only a 16-bit field is read, so the returned uint never exceeds 65535.
				return ReadUInt16(6);
			}
		}
		
		#endregion
	}

	internal class NumberRecord: CellRecord
	{
		#region -- Construction --
		
		internal NumberRecord(byte[] bytes): this(bytes, 0)
		{}
		
		internal NumberRecord(byte[] bytes, uint start): base(bytes, start)
		{}
		
		#endregion
		
		#region -- Public Properties --

		/// <summary>
		/// value of the float cell.
		/// </summary>
		public double Value
		{
			get
			{
				return ReadDouble(6);
			}
		}
		
		#endregion
	}

	internal class LabelRecord: CellRecord
	{
		#region -- Construction --
		
		internal LabelRecord(byte[] bytes): this(bytes, 0)
		{}

		internal LabelRecord(byte[] bytes, uint start): base(bytes, start)
		{}
		
		#endregion

		#region -- Variables --

		/// <summary>
		/// Encoding used by Value, starting as Encoding.Default; replace it through UseEncoding
		/// before reading Value, because it also sets how many bytes each character takes.
		/// </summary>
		private Encoding encoding = Encoding.Default;
		
		#endregion

		#region -- Public Properties --

		/// <summary>
		/// current encoding for processing this string.
		/// </summary>
		public Encoding UseEncoding
		{
			get
			{
				return encoding;
			}
			set
			{
				encoding = value;
			}
		}
		
		/// <summary>
		/// length of this string (count of symbols)
		/// </summary>
		public byte Length
		{
			get
			{
				return ReadByte(6);
			}
		}

		/// <summary>
		/// value of the string label cell.
		/// </summary>
		public string Value
		{
			get
			{
				// The byte count is Length times the width of the chosen encoding: a single-byte
				// encoding reads Length bytes and any other reads twice that, so 5 characters read
				// 10 bytes starting at offset 8.
				return this.encoding.GetString(ReadBytes(8, Length*(this.encoding.IsSingleByte ? 1 : 2)));
			}
		}
		
		#endregion
	}
	
	internal class RstringRecord: CellRecord
	{
		#region -- Construction --

		internal RstringRecord(byte[] bytes): this(bytes, 0)
		{ }

		/// <summary>
		/// Same role as in LabelRecord: it decides both the decoding and the byte width that
		/// FormatCount and FormattingRuns use to find data after the text.
		/// </summary>
		private Encoding encoding = Encoding.Default;
		
		internal RstringRecord(byte[] bytes, uint start): base(bytes, start)
		{ }
		
		#endregion

		#region -- Public Properties --

		/// <summary>
		/// current encoding for processing this string.
		/// </summary>
		public Encoding UseEncoding
		{
			get
			{
				return encoding;
			}
			set
			{
				encoding = value;
			}
		}
		
		/// <summary>
		/// length of this string (count of symbols)
		/// </summary>
		public byte Length
		{
			get
			{
				return ReadByte(6);
			}
		}

		/// <summary>
		/// value of the rich string cell.
		/// </summary>
		public string Value
		{
			get
			{
				return this.encoding.GetString(ReadBytes(8, Length * (this.encoding.IsSingleByte ? 1 : 2)));
			}
		}

		/// <summary>
		/// returns count of formatted runs for this label.
		/// </summary>
		public ushort FormatCount
		{
			get
			{
				// The count byte is read at 6 plus the character bytes plus 1, so 4 single-byte
				// characters put it at offset 11.
				return ReadByte(6 + Length * (this.encoding.IsSingleByte ? 1 : 2) + 1);
			}
		}

		/// <summary>
		/// returns the formatted runs set for this label.
		/// </summary>
		public FormattingRun[] FormattingRuns
		{
			get
			{
				List<FormattingRun> runs = new List<FormattingRun>();
				// Runs start at 6 plus the character bytes plus 2, and each run is two single
				// bytes, a first-character index and a font index. With 4 single-byte characters
				// the runs start at 12, and the second run sits at 14 and 15.
				uint start = (uint) (6 + Length * (this.encoding.IsSingleByte ? 1 : 2) + 2);
				ushort firstChar, fontIndex;

				for (int i = 0; i < FormatCount; i++)
				{
					firstChar = ReadByte((int) start + i * 2);
					fontIndex = ReadByte((int) start + i * 2 + 1);
					runs.Add(new FormattingRun(firstChar, fontIndex));
				}

				return runs.ToArray();
			}
		}
		
		#endregion
	}

	/// <summary>
	/// One RK cell: the 32-bit RK code follows the common header at offset 6.
	/// </summary>
	internal class RkRecord: CellRecord
	{
		#region -- Construction --
		
		internal RkRecord(byte[] bytes): this(bytes, 0)
		{}
		
		internal RkRecord(byte[] bytes, uint start): base(bytes, start)
		{}
		
		#endregion

		#region -- Public Properties --

		/// <summary>
		/// returns the RK value represented in a double.
		/// </summary>
		public double Value
		{
			get
			{
				return ConvertRk(ReadUInt32(6));
			}
		}

		#endregion

		#region -- Static Methods --

		/// <summary>
		/// returns the value of RK-string encoded.
		/// </summary>
		public static double ConvertRk(uint v)
		{
			double d;
			
			// With bit 1 set, the upper 30 bits are an integer, so (1234 << 2) | 0x2 gives 1234.
			// Otherwise those bits, with the two flag bits masked off, become the top 32 bits of a
			// double whose low 32 bits are zero, so 0x3FF00000 gives 1.0.
			if ((v & 0x02) == 0x02)
				d = ((int)(v >> 2));
			else
				d = BitConverter.Int64BitsToDouble((long)(v & 0xfffffffc) << 32);

			// Bit 0 divides either result by 100, so (1234 << 2) | 0x3 gives 12.34 and 0x3FF00001
			// gives 0.01.
			if ((v & 0x01) == 0x01)
				d /= 100;

			return d;
		}
		
		#endregion
	}

	/// <summary>
	/// Several adjacent RK cells in one row. After the row and first column, each cell takes six
	/// bytes, a 16-bit format index then a 32-bit RK code, and the last column index closes the
	/// data.
	/// </summary>
	internal class MulRkRecord: CellRecord
	{
		#region -- Constructor --
		
		internal MulRkRecord(byte[] bytes): this(bytes, 0)
		{}
		
		internal MulRkRecord(byte[] bytes, uint start): base(bytes, start)
		{}
		
		#endregion

		#region -- Public Methods --

		/// <summary>
		/// returns the XF of the cell at the given column.
		/// </summary>
		public ushort GetXFormat(ushort col)
		{
			// Entries start at offset 4 and are six bytes apart, so with first column 2 the format
			// of column 4 is at 4 + 6*2 = 16; a position past the last readable word gives 0
			// instead of a read.
			int position = 4 + 6 * (col - this.ColumnIndex);
			if (position > this.RecordSize - 2)
				return 0;
			return this.ReadUInt16(position);
		}

		/// <summary>
		/// returns the RK value at the given column.
		/// </summary>
		public double GetRkValue(ushort col)
		{
			// The RK code sits two bytes after the same entry's format word, so column 4 with
			// first column 2 is read at 18 and then decoded by RkRecord.ConvertRk.
			int position = 6 + 6 * (col - this.ColumnIndex);
			if (position > this.RecordSize)
				return 0;

			return RkRecord.ConvertRk(this.ReadUInt32(position));
		}

		#endregion

		#region -- Public Properties --

		public ushort LastColumnIndex
		{
			get
			{
				// The last column index is taken from the final two bytes of the data, whatever
				// the number of entries.
				return this.ReadUInt16(this.RecordSize - 2);
			}
		}
		
		#endregion
	}

	internal class MulBlankRecord: CellRecord
	{
		#region -- Constructor --
		
		internal MulBlankRecord(byte[] bytes): this(bytes, 0)
		{}
		
		internal MulBlankRecord(byte[] bytes, uint start): base(bytes, start)
		{}
		
		#endregion

		#region -- Public Methods --

		/// <summary>
		/// returns the XF thats corresponding the given preffixed column-index.
		/// </summary>
		public ushort GetXFormat(ushort col)
		{
			// Each blank cell stores only a two-byte format index, so with first column 1 the
			// format of column 3 is at 4 + 2*2 = 8; positions past the last readable word give 0.
			int ind = 4 + 2*(col - this.ColumnIndex);
			if (ind > this.RecordSize - 2)
				return 0;
			return this.ReadUInt16(ind);
		}

		#endregion
		
		#region -- Public Properties ---

		/// <summary>
		/// Read from the final two bytes, as in MulRkRecord.
		/// </summary>
		public ushort LastColumnIndex
		{
			get
			{
				return this.ReadUInt16(this.RecordSize - 2);
			}
		}
		
		#endregion
	}
	
	internal class LabelSstRecord: CellRecord
	{
		#region -- Construction --

		internal LabelSstRecord(byte[] bytes): this(bytes, 0)
		{ }
		
		internal LabelSstRecord(byte[] bytes, uint start): base(bytes, start)
		{ }
		
		#endregion

		#region -- Public Properties --

		/// <summary>
		/// returns the index of the string inside the SSTContainer.
		/// </summary>
		public uint SSTIndex
		{
			get
			{
				// The 32-bit index into the shared string table follows the common header.
				return ReadUInt32(6);
			}
		}

		/// <summary>
		/// The lookup is left to the given SstRecord; this record holds no text of its own.
		/// </summary>
		public string GetSharedString(SstRecord sst)
		{
			return sst.GetString(SSTIndex);
		}
		#endregion
	}

	#region -- Shared Tables --
	
	internal class StringRecord: ExternRef
	{
		internal StringRecord(byte[] bytes): this(bytes, 0)
		{ }

		private Encoding encoding = Encoding.Default;
		
		internal StringRecord(byte[] bytes, uint start): base(bytes, start)
		{ }

		/// <summary>
		/// current encoding for processing this string.
		/// </summary>
		public Encoding UseEncoding
		{
			get
			{
				return encoding;
			}
			set
			{
				encoding = value;
			}
		}
		
		/// <summary>
		/// returns length of this string
		/// </summary>
		public ushort Length
		{
			get
			{
				return ReadUInt16(0);
			}
		}

		/// <summary>
		/// returns value of this string
		/// </summary>
		public string Value
		{
			get
			{
				// BIFF8 data is read as an SstItem with a 16-bit count at the data start, so flags
				// and character width come from that layout; other data goes through ReadString at
				// offset 4.
				if (isBiff8)
				{
					SstItem s = new SstItem(this.recordData, (uint) this.dataStart, true);
					return s.Value;
				}
				else
					return ReadString(4, true);
			}
		}
	}

	#endregion

	#region -- Array Based Records --
	
	
	/// <summary>
	/// Adds no fields; continuation data gets its own type on top of BiffRecord.
	/// </summary>
	internal class ContinueRecord : BiffRecord
	{
		internal ContinueRecord(byte[] bytes): this(bytes, 0)
		{ }

		internal ContinueRecord(byte[] bytes, uint start): base(bytes, start)
		{ }
	}

	/// <summary>
	/// Row range as 16-bit words at 0 and 2, and column range as single bytes at 4 and 5.
	/// </summary>
	internal class SharedFormulaRecord : BiffRecord
	{
		
		#region -- Construction --
		
		internal SharedFormulaRecord(byte[] bytes): this(bytes, 0)
		{ }

		internal SharedFormulaRecord(byte[] bytes, uint start): base(bytes, start)
		{ }
		
		#endregion

		#region -- Public Properties --

		public ushort FirstRowIndex
		{
			get
			{
				return ReadUInt16(0);
			}
		}

		public ushort LastRowIndex
		{
			get
			{
				return ReadUInt16(2);
			}
		}

		public byte FirstColumnIndex
		{
			get
			{
				return ReadByte(4);
			}
		}

		public byte LastColumnIndex
		{
			get
			{
				return ReadByte(5);
			}
		}

		public byte NFormulaRec
		{
			get
			{
				return ReadByte(7);
			}
		}

		public ushort FormulaLength
		{
			get
			{
				return ReadUInt16(8);
			}
		}

		public byte[] Formula
		{
			get
			{
				// Bytes are returned from offset 8 to the end of the data, so the FormulaLength
				// word is the first two bytes of the returned array.
				return ReadBytes(8, RecordSize - 8);
			}
		}
		#endregion
	}

	internal class ArrayFormulaRecord : BiffRecord
	{
		#region -- Construction --
		
		internal ArrayFormulaRecord(byte[] bytes): this(bytes, 0)
		{ }

		internal ArrayFormulaRecord(byte[] bytes, uint start): base(bytes, start)
		{ }
		
		#endregion

		#region -- Public Properties --

		public ushort FirstRowIndex
		{
			get
			{
				return ReadUInt16(0);
			}
		}

		public ushort LastRowIndex
		{
			get
			{
				return ReadUInt16(2);
			}
		}

		public byte FirstColumnIndex
		{
			get
			{
				return ReadByte(4);
			}
		}

		public byte LastColumnIndex
		{
			get
			{
				return ReadByte(5);
			}
		}

		public ushort FormulaLength
		{
			get
			{
				return ReadUInt16(12);
			}
		}

		public byte[] Formula
		{
			get
			{
				// Bytes are returned from offset 12 to the end, so the FormulaLength word opens
				// the returned array here as well.
				return ReadBytes(12, RecordSize - 12);
			}
		}
		#endregion
	}

	/// <summary>
	/// Exposes only the covered cell range, in the same layout as the shared and array formula
	/// records.
	/// </summary>
	internal class TableRecord : BiffRecord
	{
		#region -- Construction --
		
		internal TableRecord(byte[] bytes): this(bytes, 0)
		{ }

		internal TableRecord(byte[] bytes, uint start): base(bytes, start)
		{ }
		
		#endregion

		#region -- Public Properties --

		public ushort FirstRowIndex
		{
			get
			{
				return ReadUInt16(0);
			}
		}

		public ushort LastRowIndex
		{
			get
			{
				return ReadUInt16(2);
			}
		}

		public byte FirstColumnIndex
		{
			get
			{
				return ReadByte(4);
			}
		}

		public byte LastColumnIndex
		{
			get
			{
				return ReadByte(5);
			}
		}
		#endregion
	}
	
	#endregion

	#region -- External References --

	/// <summary>
	/// Pairs one XctRecord with the CrnRecord items that follow it so they can be written back
	/// together. The list capacity is preset from CRNCount, but nothing checks the number of CRNs
	/// added against it.
	/// </summary>
	internal class ExternalSheetBlock
	{
		private XctRecord xct;
		private List<CrnRecord> crns;
		
		public ExternalSheetBlock(XctRecord xct)
		{
			this.xct = xct;
			this.crns = new List<CrnRecord>((int)xct.CRNCount);
		}

		public void AddCrn(CrnRecord crn)
		{
			this.crns.Add(crn);
		}

		public byte[] ToBytes()
		{
			List<byte> a = new List<byte>();

			// The XCT bytes come first, then the CRNs in the order AddCrn received them.
			a.AddRange(this.xct.CopyRecordBytes());

			for (int i = 0; i < crns.Count; i++)
				a.AddRange(crns[i].CopyRecordBytes());
			
			return a.ToArray();
		}
	}

	internal class SupBook : BiffRecord
	{
		/// <summary>
		/// Set only by the byte-reading constructor; the SheetsNum constructor leaves it at 0,
		/// which matches no SupBookType member, so the type-dependent properties take their
		/// fallback paths there.
		/// </summary>
		private SupBookType type;
		/// <summary>
		/// Filled only for ExtReferences and null for every other type; GetSheetName checks the
		/// type before touching it.
		/// </summary>
		private List<SstItem> sheetNames;
		
		internal SupBook(byte[] bytes)
			: this(bytes, 0)
		{ }

		private List<ExternName> externNames = new List<ExternName>();
		private List<ExternalSheetBlock> sheetBlocks = new List<ExternalSheetBlock>();
		
		internal SupBook(byte[] bytes, uint start) : base(bytes, start)
		{
			// The first two data words decide the type, tested in this order. A zero first word
			// means DDE or OLE links whatever the second word holds. Then come the add-in pair and
			// the internal marker in the second word; anything else is an external workbook.
			ushort flag1 = this.ReadUInt16(0);
			ushort flag2 = this.ReadUInt16(2);

			if (flag1 == 0)
			{
				this.type = SupBookType.DDE_OLELinks;
				return;
			}
			else if (flag1 == 0x1 && flag2 == 0x3a01)
			{
				this.type = SupBookType.AddInFunctions;
				return;
			}
			else if (flag2 == 0x0401)
			{
				this.type = SupBookType.IntReferences;
				return;
			}
			else
			{
				// The type must be set before the loop, because SheetsNumber and URL return
				// fallbacks unless the type is an external one.
				this.type = SupBookType.ExtReferences;
				this.sheetNames = new List<SstItem>();

				// Sheet names start after the two-byte sheet count and the URL string, and each
				// name's Size moves the offset to the next. A URL of Size 12 puts the first name
				// at data start + 14.
				uint offset = (uint) (this.dataStart + 2) + URL.Size;
				for (int i = 0; i < this.SheetsNumber; i++)
				{
					this.sheetNames.Add(new SstItem(this.recordData, offset));
					offset += this.sheetNames[i].Size;
				}
			}
		}

		internal SupBook(ushort SheetsNum)
		{
			// The eight bytes hold two header words, the second being the data length 4, then the
			// sheet count, then 0x0401. That is the value the byte-reading constructor tests in
			// its second flag word to choose IntReferences.
			this.recordData = new byte[8];
			BitConverter.GetBytes((ushort)0x01ae).CopyTo(this.recordData, 0);
			BitConverter.GetBytes((ushort)0x004).CopyTo(this.recordData, 2);
			BitConverter.GetBytes(SheetsNum).CopyTo(this.recordData, 4);
			BitConverter.GetBytes((ushort)0x0401).CopyTo(this.recordData, 6);
		}
		#region -- Public Properties --

		public SupBookType SBType
		{
			get
			{
				return this.type;
			}
		}

		/// <summary>
		/// if "SBType" == SupBookType.ExtReferences or SupBookType.DDE_OLELinks returns the URL of the external source else ""
		/// </summary>
		public string FileURL
		{
			get
			{
				// Only the URL-bearing types decode the path, through PathUnicodeString, so
				// control codes become a readable path; URL returns the same string undecoded, or
				// null.
				if (this.type == SupBookType.ExtReferences || this.type == SupBookType.DDE_OLELinks)
				{
					PathUnicodeString url = new PathUnicodeString(this.recordData, (uint)(this.dataStart + 2));
					return url.Value;
				}
				return "";
			}
		}

		public SstItem URL
		{
			get
			{
				if (this.type == SupBookType.ExtReferences || this.type == SupBookType.DDE_OLELinks)
				{
					uint offset = (uint)(this.dataStart + 2);
					return new SstItem(this.recordData, offset);
				}
				return null;
			}
		}

		/// <summary>
		/// if "SBType" == SupBookType.ExtReferences or SupBookType.IntReferences only else 0
		/// </summary>
		public ushort SheetsNumber
		{
			get
			{
				// For both types the sheet count is the first data word, the same word the
				// constructor uses to size sheetNames.
				if (this.type == SupBookType.ExtReferences || this.type == SupBookType.IntReferences)
					return this.ReadUInt16(0);
				return 0;
			}
		}

		/// <summary>
		/// if "SBType" == SupBookType.ExtReferences only else "".
		/// </summary>
		public string GetSheetName(int i)
		{
			if (this.type == SupBookType.ExtReferences)
				return this.sheetNames[i].Value;
			return "";
		}

		public void AddExternName(ExternName n)
		{
			this.externNames.Add(n);
		}

		public ExternName GetExternName(ushort n)
		{
			// Indexes are zero-based, in the order AddExternName was called; an index at or past
			// the count gives null.
			if (n < this.externNames.Count)
				return this.externNames[n];
			else
				return null;
		}

		public void AddSheetBlock(XctRecord externSheet)
		{
			this.sheetBlocks.Add(new ExternalSheetBlock(externSheet));
		}

		public void AddCrnToLastBlock(CrnRecord crn)
		{
			// Adds to the block of the latest AddSheetBlock call; with no block yet the index is
			// -1 and the List indexer throws ArgumentOutOfRangeException.
			this.sheetBlocks[this.sheetBlocks.Count - 1].AddCrn(crn);
		}

		public byte[] ToBytes()
		{
			List<byte> bytes = new List<byte>();

			// Output order is this record's bytes, then every extern name, then each sheet block
			// with its CRNs, all in insertion order.
			bytes.AddRange(this.CopyRecordBytes());

			for (int i = 0; i < externNames.Count; i++)
				bytes.AddRange(externNames[i].CopyRecordBytes());

			for (int i = 0; i < sheetBlocks.Count; i++)
				bytes.AddRange(sheetBlocks[i].ToBytes());

			return bytes.ToArray();
		}

		#endregion

		#region -- Enumerations --

		/// <summary>
		/// The values are distinct bits, but this code assigns and compares exactly one member at a
		/// time.
		/// </summary>
		[Flags()]
		public enum SupBookType : byte
		{
			ExtReferences = 0x01,
			IntReferences = 0x02,
			AddInFunctions = 0x04,
			DDE_OLELinks = 0x08
		}
		
		#endregion
	}

	internal class NameRecord : ExternRef
	{
		private ushort flag;
		internal NameRecord(byte[] bytes): this(bytes, 0)
		{ }
		
		internal NameRecord(byte[] bytes, uint start): base(bytes, start)
		{
			this.flag = ReadUInt16(0);
		}

		#region -- Public Properties --

		public ushort NameLength
		{
			get
			{
				return ReadByte(3);
			}
		}

		public ushort FormulaSize
		{
			get
			{
				return ReadUInt16(4);
			}
		}

		public ushort SheetIndex
		{
			get
			{
				return ReadUInt16(8);
			}
		}

		public string Name
		{
			get
			{
                if (this.isBiff8)
                {

                    // In BIFF8 the name has no count prefix: the length comes from NameLength and
                    // the flags byte sits at data offset 14, so SstItem gets an explicit character
                    // count.
                    SstItem t = new SstItem(this.recordData, (uint)(this.dataStart + 14), this.NameLength);
                    return t.Value;
                }
                else
                    return this.ReadFixedString(14, this.NameLength);
			}
		}

        public byte[] FormulaData
        {
            get
            {
                // The formula follows the name, so it starts at 14 plus the name's byte size:
                // SstItem.Size in BIFF8, otherwise the name length plus one.
                uint off = 14;
                if (this.isBiff8)
                {
                    SstItem nm = new SstItem(this.recordData, (uint)(this.dataStart + 14), this.NameLength);
                    off += nm.Size;
                }
                else
                    off += (uint)(this.Name.Length + 1);

                if (this.FormulaSize > 0)
                {
                    // FormulaSize goes in as a two-byte prefix before the copied bytes, so a size
                    // of 5 gives a 7-byte array whose first two bytes encode 5; a size of zero
                    // gives null.
                    byte[] bytes = new byte[FormulaSize + 2];
                    Buffer.BlockCopy(this.recordData, (int)(this.dataStart + off), bytes, 2, (int)this.FormulaSize);
                    BitConverter.GetBytes(FormulaSize).CopyTo(bytes, 0);
                    return bytes;
                }
                else
                    return null;
            }
        }
#endregion
    }

	/// <summary>
	/// The constructor does not set SBType; callers must assign it before reading Name,
	/// SheetNameIndex or the formula and DDE properties, whose results depend on it.
	/// </summary>
	internal class ExternName : ExternRef
	{
		private ushort flag;
		private SupBook.SupBookType type;
		internal ExternName(byte[] bytes): this(bytes, 0)
		{ }
		
		internal ExternName(byte[] bytes, uint start): base(bytes, start)
		{ 
			this.flag = ReadUInt16(0);
		}

		#region -- Public Properties --

		public SupBook.SupBookType SBType
		{
			get
			{
				return this.type;
			}
			set
			{
				this.type = value;
			}
		}

		public int SheetNameIndex
		{
			get
			{
				// Only external-workbook names carry a sheet index, a 16-bit word at offset 2;
				// every other type gives -1.
				if (this.type == SupBook.SupBookType.ExtReferences)
					return ReadUInt16(2);
				return -1;
			}
		}

		public string Name
		{
			get
			{
				// A DDE or OLE name with flag bit 0x10 set has no text name and gives an empty
				// string; OLEStorageIdentifier reads that case instead.
				if (!(
					((flag & 0x10) == 0x10) &
					(this.type == SupBook.SupBookType.DDE_OLELinks)
					))
				{
					if (this.isBiff8)
					{
						// In BIFF8, flag bit 0x1 marks a built-in name: the byte at offset 8 is
						// cast to BuiltInNames and returned as the member's name.
						if ((flag & 0x1) == 0x1)
						{
							BuiltInNames t = (BuiltInNames)this.ReadByte(8);
							return t.ToString();
						}

						// Otherwise the name is a string with a one-byte count at offset 6.
						SstItem str = new SstItem(this.recordData, (uint)(this.dataStart + 6), false);
						return str.Value;
					}
					return this.ReadString(6, false);
				}
				else
					return string.Empty;
			}
		}

		public uint OLEStorageIdentifier
		{
			get
			{
				if (
					((flag & 0x10) == 0x10) &
					(this.type == SupBook.SupBookType.DDE_OLELinks)
					)
					return this.ReadUInt32(2);
				return 0;
			}
		}

		public byte[] FormulaData
		{
			get
			{
				if (this.type == SupBook.SupBookType.ExtReferences)
				{
					// The formula starts at 6 plus the name's byte size and runs to the end of the
					// data, so a name of Size 5 starts it at 11.
					uint formulaBegin = 6;

					if (this.isBiff8)
					{
						SstItem nm = new SstItem(this.recordData, (uint)(this.dataStart + 6), false);
						formulaBegin += nm.Size; // += name.field.record.size
					}
					else
						formulaBegin += (uint)(this.Name.Length + 1);

					uint formulaSize = this.RecordSize - formulaBegin;
					if (formulaSize > 0)
					{
						byte[] bytes = new byte[formulaSize];
						Buffer.BlockCopy(this.recordData, (int)(this.dataStart + formulaBegin), bytes, 0, (int)formulaSize);
						return bytes;
					}
					return null;
				}
				return null;
			}
		}
		public bool IsDDELastResults
		{
			get
			{
				// Uses the same layout as FormulaData, but for DDE links with bit 0x10 clear; it
				// returns true when bytes follow the name.
				if (
					((flag & 0x10) == 0) &
					(this.type == SupBook.SupBookType.DDE_OLELinks)
					)
				{
					uint formulaBegin = 6;

					if (this.isBiff8)
					{
						SstItem nm = new SstItem(this.recordData, (uint)(this.dataStart + 6), false);
						formulaBegin += nm.Size; // += name.field.record.size
					}
					else
						formulaBegin += (uint)(this.Name.Length + 1);

					if ((this.RecordSize - formulaBegin) > 0)
					{
						return true;
					}
					return false;
				}
				return false;
			}
		}
		public byte[] DDELastResults
		{
			get
			{
				// Returns the bytes after the name, or null when none follow or the name is not a
				// DDE link with bit 0x10 clear.
				if (
					((flag & 0x10) == 0) &
					(this.type == SupBook.SupBookType.DDE_OLELinks)
					)
				{
					uint formulaBegin = 6;

					if (this.isBiff8)
					{
						SstItem nm = new SstItem(this.recordData, (uint)(this.dataStart + 6), false);
						formulaBegin += nm.Size; // += name.field.record.size
					}
					else
						formulaBegin += (uint)(this.Name.Length + 1);

					uint formulaSize = this.RecordSize - formulaBegin;
					if (formulaSize > 0)
					{
						byte[] bytes = new byte[formulaSize];
						Buffer.BlockCopy(this.recordData, (int)(this.dataStart + formulaBegin), bytes, 0, (int)formulaSize);
						return bytes;
					}
					return null;
				}
				return null;
			}
		}
		#endregion
	}

	/// <summary>
	/// Heads a run of CRN records: CRNCount at 0 and the sheet index at 2.
	/// </summary>
	internal class XctRecord: BiffRecord
	{
		internal XctRecord(byte[] bytes): this(bytes, 0)
		{ }

		internal XctRecord(byte[] bytes, uint start): base(bytes, start)
		{ }

		#region -- Public Properties --

		public ushort CRNCount
		{
			get
			{
				return ReadUInt16(0);
			}
		}

		public int SheetIndex
		{
			get
			{
				return ReadUInt16(2);
			}
		}
		#endregion
	}

	internal class CrnRecord : BiffRecord
	{
		internal CrnRecord(byte[] bytes): this(bytes, 0)
		{ }

		internal CrnRecord(byte[] bytes, uint start): base(bytes, start)
		{ }

		#region -- Public Properties --

		/// <summary>
		/// The last column is the first byte and the first column the second, in that order.
		/// </summary>
		public ushort LastColumn 
		{
			get
			{
				return ReadByte(0);
			}
		}

		public ushort FirstColumn
		{
			get
			{
				return ReadByte(1);
			}
		}

		public ushort Row
		{
			get
			{
				return ReadUInt16(2);
			}
		}

		public byte[] CachedValues
		{
			get
			{
				// Cached values are everything after the four-byte column and row fields; an empty
				// rest gives null.
				int a = this.RecordSize - 4;
				if (a > 0)
				{
					byte[] bytes = new byte[(a)];
					Buffer.BlockCopy(this.recordData, this.dataStart + 4, bytes, 0, a);
					return bytes;
				}
				return null;
			}
		}
		#endregion
	}
	
	#endregion

	/// <summary>
	/// A count of references followed by six-byte entries, each holding a SupBook index, a first
	/// tab and a last tab.
	/// </summary>
	internal class ExternSheetRecord : BiffRecord
	{
		internal ExternSheetRecord(byte[] bytes): this(bytes, 0)
		{ }

		internal ExternSheetRecord(byte[] bytes, uint start): base(bytes, start)
		{ }

		internal ExternSheetRecord()
		{
			// Builds an empty record for AddReference to grow: a header whose second word is the
			// data length 2, then a reference count of zero.
			this.recordData = new byte[6];
			BitConverter.GetBytes((ushort)0x0017).CopyTo(this.recordData, 0);
			BitConverter.GetBytes((ushort)0x0002).CopyTo(this.recordData, 2);
			BitConverter.GetBytes((ushort)0x0000).CopyTo(this.recordData, 4);
		}

		#region -- Public Properties --

		public ushort NumberREF
		{
			get
			{
				return ReadUInt16(0);
			}
		}

		public int GetSupBookIndex(ushort index)
		{
			// Entry i starts at data offset 2 + 6i, so index 1 reads the SupBook index at 8, the
			// first tab at 10 and the last tab at 12; indexes at or past NumberREF give -1 in all
			// three getters.
			if (index < this.NumberREF)
				return this.ReadUInt16(index * 6 + 2);
			return -1;
		}

		public int GetFirstTab(ushort index)
		{
			if (index < this.NumberREF)
				return this.ReadUInt16(index * 6 + 4);
			return -1;
		}

		public int GetLastTab(ushort index)
		{
			if (index < this.NumberREF)
				return this.ReadUInt16(index * 6 + 6);
			return -1;
		}

		public void AddReference(ushort supBookIndex, ushort firstTab, ushort lastTab)
		{
			// The record is rebuilt in an array six bytes longer. The current bytes are copied,
			// the length word and the count are rewritten, and the new entry goes at the old end.
			// An empty 6-byte record becomes 12 bytes with length 8 and count 1.
			byte[] b = new byte[this.Size + 6];

			Buffer.BlockCopy(this.recordData, this.Offset, b, 0, this.Size);

			BitConverter.GetBytes((ushort)(b.Length - 4)).CopyTo(b, 2);	// Size
			BitConverter.GetBytes((ushort)(this.NumberREF + 1)).CopyTo(b, 4);
			
			BitConverter.GetBytes(supBookIndex).CopyTo(b, this.Size);
			BitConverter.GetBytes(firstTab).CopyTo(b, this.Size + 2);
			BitConverter.GetBytes(lastTab).CopyTo(b, this.Size + 4);

			this.recordData = b;
		}
		#endregion
	}
}
