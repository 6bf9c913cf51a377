/*
 * Builds and edits an XF record (record number 0x00E0): a 4-byte header followed by a 20-byte body
 * in which each formatting setting is a bit field. Each property reads or rewrites its own field
 * in place in the shared data array, masking first so neighbouring bits are kept. A new record
 * starts from fixed defaults set by the type constructor. The CellFormat constructors then
 * overwrite those defaults one property at a time, and the font and number format indexes are set
 * last. XfRecordList keeps records in insertion order and deduplicates them through a string key
 * built from every field, so FindOrAdd returns the existing index for an identical format instead
 * of appending.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using Bytescout.XLS;
using Bytescout.XLS.Constants;
using Constants = Bytescout.XLS.Constants;

namespace BiffWriting
{
    /// <summary>
    /// Owns one XF record as raw bytes; property offsets count from the start of the array, so the
    /// body begins at 0x04, after the record number and length.
    /// </summary>
    internal class XfRecord
    {
        /// <summary>
        /// Holds header plus body; the properties and GetRecord share this one array, so every
        /// setter change shows up in what GetRecord returns.
        /// </summary>
        internal byte[] data;
        internal XfRecord(XF_TYPE_PROT type)
        {
            // Body length 0x14 is 20 bytes; adding the 4 header bytes gives 24, which the last
            // field (the 16-bit colour word at 0x16–0x17) exactly fills.
            int flen = 0x14;

            data = new byte[flen + 0x04];
            // Bytes 0–3 are the header, written in the host byte order that BitConverter uses.
            BitConverter.GetBytes((ushort)0x00E0).CopyTo(data, 0x00);  // record number
            BitConverter.GetBytes((ushort)(flen)).CopyTo(data, 0x02);            // length
            BitConverter.GetBytes((ushort)0x0000).CopyTo(data, 0x04);  // index to font rec
            BitConverter.GetBytes((ushort)0x0000).CopyTo(data, 0x06);  // index to number format rec
            // Style records get 0xFFF5 in the protection word, which sets bit 0 (locked) and bit 2
            // (read by StyleXF) among others; every other type starts at 0x0001, locked only.
            if (type == XF_TYPE_PROT.StyleXF)
            {
                BitConverter.GetBytes((ushort)0xFFF5).CopyTo(data, 0x08);  // cell protection
            }
            else
            {
                BitConverter.GetBytes((ushort)0x0001).CopyTo(data, 0x08);  // cell protection
            }

            // Defaults go through the property setters rather than raw bytes, so each value lands
            // in its packed bit field; border and pattern colours use palette entries 64 and 65
            // looked up through XLSPallette.
            this.HorAlignment = AlignmentHorizontal.General;
            this.VertAlignment = AlignmentVertical.Bottom;
            this.LeftBorderStyle = LineStyle.None;
            this.RightBorderStyle = LineStyle.None;
            this.TopBorderStyle = LineStyle.None;
            this.BottomBorderStyle = LineStyle.None;
            this.LeftBorderColor = Constants.XLSPallette.Colour(64);
            this.RightBorderColor = Constants.XLSPallette.Colour(64);
            this.TopBorderColor = Constants.XLSPallette.Colour(64);
            this.BottomBorderColor = Constants.XLSPallette.Colour(64);
            this.FillPattern = PatternStyle.None;
            this.PatternBackgroundColor = Constants.XLSPallette.Colour(65);
            this.PatternForeColor = Constants.XLSPallette.Colour(64);

            // Byte 0x0D is set only here; no property reads or writes it, so later setters leave
            // it at 0xFC.
            data[0x0D] = 0xFC;
        }

        /// <summary>
        /// Chaining to the None constructor gives protection 0x0001 and all defaults; each
        /// CellFormat value then overwrites its field. StyleXF stays clear, and the font and number
        /// format indexes stay 0 unless the three-argument overload sets them.
        /// </summary>
        internal XfRecord(CellFormat cell)
            : this(XF_TYPE_PROT.None)
        {
            this.LockedCell = cell.LockedCell;
            this.HiddenFormula = cell.HiddenFormula;
            this.HorAlignment = cell.HorAlignment;
            this.VertAlignment = cell.VertAlignment;
            this.TextWrap = cell.Wrap;
            this.Rotation = cell.Rotation;
            this.Indent = cell.Indent;
            this.Shrink = cell.Shrink;
            this.Merge = cell.Merge;
            this.ReadingOrder = cell.ReadingOrd;
            this.LeftBorderStyle = cell.LeftBorderStyle;
            this.RightBorderStyle = cell.RightBorderStyle;
            this.TopBorderStyle = cell.TopBorderStyle;
            this.BottomBorderStyle = cell.BottomBorderStyle;
            this.LeftBorderColor = cell.LeftBorderColor;
            this.RightBorderColor = cell.RightBorderColor;
            this.TopBorderColor = cell.TopBorderColor;
            this.BottomBorderColor = cell.BottomBorderColor;
            this.IsDiagonalDownLine = cell.IsDiagonalDownLine;
            this.IsDiagonalUpLine = cell.IsDiagonalUpLine;
            this.DiagonalBorderStyle = cell.DiagonalBorderStyle;
            this.DiagonalBorderColor = cell.DiagonalBorderColor;
            this.FillPattern = cell.FillPattern;
            this.PatternBackgroundColor = cell.FillPatternBackColor;
            this.PatternForeColor = cell.FillPatternForeColor;
        }
        /// <summary>
        /// The two indexes live in their own words at 0x04 and 0x06, so writing them after the cell
        /// settings disturbs no other field.
        /// </summary>
        internal XfRecord(CellFormat cell, ushort fontRecIndex, ushort formatRecIndex)
            : this(cell)
        {
            this.FontRecordIndex = fontRecIndex;
            this.NumberFormatIndex = formatRecIndex;
        }
        /// <summary>
        /// Keeps the given array without copying it, so setters edit the caller's bytes; properties
        /// index up to offset 0x17, so a shorter array makes them throw.
        /// </summary>
        internal XfRecord(bool buildin, byte[] record)
        {
            this.data = record;
        }
        /// <summary>
        /// Hands this record to CellFormat's constructor to rebuild the higher-level format.
        /// </summary>
        internal CellFormat ToCellFormat()
        {
            return new CellFormat(this);
        }

        /// <summary>
        /// Index to font record
        /// </summary>
        internal ushort FontRecordIndex
        {
            get
            {
                return BitConverter.ToUInt16(data, 0x04);
            }
            set { BitConverter.GetBytes(value).CopyTo(data, 0x04); }
        }
        /// <summary>
        /// Index into NumberFormat record
        /// </summary>
        internal ushort NumberFormatIndex
        {
            get
            {
                return BitConverter.ToUInt16(data, 0x06);
            }
            set { BitConverter.GetBytes(value).CopyTo(data, 0x06); }
        }
        #region Protection
        /// <summary>
        /// Bit 0 of the protection word at 0x08; the setter reads the whole word, changes one bit
        /// and writes it back, so HiddenFormula and StyleXF survive.
        /// </summary>
        internal bool LockedCell
        {
            get
            {
                return (BitConverter.ToUInt16(data, 0x08) & 0x0001) == 0x0001;
            }
            set
            {
                uint d = BitConverter.ToUInt16(data, 0x08);
                if (value) d |= 0x0001; else d &= 0xFFFE;
                BitConverter.GetBytes((ushort)d).CopyTo(data, 0x08);
            }
        }
        /// <summary>
        /// Bit 1 of the same protection word, updated the same read-modify-write way.
        /// </summary>
        internal bool HiddenFormula
        {
            get
            {
                return (BitConverter.ToUInt16(data, 0x08) & 0x0002) == 0x0002;
            }
            set
            {
                uint d = BitConverter.ToUInt16(data, 0x08);
                if (value) d |= 0x0002; else d &= 0xFFFD;
                BitConverter.GetBytes((ushort)d).CopyTo(data, 0x08);
            }
        }
        /// <summary>
        /// Bit 2; GetKey2 puts an extra prefix on keys of records with this bit set.
        /// </summary>
        internal bool StyleXF
        {
            get
            {
                return (BitConverter.ToUInt16(data, 0x08) & 0x0004) == 0x0004;
            }
            set
            {
                uint d = BitConverter.ToUInt16(data, 0x08);
                if (value) d |= 0x0004; else d &= 0xFFFB;
                BitConverter.GetBytes((ushort)d).CopyTo(data, 0x08);
            }
        }
        #endregion
        #region Alignment
        /// <summary>
        /// Bits 0–2 of alignment byte 0x0A; the setter clears them with 0xF8 and ORs in the value,
        /// e.g. old byte 0x2B with value 1 gives 0x28 | 1 = 0x29.
        /// </summary>
        internal AlignmentHorizontal HorAlignment
        {
            get
            {
                return (AlignmentHorizontal)(data[0x0A] & 0x07);
            }
            set
            {
                int d = data[0x0A] & 0xF8;
                data[0x0A] = (byte)(d | (byte)value);
            }
        }
        /// <summary>
        /// Bits 4–6 of byte 0x0A kept unshifted: the getter masks with 0x70 without shifting and
        /// the setter ORs the value straight in, so the enum's numeric values must already sit in
        /// those bits.
        /// </summary>
        internal AlignmentVertical VertAlignment
        {
            get
            {
                return (AlignmentVertical)(data[0x0A] & 0x70);
            }
            set
            {
                int d = data[0x0A] & 0x8F;
                data[0x0A] = (byte)(d | (byte)value);
            }
        }
        /// <summary>
        /// Bit 3 of byte 0x0A, between the two alignment fields; 0xF7 clears only that bit.
        /// </summary>
        internal bool TextWrap
        {
            get
            {
                return (data[0x0A] & 0x08) == 0x08;
            }
            set
            {
                if (value) data[0x0A] = (byte)(data[0x0A] | 0x08); else data[0x0A] = (byte)(data[0x0A] & 0xF7);
            }
        }
        /// <summary>
        /// The whole of byte 0x0B is the rotation, stored as given.
        /// </summary>
        internal byte Rotation
        {
            get
            {
                return data[0x0B];
            }
            set
            {
                data[0x0B] = value;
            }
        }
        /// <summary>
        /// Low nibble of byte 0x0C; the setter keeps the high nibble (shrink, merge, reading order)
        /// and ORs in value.
        /// </summary>
        internal byte Indent
        {
            get
            {
                return (byte)(data[0x0C] & 0x0F);
            }
            set
            {
                data[0x0C] = (byte)((data[0x0C] & 0xF0) | value);
            }
        }
        internal bool Shrink
        {
            get
            {
                return ((data[0x0C] & 0x10) == 0x10);
            }
            set
            {
                if (value) data[0x0C] = (byte)(data[0x0C] | 0x10); else data[0x0C] = (byte)(data[0x0C] & 0xEF);
            }
        }
        internal bool Merge
        {
            get
            {
                return (data[0x0C] & 0x20) == 0x20;
            }
            set
            {
                if (value) data[0x0C] = (byte)(data[0x0C] | 0x20); else data[0x0C] = (byte)(data[0x0C] & 0xDF);
            }
        }
        /// <summary>
        /// Bits 6–7 of byte 0x0C, stored unshifted like VertAlignment, so its values are multiples
        /// of 0x40.
        /// </summary>
        internal ReadingOrder ReadingOrder
        {
            get
            {
                return (ReadingOrder)(data[0x0C] & 0xC0);
            }
            set
            {
                data[0x0C] = (byte)((data[0x0C] & 0x3F) | (byte)value);
            }
        }
        #endregion
        #region Borders
        /// <summary>
        /// The 32-bit word at 0x0E packs four 4-bit line styles (left 0–3, right 4–7, top 8–11,
        /// bottom 12–15), the left and right colour indexes (bits 16–22 and 23–29) and the diagonal
        /// flags (30–31); each setter rewrites the whole word with only its own bits replaced.
        /// </summary>
        internal LineStyle LeftBorderStyle
        {
            get
            {
                return (LineStyle)(BitConverter.ToUInt32(data, 0x0E) & 0x0F);
            }
            set
            {
                uint dat = BitConverter.ToUInt32(data, 0x0E);
                dat = (dat & 0xFFFFFFF0) | (byte)value;
                BitConverter.GetBytes(dat).CopyTo(data, 0x0E);
            }
        }
        /// <summary>
        /// Example: style 2 is shifted left 4 to 0x20 and placed in bits 4–7 after they are cleared
        /// with 0xFFFFFF0F.
        /// </summary>
        internal LineStyle RightBorderStyle
        {
            get
            {
                return (LineStyle)((BitConverter.ToUInt32(data, 0x0E) & 0xF0) >> 0x04);
            }
            set
            {
                uint dat = BitConverter.ToUInt32(data, 0x0E);
                dat = (dat & 0xFFFFFF0F) | (uint)((byte)value << 0x04);
                BitConverter.GetBytes(dat).CopyTo(data, 0x0E);
            }
        }
        internal LineStyle TopBorderStyle
        {
            get
            {
                return (LineStyle)((BitConverter.ToUInt32(data, 0x0E) & 0xF00) >> 0x08);
            }
            set
            {
                uint dat = BitConverter.ToUInt32(data, 0x0E);
                dat = (dat & 0xFFFFF0FF) | (uint)((byte)value << 0x08);
                BitConverter.GetBytes(dat).CopyTo(data, 0x0E);
            }
        }
        internal LineStyle BottomBorderStyle
        {
            get
            {
                return (LineStyle)((BitConverter.ToUInt32(data, 0x0E) & 0xF000) >> 0x0C);
            }
            set
            {
                uint dat = BitConverter.ToUInt32(data, 0x0E);
                dat = (dat & 0xFFFF0FFF) | (uint)((byte)value << 0x0C);
                BitConverter.GetBytes(dat).CopyTo(data, 0x0E);
            }
        }
        /// <summary>
        /// Reads the 16-bit word at 0x10, the upper half of the border word at 0x0E, so bit 14 here
        /// is bit 30 there; writing only these two bytes leaves the low half untouched.
        /// </summary>
        internal bool IsDiagonalDownLine
        {
            get
            {
                return (BitConverter.ToUInt16(data, 0x10) & 0x4000) == 0x4000;
            }
            set
            {
                uint c = BitConverter.ToUInt16(data, 0x10);
                if (value) c |= 0x4000; else c &= 0xBFFF;
                BitConverter.GetBytes((ushort)c).CopyTo(data, 0x10);
            }
        }
        internal bool IsDiagonalUpLine
        {
            get
            {
                return (BitConverter.ToUInt16(data, 0x10) & 0x8000) == 0x8000;
            }
            set
            {
                uint c = BitConverter.ToUInt16(data, 0x10);
                if (value) c |= 0x8000; else c &= 0x7FFF;
                BitConverter.GetBytes((ushort)c).CopyTo(data, 0x10);
            }
        }
        /// <summary>
        /// 7-bit palette index in bits 16–22; the setter converts the colour with XLSPallette.Index
        /// before packing, and the getter maps the index back through Colour.
        /// </summary>
        internal System.Drawing.Color LeftBorderColor
        {
            get
            {
                return Constants.XLSPallette.Colour((ushort)((BitConverter.ToUInt32(data, 0x0E) & 0x7F0000) >> 0x10));
            }
            set
            {
                uint c = BitConverter.ToUInt32(data, 0x0E);
                c = (c & 0xFF80FFFF) | (((uint)Constants.XLSPallette.Index(value)) << 0x10);
                BitConverter.GetBytes(c).CopyTo(data, 0x0E);
            }
        }
        /// <summary>
        /// Bits 23–29: mask 0x3F800000, then shift 23; e.g. index 8 is stored as 8 &lt;&lt; 23 =
        /// 0x04000000.
        /// </summary>
        internal System.Drawing.Color RightBorderColor
        {
            get
            {
                return Constants.XLSPallette.Colour((ushort)((BitConverter.ToUInt32(data, 0x0E) & 0x3F800000) >> 0x17));
            }
            set
            {
                uint c = BitConverter.ToUInt32(data, 0x0E);
                c = (c & 0xC07FFFFF) | (((uint)Constants.XLSPallette.Index(value)) << 0x17);
                BitConverter.GetBytes(c).CopyTo(data, 0x0E);
            }
        }
        /// <summary>
        /// The second 32-bit word, at 0x12, holds top colour (bits 0–6), bottom colour (7–13),
        /// diagonal colour (14–20), diagonal style (21–24) and fill pattern (26–31).
        /// </summary>
        internal System.Drawing.Color TopBorderColor
        {
            get
            {
                return Constants.XLSPallette.Colour((ushort)(BitConverter.ToUInt32(data, 0x12) & 0x7F));
            }
            set
            {
                uint c = BitConverter.ToUInt32(data, 0x12);
                c = (c & 0xFFFFFF80) | Constants.XLSPallette.Index(value);
                BitConverter.GetBytes(c).CopyTo(data, 0x12);
            }
        }
        internal System.Drawing.Color BottomBorderColor
        {
            get
            {
                return Constants.XLSPallette.Colour((ushort)((BitConverter.ToUInt32(data, 0x12) & 0x3F80) >> 0x07));
            }
            set
            {
                uint c = BitConverter.ToUInt32(data, 0x12);
                c = (c & 0xFFFFC07F) | (((uint)Constants.XLSPallette.Index(value)) << 0x07);
                BitConverter.GetBytes(c).CopyTo(data, 0x12);
            }
        }
        internal System.Drawing.Color DiagonalBorderColor
        {
            get
            {
                return Constants.XLSPallette.Colour((ushort)((BitConverter.ToUInt32(data, 0x12) & 0x1FC000) >> 0x0E));
            }
            set
            {
                uint c = BitConverter.ToUInt32(data, 0x12);
                c = (c & 0xFFE03FFF) | (((uint)Constants.XLSPallette.Index(value)) << 0x0E);
                BitConverter.GetBytes(c).CopyTo(data, 0x12);
            }
        }
        /// <summary>
        /// Example: style 3 shifted by 21 gives 0x00600000, inside the 0x01E00000 mask.
        /// </summary>
        internal LineStyle DiagonalBorderStyle
        {
            get
            {
                return (LineStyle)((BitConverter.ToUInt32(data, 0x12) & 0x1E00000) >> 0x15);
            }
            set
            {
                uint c = BitConverter.ToUInt32(data, 0x12);
                c = (c & 0xFE1FFFFF) | (((uint)(byte)value) << 0x15);
                BitConverter.GetBytes(c).CopyTo(data, 0x12);
            }
        }
        /// <summary>
        /// Top six bits of the word at 0x12; the value is cast to byte and shifted by 26, so
        /// pattern numbers 0–63 fit.
        /// </summary>
        internal PatternStyle FillPattern
        {
            get
            {
                return (PatternStyle)((BitConverter.ToUInt32(data, 0x12) & 0xFC000000) >> 0x1A);
            }
            set
            {
                uint c = BitConverter.ToUInt32(data, 0x12);
                c = (c & 0x03FFFFFF) | (((uint)(byte)value) << 0x1A);
                BitConverter.GetBytes(c).CopyTo(data, 0x12);
            }
        }
        #endregion
        #region Colors
        /// <summary>
        /// The 16-bit word at 0x16 holds the pattern foreground index in bits 0–6 and the
        /// background index in bits 7–13.
        /// </summary>
        internal System.Drawing.Color PatternForeColor
        {
            get
            {
                return Constants.XLSPallette.Colour((byte)(BitConverter.ToUInt16(data, 0x16) & 0x07F));
            }
            set
            {
                ushort c = BitConverter.ToUInt16(data, 0x16);
                c = (ushort)((c & 0xFF80) | Constants.XLSPallette.Index(value));
                BitConverter.GetBytes(c).CopyTo(data, 0x16);
            }
        }
        internal System.Drawing.Color PatternBackgroundColor
        {
            get
            {
                return Constants.XLSPallette.Colour((byte)((BitConverter.ToUInt16(data, 0x16) & 0x3F80) >> 0x07));
            }
            set
            {
                ushort c = BitConverter.ToUInt16(data, 0x16);
                c = (ushort)((c & 0xC07F) | ((ushort)(Constants.XLSPallette.Index(value)) << 0x07));
                BitConverter.GetBytes(c).CopyTo(data, 0x16);
            }
        }
        #endregion
        /// <summary>
        /// Concatenates the string form of every formatting field, with colours as ARGB integers,
        /// so records with the same settings yield the same string; font index, number format index
        /// and StyleXF are left out and added by GetKey2.
        /// </summary>
        internal string GetKey
        {
            get
            {
                return LockedCell.ToString() + HiddenFormula.ToString() +
                        HorAlignment.ToString() + VertAlignment.ToString() + TextWrap.ToString() +
                        Rotation.ToString() + Indent.ToString() + Shrink.ToString() +
                        Merge.ToString() + ReadingOrder.ToString() + LeftBorderStyle.ToString() +
                        RightBorderStyle.ToString() + TopBorderStyle.ToString() + BottomBorderStyle.ToString() +
                        LeftBorderColor.ToArgb().ToString() + RightBorderColor.ToArgb().ToString() +
                        TopBorderColor.ToArgb().ToString() + BottomBorderColor.ToArgb().ToString() +
                        IsDiagonalDownLine.ToString() + IsDiagonalUpLine.ToString() +
                        DiagonalBorderStyle.ToString() + DiagonalBorderColor.ToArgb().ToString() +
                        FillPattern.ToString() + PatternBackgroundColor.ToArgb().ToString() +
                        PatternForeColor.ToArgb().ToString();
            }
        }
        /// <summary>
        /// Deduplication key used by XfRecordList: GetKey plus the font and number format indexes,
        /// with an extra "True" in front for style records; a cell record with font 5 and format
        /// 0xA4 ends in "5164".
        /// </summary>
        internal string GetKey2
        {
            get
            {
                if (this.StyleXF) return (true).ToString() + this.GetKey + this.FontRecordIndex.ToString() + this.NumberFormatIndex.ToString();
                return this.GetKey + this.FontRecordIndex.ToString() + this.NumberFormatIndex.ToString();
            }
        }
        /// <summary>
        /// Returns the live array, not a copy, so callers see and can change the same bytes.
        /// </summary>
        internal byte[] GetRecord
        {
            get
            {
                return data;
            }
        }
    }
    /// <summary>
    /// A record's position in Formats is the index that FindOrAdd returns for it.
    /// </summary>
    internal class XfRecordList
    {
        List<XfRecord> Formats;
        /// <summary>
        /// Maps each GetKey2 string to the position of the first record added with that key.
        /// </summary>
        Dictionary<string, int> StringKeyIndexes;
        public XfRecordList()
        {
            Formats = new List<XfRecord>();
            StringKeyIndexes = new Dictionary<string, int>();
        }
        public XfRecord this[int index]
        {
            get
            {
                return Formats[index];
            }
        }
        /// <summary>
        /// Always appends, even for a repeated key; the map keeps the earlier position, so
        /// IndexOfKey keeps returning the first copy while Count grows.
        /// </summary>
        public void Add(XfRecord rec)
        {
            Formats.Add(rec);
            // The key is taken from the record's bytes at the moment of adding, so editing a
            // record afterwards leaves the map holding its old key.
            if (!StringKeyIndexes.ContainsKey(rec.GetKey2))
            {
                StringKeyIndexes.Add(rec.GetKey2, Formats.Count - 1);
            }
        }
        /// <summary>
        /// Returns -1 when no record with this key was added.
        /// </summary>
        public int IndexOfKey(string key)
        {
            if (StringKeyIndexes.ContainsKey(key))
            {
                return StringKeyIndexes[key];
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Builds the lookup key from fmt.Key plus the two indexes; it matches a stored GetKey2
        /// only if CellFormat.Key renders settings the same way GetKey does. On a miss it appends a
        /// new record, e.g. on an empty list the first call returns 0, and an identical second call
        /// finds the key and returns 0 again.
        /// </summary>
        public int FindOrAdd(CellFormat fmt, int indFont, int indNum)
        {
            int idx = IndexOfKey(fmt.Key + indFont.ToString() + indNum.ToString());
            if (idx == -1)
            {
                Add(new XfRecord(fmt, (ushort)indFont, (ushort)indNum));
                idx = (ushort)(Formats.Count - 1);
            }
            return (ushort)idx;
        }
        public int Count
        {
            get
            {
                return Formats.Count;
            }
        }
    }
}
