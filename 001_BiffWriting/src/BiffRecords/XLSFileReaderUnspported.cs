/*
 * Parses and writes the byte layout of BIFF spreadsheet records. BiffRecord wraps a shared buffer
 * at a given offset, where a 4-byte header holds a 16-bit type id and a 16-bit data length, and
 * every field read is taken relative to the data that follows that header. CreateRecord reads the
 * type id and picks a typed subclass, whose properties read fields at fixed data offsets.
 * SstRecord needs AddContinueRecord called for each CONTINUE record that follows it, in order,
 * before MergeContinueRecords rebuilds strings that cross record boundaries. StringEncoder
 * produces the matching length-prefixed string bytes, and SharedStringContext orders SharedString
 * items by their text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using Bytescout.XLS;
using Constants = Bytescout.XLS.Constants;
using BiffRecords;

namespace BiffRecords
{
    /// <summary>
    /// Sorts SharedString items by Text with a culture-aware, case-sensitive string comparison.
    /// </summary>
    internal class SharedStringContext : System.Collections.Generic.IComparer<SharedString>
    {
        public int Compare(SharedString x, SharedString y) {
            return string.Compare(x.Text, y.Text, false);
        }
    }
}
namespace BiffRecords
{
	internal static class StringEncoder
	{

        /// <summary>
        /// A true flag gives the UTF-16 form with a flag byte; false gives the 8-bit form with no
        /// flag byte.
        /// </summary>
        public static byte[] EncodeString(string string_0, bool bool_0)
		{
			if(bool_0)
			{
                return StringEncoder.EncodeUnicodeString(string_0);
			}
            return StringEncoder.EncodeAnsiString(string_0);
		}

        /// <summary>
        /// Layout is a one-byte character count, a flag byte of 1, then UTF-16LE text, so a
        /// 3-character string gives 2 + 6 = 8 bytes. The count is in characters, not bytes.
        /// </summary>
        public static byte[] EncodeUnicodeString(string string_0)
		{
			List<byte> list = new List<byte>();
			list.Add((byte)string_0.Length);
			list.Add(1);
			list.AddRange(Encoding.Unicode.GetBytes(string_0));
			return list.ToArray();
		}

        /// <summary>
        /// Same as EncodeUnicodeString, but the count is two bytes in machine byte order, so
        /// strings longer than 255 characters keep their full count.
        /// </summary>
        public static byte[] EncodeUnicodeStringWithLength(string string_0)
		{
			List<byte> list = new List<byte>();
			list.AddRange(BitConverter.GetBytes((ushort)string_0.Length));
			list.Add(1);
			list.AddRange(Encoding.Unicode.GetBytes(string_0));
			return list.ToArray();
		}

        /// <summary>
        /// Writes a 2-byte character count and then one of two layouts, depending on whether the
        /// entry carries formatting runs.
        /// </summary>
        public static byte[] EncodeNamedEntry(SharedString sharedString)
		{
			List<byte> list = new List<byte>();
			list.AddRange(BitConverter.GetBytes((ushort)sharedString.Text.Length));
			// With runs, the flag is 9 rather than 1 and a run count follows it. FormattingRuns
			// holds 4 bytes per run, so an 8-byte array gives a count of 2. The raw run bytes are
			// written after the text.
			if(sharedString.FormattingRuns != null)
			{
				list.Add(9);
				list.AddRange(BitConverter.GetBytes((ushort)(sharedString.FormattingRuns.Length / 4)));
                list.AddRange(Encoding.Unicode.GetBytes(sharedString.Text));
                list.AddRange(sharedString.FormattingRuns);
			}
			else
			{
                list.Add(1);
                list.AddRange(Encoding.Unicode.GetBytes(sharedString.Text));
			}
			return list.ToArray();
		}

        /// <summary>
        /// There is no flag byte here. The one-byte prefix is the character count, while the bytes
        /// come from the system default code page.
        /// </summary>
        public static byte[] EncodeAnsiString(string string_0)
		{
			List<byte> list = new List<byte>();
			list.Add((byte)string_0.Length);
			Encoding encoding = Encoding.Default;
			list.AddRange(encoding.GetBytes(string_0));
			return list.ToArray();
		}
	}
}
namespace BiffRecords
{
    /// <summary>
    /// Views one record inside a possibly larger buffer. The record never copies the buffer;
    /// several records can share one array, each with its own offset.
    /// </summary>
    internal class BiffRecord
    {
        /// <summary>
        /// Whole buffer the record lives in. It is not just this record's bytes.
        /// </summary>
        protected byte[] recordData;

        /// <summary>
        /// Index in recordData of the first data byte after the 4-byte header. The id sits at
        /// dataStart-4 and the length at dataStart-2.
        /// </summary>
        protected int dataStart;

        internal byte[] Bytes
        {
            get {
                return this.recordData;
            }
        }

        /// <summary>
        /// Buffer index of this record's header. SstRecord stores it for CONTINUE records so it can
        /// read them later from the same array.
        /// </summary>
        internal int Offset
        {
            get {
                return this.dataStart - 4;
            }
        }

        /// <summary>
        /// Leaves recordData null, so the read members work only after a subclass sets recordData.
        /// </summary>
        protected BiffRecord() {
            this.dataStart = 4;
        }

        protected BiffRecord(byte[] byte_0)
            : this(byte_0, 0u)
        {
        }

        /// <summary>
        /// Checks run in order: first at least 4 header bytes past the offset, then the length read
        /// from that header. For example, offset 100 with a length field of 20 gives dataStart 104
        /// and Size 24, and the buffer must hold at least 124 bytes.
        /// </summary>
        protected BiffRecord(byte[] byte_0, uint uint_0) {
            if (byte_0.Length - (long)uint_0 < 4L) {
                throw new InvalidDataException("Oops! Buffer size is less than minimum BIFF record size");
            }
            this.recordData = byte_0;
            this.dataStart = 4 + (int)uint_0;
            if (byte_0.Length < (long)uint_0 + this.Size) {
                throw new InvalidDataException("Oops! Buffer size is less than entry length.");
            }
        }

        /// <summary>
        /// Reads the 16-bit type id at the offset and builds the matching subclass. Any subclass
        /// constructor can throw InvalidDataException through the base checks.
        /// </summary>
        public static BiffRecord CreateRecord(byte[] byte_0, uint uint_0) {
            ushort nNum = BitConverter.ToUInt16(byte_0, (int)uint_0);
            Constants.BIFFRECORDTYPE bIFFRECORDTYPE = (Constants.BIFFRECORDTYPE)nNum;
            BiffRecord result;
            switch (bIFFRECORDTYPE) {
                case Constants.BIFFRECORDTYPE.BOF:
                    result = new BofRecord(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.SST:
                    result = new SstRecord(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.EOF:
                    result = new EofRecord(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.FONT:
                    result = new FontRecord(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.FORMAT:
                    result = new FormatRecord(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.INDEX:
                    result = new IndexRecord(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.DEFCOLWIDTH:
                    result = new DefaultColWidthRecord(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.COLINFO:
                    result = new ColInfoRecord(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.ROW:
                    result = new RowRecord(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.DBCELL:
                    result = new DbCellRecord(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.BLANK:
                    result = new CellRecord(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.NUMBER:
                    result = new NumberRecord(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.FORMULA:
                    result = new FormulaRecord(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.LABEL:
                    result = new LabelRecord(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.BOOLERR:
                    result = new BoolErrRecord(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.RSTRING:
                    result = new RstringRecord(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.LABELSST:
                    result = new LabelSstRecord(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.MULRK:
                    result = new MulRkRecord(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.MULBLANK:
                    result = new MulBlankRecord(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.RK:
                    result = new RkRecord(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.STRING:
                    result = new StringRecord(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.ARRAY:
                    result = new ArrayFormulaRecord(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.SHRFMLA:
                    result = new SharedFormulaRecord(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.TABLEOP:
                    result = new TableRecord(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.CONTINUE:
                    result = new ContinueRecord(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.WINDOW2:
                    result = new Window2Record(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.DIMENSIONS:
                    result = new DimensionsRecord(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.BOUNDSHEET:
                    result = new BoundSheetRecord(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.STANDARDWIDTH:
                    result = new StandardWidthRecord(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.SUPBOOK:
                    result = new SupBook(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.DEFAULTROWHEIGHT:
                    result = new RowHeightRecord(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.NAME:
                    result = new NameRecord(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.EXTERNNAME:
                    result = new ExternName(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.XCT:
                    result = new XctRecord(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.CRN:
                    result = new CrnRecord(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.EXTERNSHEET:
                    result = new ExternSheetRecord(byte_0, uint_0);
                    break;
                case Constants.BIFFRECORDTYPE.MERGEDCELLS:
                    result = new MergedCellsRecord(byte_0, uint_0);
                    break;
                // Types not listed above are kept as a plain BiffRecord, so callers can still copy
                // or skip them by Size.
                default:
                    result = new BiffRecord(byte_0, uint_0);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Returns a standalone copy of header plus data, Size bytes from Offset.
        /// </summary>
        internal byte[] CopyRecordBytes() {
            byte[] array = new byte[this.Size];
            Buffer.BlockCopy(this.recordData, Offset, array, 0, this.Size);
            return array;
        }

        public Constants.BIFFRECORDTYPE ID
        {
            get {
                return (Constants.BIFFRECORDTYPE)BitConverter.ToUInt16(this.recordData, this.dataStart - 4);
            }
        }

        public ushort RecordSize
        {
            get {
                return BitConverter.ToUInt16(this.recordData, this.dataStart - 2);
            }
        }

        /// <summary>
        /// Full record length including the 4-byte header; it is what a reader adds to reach the
        /// next record.
        /// </summary>
        public int Size
        {
            get {
                return 4 + (int)this.RecordSize;
            }
        }

        /// <summary>
        /// All Read members take an offset relative to the data start, not to the buffer, and go
        /// through BitConverter, so they use machine byte order.
        /// </summary>
        public byte ReadByte(int int_0) {
            return Buffer.GetByte(this.recordData, this.dataStart + int_0);
        }

        public ushort ReadUInt16(int int_0) {
            return BitConverter.ToUInt16(this.recordData, this.dataStart + int_0);
        }

        public uint ReadUInt32(int int_0) {
            return BitConverter.ToUInt32(this.recordData, this.dataStart + int_0);
        }

        public ulong ReadUInt64(int int_0) {
            return BitConverter.ToUInt64(this.recordData, this.dataStart + int_0);
        }

        public short ReadInt16(int int_0) {
            return BitConverter.ToInt16(this.recordData, this.dataStart + int_0);
        }

        public int ReadInt32(int int_0) {
            return BitConverter.ToInt32(this.recordData, this.dataStart + int_0);
        }

        public long ReadInt64(int int_0) {
            return BitConverter.ToInt64(this.recordData, this.dataStart + int_0);
        }

        public byte[] ReadBytes(int int_0, int int_1) {
            byte[] array = new byte[int_1];
            Buffer.BlockCopy(this.recordData, this.dataStart + int_0, array, 0, int_1);
            return array;
        }

        public float ReadSingle(int int_0) {
            return BitConverter.ToSingle(this.recordData, this.dataStart + int_0);
        }

        public double ReadDouble(int int_0) {
            return BitConverter.ToDouble(this.recordData, this.dataStart + int_0);
        }

        /// <summary>
        /// The length prefix is one byte, or two when the flag is true. The prefix counts bytes
        /// decoded with the default code page, and the text starts right after it.
        /// </summary>
        public string ReadString(int int_0, bool bool_0) {
            ushort nNum;
            int num;
            if (bool_0) {
                nNum = this.ReadUInt16(int_0);
                num = this.dataStart + int_0 + 2;
            } else {
                nNum = this.ReadByte(int_0);
                num = this.dataStart + int_0 + 1;
            }
            return Encoding.Default.GetString(this.recordData, num, (int)nNum);
        }

        /// <summary>
        /// Decodes exactly the given number of bytes starting at the data offset, with no length
        /// prefix.
        /// </summary>
        public string ReadFixedString(int int_0, ushort ushort_0) {
            int num = this.dataStart + int_0;
            return Encoding.Default.GetString(this.recordData, num, (int)ushort_0);
        }
    }
}
namespace BiffRecords
{
    /// <summary>
    /// Adds a layout switch for records whose string fields differ between formats. It starts as
    /// BIFF8, and IsV8 can turn that off before fields are read.
    /// </summary>
    internal class ExternRef : BiffRecord
    {
        protected bool isBiff8;

        internal ExternRef(byte[] byte_0)
            : this(byte_0, 0u)
        {
        }

        internal ExternRef(byte[] byte_0, uint uint_0) : base(byte_0, uint_0) {
            this.isBiff8 = true;
        }

        public bool IsV8
        {
            get {
                return this.isBiff8;
            }
            
            set {
                this.isBiff8 = value;
            }
        }
    }
}
namespace BiffRecords
{
    internal class EofRecord : BiffRecord
    {
        internal EofRecord(byte[] byte_0, uint uint_0) : base(byte_0, uint_0) { 
        }

        internal EofRecord(byte[] byte_0)
            : this(byte_0, 0u)
        {
        }
    }
}
namespace BiffRecords
{
	/// <summary>
	/// Font fields at fixed data offsets: colour index at 4, bold style at 6, escapement at 8,
	/// underline byte at 10, and the name from 14.
	/// </summary>
	internal class FontRecord : ExternRef
	{
		internal FontRecord(byte[] byte_0)
            : this(byte_0, 0u)
		{
		}

        internal FontRecord(byte[] byte_0, uint uint_0) : base(byte_0, uint_0) {
        }

        internal ushort ColorIndex
        {
            get {
                return this.ReadUInt16(4);
            }
        }

        internal ushort BoldStyle
        {
            get {
                return this.ReadUInt16(6);
            }
        }

        internal ushort Escapement
        {
            get {
                return this.ReadUInt16(8);
            }
        }

        internal byte Underline
        {
            get {
                return this.ReadByte(10);
            }
        }

        /// <summary>
        /// The name length in characters is at data offset 14.
        /// </summary>
        internal string FontName
        {
            get {
                byte b = this.ReadByte(14);
                int num = 16;
                // In BIFF8 the byte at 15 is an option flag. When bit 0 is set, the name is UTF-16
                // and takes length*2 bytes from offset 16. Otherwise it is 8-bit text from offset
                // 16.
                if (this.isBiff8) {
                    if ((this.ReadByte(15) & 1) == 0) {
                        return Encoding.Default.GetString(this.recordData, this.dataStart + num, (int)b);
                    }
                    return Encoding.Unicode.GetString(this.recordData, this.dataStart + num, (int)b * 2);
                } else {
                    // Without the flag byte, the 8-bit name starts one byte earlier, at offset 15.
                    return Encoding.Default.GetString(this.recordData, this.dataStart + num - 1, (int)b);
                }
            }
        }
	}
}
namespace BiffRecords
{
    internal class FormatRecord : ExternRef
    {
        internal FormatRecord(byte[] byte_0)
            : this(byte_0, 0u)
        {
        }

        internal FormatRecord(byte[] byte_0, uint uint_0) : base(byte_0, uint_0) {
        }

        internal ushort Index
        {
            get {
                return this.ReadUInt16(0);
            }
        }

        /// <summary>
        /// In BIFF8 the format text at data offset 2 is parsed by SstItem, the same parser used for
        /// shared strings. Otherwise offset 2 holds a one-byte length and the text follows at
        /// offset 3.
        /// </summary>
        internal string Format
        {
            get {
                if (this.isBiff8) {
                    SstItem sstItem = new SstItem(this.recordData, (uint)(this.dataStart + 2), true);
                    return sstItem.Value;
                } else {
                    byte nNum = this.ReadByte(2);
                    return Encoding.Default.GetString(this.recordData, this.dataStart + 3, (int)nNum);
                }
            }
        }
    }
}
namespace BiffRecords
{
	/// <summary>
	/// Column range record: first and last column at offsets 0 and 2, then width and XF index.
	/// </summary>
	internal class ColInfoRecord : BiffRecord
	{
		internal ColInfoRecord(byte[] byte_0)
            : this(byte_0, 0u)
		{
		}

        internal ColInfoRecord(byte[] byte_0, uint uint_0) : base(byte_0, uint_0) { 
        }

        public ushort FirstColRange
        {
            get {
                return this.ReadUInt16(0);
            }
        }

        public ushort LastColRange
        {
            get {
                return this.ReadUInt16(2);
            }
        }

        public ushort Width
        {
            get {
                return this.ReadUInt16(4);
            }
        }

        public ushort XF
        {
            get {
                return this.ReadUInt16(6);
            }
        }
	}
}
namespace BiffRecords
{
	internal class StandardWidthRecord : BiffRecord
	{
		internal StandardWidthRecord(byte[] byte_0)
            : this(byte_0, 0u)
		{
		}

        internal StandardWidthRecord(byte[] byte_0, uint uint_0) : base(byte_0, uint_0) { 
        }

        public ushort Width
        {
            get {
                return this.ReadUInt16(0);
            }
        }
	}
}
namespace BiffRecords
{
	internal class RowHeightRecord : BiffRecord
	{
		internal RowHeightRecord(byte[] byte_0)
            : this(byte_0, 0u)
		{
		}

        internal RowHeightRecord(byte[] byte_0, uint uint_0) : base(byte_0, uint_0) { 
        }

        /// <summary>
        /// Reads offset 2, skipping the first 16-bit field of the data.
        /// </summary>
        public ushort Height
        {
            get {
                return this.ReadUInt16(2);
            }
        }
	}
}
namespace BiffRecords
{
	internal class DefaultColWidthRecord : BiffRecord
	{
		internal DefaultColWidthRecord(byte[] byte_0)
            : this(byte_0, 0u)
		{
		}

        internal DefaultColWidthRecord(byte[] byte_0, uint uint_0) : base(byte_0, uint_0) { 
        }

        public ushort Width
        {
            get {
                return this.ReadUInt16(0);
            }
        }
	}
}
namespace BiffRecords
{
    /// <summary>
    /// Shared string table: Count at data offset 0, UniqueCount at 4, and string entries from
    /// offset 8. The entries can run on into later CONTINUE records.
    /// </summary>
    internal class SstRecord : BiffRecord
    {
        private List<string> strings;

        private uint totalSize = 0u;

        /// <summary>
        /// Header offsets of the CONTINUE records, in the order they were added; they are consumed
        /// in that order.
        /// </summary>
        private List<uint> continueOffsets;

        /// <summary>
        /// Parsed entries kept in step with strings, so one index serves both lists.
        /// </summary>
        private List<SstItem> entries;

        /// <summary>
        /// Capacity comes from Count, read from the record's own data.
        /// </summary>
        internal SstRecord(byte[] byte_0, uint uint_0) : base(byte_0, uint_0) {
            this.continueOffsets = new List<uint>();
            this.totalSize = (uint)base.RecordSize;

            this.strings = new List<string>((int)this.Count);
            this.entries = new List<SstItem>((int)this.Count);
        }

        internal SstRecord(byte[] byte_0)
            : this(byte_0, 0u)
        {
        }

        public uint Count
        {
            get {
                return this.ReadUInt32(0);
            }
        }

        public uint UniqueCount
        {
            get {
                return this.ReadUInt32(4);
            }
        }

        /// <summary>
        /// Walks the entries one by one, switching to each CONTINUE block in turn. Each entry's
        /// text and its SstItem are appended until UniqueCount entries are collected or the data
        /// runs out.
        /// </summary>
        public void MergeContinueRecords() {
            uint position = (uint)(this.dataStart + 8);
            uint blockEnd = (uint)(this.dataStart + base.RecordSize);
            int continueIndex = 0;
            uint remaining = this.UniqueCount;
            // position is the buffer index of the next entry, and blockEnd is the end of the block
            // currently being read.
            while (position < blockEnd) {
                SstItem item = new SstItem(this.recordData, position);
                uint headSize = item.HeadSize;
                uint tailSize = item.TailSize;
                uint characterCount = item.CharacterCount;
                uint size = item.Size;
                // The entry crosses the end of the current block, so the rest of it is stitched
                // together from the next CONTINUE record.
                if (position + size > blockEnd) {
                    // With no CONTINUE left, the split entry is dropped and the method stops.
                    if (continueIndex >= this.continueOffsets.Count) {
                        return;
                    }
                    uint continueOffset = this.continueOffsets[continueIndex];
                    byte continueFlags = Buffer.GetByte(this.recordData, (int)continueOffset + 4);
                    // Twice the entry size leaves room for any characters that must be widened
                    // from 8-bit to UTF-16 when the halves differ in encoding.
                    byte[] merged = new byte[size * 2u];
                    Buffer.BlockCopy(this.recordData, (int)position, merged, 0, (int)(blockEnd - position));
                    bool restCopied = false;
                    // If only the trailing run or extension data crosses the block end, the
                    // CONTINUE data is copied raw from offset+4. That part has no leading flag
                    // byte.
                    if (item.HasFormatting || item.HasExtString) {
                        if (position + size - tailSize <= blockEnd) {
                            Buffer.BlockCopy(this.recordData, (int)continueOffset + 4, merged, (int)(blockEnd - position), (int)(size - blockEnd + position));
                            position = continueOffset + 4u + size - blockEnd + position;
                            restCopied = true;
                        }
                    }
                    if (!restCopied) {
                        // Otherwise the CONTINUE data starts with a flag byte giving the encoding
                        // of the remaining characters. Here the entry is UTF-16 but the rest is
                        // 8-bit. With 10 characters, a 3-byte head and 9 bytes before the block
                        // end, 3 characters are present, so 7 bytes are read and widened.
                        if (continueFlags == 0 && item.IsMultiByte) {
                            characterCount -= (blockEnd - headSize - position) / 2u;
                            string ansiText = Encoding.Default.GetString(this.recordData, (int)continueOffset + 5, (int)characterCount);
                            byte[] unicodeBytes = Encoding.Unicode.GetBytes(ansiText);
                            Buffer.BlockCopy(unicodeBytes, 0, merged, (int)(blockEnd - position), unicodeBytes.Length);
                            Buffer.BlockCopy(this.recordData, (int)continueOffset + 5 + (int)characterCount, merged, (int)(blockEnd - position + characterCount + characterCount), (int)tailSize);
                            position = continueOffset + 5u + characterCount + tailSize;
                        } else if (continueFlags == 1 && !item.IsMultiByte) {
                            // Here the entry is 8-bit but the rest is UTF-16. The remaining
                            // characters are read as 2 bytes each and narrowed through the default
                            // code page, so the merged copy stays 8-bit like its header.
                            characterCount -= blockEnd - position - headSize;
                            string unicodeText = Encoding.Unicode.GetString(this.recordData, (int)continueOffset + 5, (int)(characterCount + characterCount));
                            byte[] ansiBytes = Encoding.Default.GetBytes(unicodeText);
                            Buffer.BlockCopy(ansiBytes, 0, merged, (int)(blockEnd - position), ansiBytes.Length);
                            Buffer.BlockCopy(this.recordData, (int)continueOffset + 5 + (int)characterCount + (int)characterCount, merged, (int)(blockEnd - position + characterCount), (int)tailSize);
                            position = continueOffset + 5u + characterCount + characterCount + tailSize;
                        } else {
                            // When both parts use the same encoding, the remaining bytes are
                            // copied straight from after the flag byte.
                            Buffer.BlockCopy(this.recordData, (int)continueOffset + 5, merged, (int)(blockEnd - position), (int)(size - blockEnd + position));
                            position = continueOffset + 5u + size - blockEnd + position;
                        }
                    }
                    // The CONTINUE record just used becomes the current block. Its length field is
                    // at its header offset + 2.
                    blockEnd = continueOffset + 4u + BitConverter.ToUInt16(this.recordData, (int)continueOffset + 2);
                    continueIndex++;
                    // Reparses from the merged copy so the stored Value holds the whole string.
                    item = new SstItem(merged, 0u);
                }
                else {
                    // If the entry ends exactly at a block boundary, reading moves to the data of
                    // the next CONTINUE record.
                    position += size;
                    if (position == blockEnd) {
                        if (continueIndex < this.continueOffsets.Count) {
                            uint nextOffset = this.continueOffsets[continueIndex];
                            position = nextOffset + 4u;
                            blockEnd = position + BitConverter.ToUInt16(this.recordData, (int)nextOffset + 2);
                            continueIndex++;
                        }
                        else {
                            // There is no block after this one, so remaining is set to 1; the
                            // entry is still stored and the method then returns.
                            remaining = 1u;
                        }
                    }
                }
                this.strings.Add(item.Value);
                this.entries.Add(item);
                remaining -= 1u;
                if (remaining == 0u) {
                    return;
                }
            }
        }

        /// <summary>
        /// An index past the parsed strings returns a "NOT FOUND #n" text instead of throwing.
        /// </summary>
        public string GetString(uint uint_0) {
            if (uint_0 < this.strings.Count) {
                return this.strings[(int)uint_0];
            }
            return "NOT FOUND #" + uint_0.ToString();
        }

        /// <summary>
        /// Returns null for an index past the parsed entries; it tests against strings, which
        /// always has the same count as entries.
        /// </summary>
        public SstItem GetEntry(uint int_0) {
            if (int_0 < this.strings.Count) {
                return this.entries[(int)int_0];
            }
            return null;
        }

        /// <summary>
        /// The CONTINUE record must share this record's buffer, because only its header offset is
        /// stored and it is later read from recordData.
        /// </summary>
        public void AddContinueRecord(ContinueRecord continue_0) {
            this.continueOffsets.Add((uint)continue_0.Offset);
            this.totalSize += (uint)continue_0.Size;
        }
    }
}
