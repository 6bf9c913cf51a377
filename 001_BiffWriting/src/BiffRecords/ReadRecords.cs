using System;
using System.Text;
using Bytescout.XLS.BaseClasses;
using Bytescout.XLS.Constants;

namespace BiffRecords
{
    /// <summary>BOF: start of a substream, with its BIFF version and substream type.</summary>
    internal class BofRecord : BiffRecord
    {
        internal BofRecord(byte[] bytes, uint start) : base(bytes, start)
        {
        }

        public ushort Version
        {
            get { return ReadUInt16(0); }
        }

        public BIFFTYPE Type
        {
            get { return (BIFFTYPE)ReadUInt16(2); }
        }
    }

    /// <summary>ROW: a row's height, options and default XF.</summary>
    internal class RowRecord : BiffRecord
    {
        internal RowRecord(byte[] bytes, uint start) : base(bytes, start)
        {
        }

        public ushort RowIndex
        {
            get { return ReadUInt16(0); }
        }

        /// <summary>Height in twips (bit 15, "default height", left out).</summary>
        public ushort RowHeight
        {
            get { return (ushort)(ReadUInt16(6) & 0x7FFF); }
        }

        public ushort Flags
        {
            get { return ReadUInt16(12); }
        }

        public ushort XFormat
        {
            get { return (ushort)(ReadUInt16(14) & 0x0FFF); }
        }
    }

    /// <summary>FORMULA: a formula cell with its cached result and token bytes.</summary>
    internal class FormulaRecord : CellRecord
    {
        private Encoding encoding = Encoding.Default;

        internal FormulaRecord(byte[] bytes, uint start) : base(bytes, start)
        {
        }

        public Encoding UseEncoding
        {
            get { return encoding; }
            set { encoding = value; }
        }

        /// <summary>
        /// The cached result: a double, or for 0xFFFF in the top bytes a string (read from the
        /// STRING record that follows, so given here as ""), a bool, a FORMULAERROR or null.
        /// </summary>
        public object Value
        {
            get
            {
                if (ReadUInt16(12) != 0xFFFF)
                    return ReadDouble(6);
                switch (ReadByte(6))
                {
                    case 0:
                        return string.Empty;
                    case 1:
                        return ReadByte(8) != 0;
                    case 2:
                        return (FORMULAERROR)ReadByte(8);
                    default:
                        return null;
                }
            }
        }

        public ushort Flags
        {
            get { return ReadUInt16(14); }
        }

        /// <summary>Whether the formula is part of a shared formula (option bit 3).</summary>
        public bool SharedFormula
        {
            get { return (Flags & 0x0008) == 0x0008; }
        }

        /// <summary>The token bytes with their 16-bit length in front, as the cells keep them.</summary>
        public byte[] Formula
        {
            get { return ReadBytes(20, RecordSize - 20); }
        }
    }

    /// <summary>WINDOW2: the sheet's view options.</summary>
    internal class Window2Record : BiffRecord
    {
        internal Window2Record(byte[] bytes, uint start) : base(bytes, start)
        {
        }

        public ushort Flags
        {
            get { return ReadUInt16(0); }
        }
    }

    /// <summary>BOUNDSHEET: a sheet's name, type and the stream offset of its BOF.</summary>
    internal class BoundSheetRecord : ExternRef
    {
        private Encoding encoding = Encoding.Default;

        internal BoundSheetRecord(byte[] bytes, uint start) : base(bytes, start)
        {
        }

        public Encoding UseEncoding
        {
            get { return encoding; }
            set { encoding = value; }
        }

        public uint StreamPosition
        {
            get { return ReadUInt32(0); }
        }

        /// <summary>0 worksheet, 2 chart, 6 VB module.</summary>
        public byte Type
        {
            get { return ReadByte(5); }
        }

        public string Name
        {
            get
            {
                int length = ReadByte(6);
                if (!isBiff8)
                    return Encoding.Default.GetString(ReadBytes(7, length));
                bool unicode = (ReadByte(7) & 1) == 1;
                return unicode ? Encoding.Unicode.GetString(ReadBytes(8, length * 2)) : Encoding.GetEncoding(28591).GetString(ReadBytes(8, length));
            }
        }
    }

    /// <summary>MERGEDCELLS: a list of merged areas.</summary>
    internal class MergedCellsRecord : BiffRecord
    {
        internal MergedCellsRecord(byte[] bytes, uint start) : base(bytes, start)
        {
        }

        public ushort CellRangesNumber
        {
            get { return ReadUInt16(0); }
        }

        /// <summary>The i-th merged area.</summary>
        internal CellRangeAddress im(ushort i)
        {
            int at = 2 + i * 8;
            return new CellRangeAddress(ReadUInt16(at), ReadUInt16(at + 2), ReadUInt16(at + 4), ReadUInt16(at + 6));
        }
    }
}
