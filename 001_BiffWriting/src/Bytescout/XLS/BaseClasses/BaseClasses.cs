using System;
using System.Collections.Generic;
using Bytescout.XLS.Constants;

namespace Bytescout.XLS.BaseClasses
{
    /// <summary>
    /// A block of cells (merged area): rows and columns, both bounds inclusive. A value type, so
    /// callers copy it out, change it and store it back.
    /// </summary>
    internal struct CellRangeAddress
    {
        public int FirstRow;
        public int LastRow;
        public int FirstColumn;
        public int LastColumn;

        public CellRangeAddress(int firstRow, int lastRow, int firstColumn, int lastColumn)
        {
            FirstRow = firstRow;
            LastRow = lastRow;
            FirstColumn = firstColumn;
            LastColumn = lastColumn;
        }
    }

    /// <summary>A FORMAT entry: number format index and its format string.</summary>
    internal class FormatRec
    {
        internal ushort Index;
        internal string FomatString;
    }

    /// <summary>
    /// Growing byte buffer of one BIFF substream (workbook globals or one worksheet).
    /// ms appends, mr inserts at the front (or overwrites at a position, or writes BOF/EOF),
    /// mt closes the substream with its missing BOF and EOF.
    /// </summary>
    internal class WriteBIFFStream
    {
        /// <summary>The substream bytes written so far.</summary>
        internal List<byte> mp = new List<byte>();

        /// <summary>BIFF version being written (0x0600 for BIFF8).</summary>
        internal int mq = 0x0600;

        private bool hasBof;
        private bool hasEof;

        internal BIFF_VERSION BIFF_Version
        {
            get { return mq >= 0x0600 ? BIFF_VERSION.BIFF8 : BIFF_VERSION.BIFF5; }
        }

        internal int DataSize
        {
            get { return mp.Count; }
        }

        internal void Clear()
        {
            mp.Clear();
            hasBof = false;
            hasEof = false;
        }

        /// <summary>Appends a whole record (or block of records).</summary>
        internal void ms(byte[] data)
        {
            mp.AddRange(data);
        }

        /// <summary>Puts a record in front of everything written so far.</summary>
        internal void mr(byte[] data)
        {
            mp.InsertRange(0, data);
        }

        /// <summary>Overwrites bytes at a position (e.g. a BOUNDSHEET stream offset).</summary>
        internal void mr(byte[] data, int position)
        {
            for (int i = 0; i < data.Length; i++)
                mp[position + i] = data[i];
        }

        /// <summary>
        /// EOF appends the end-of-file record; any other type puts a BOF record of that
        /// substream type in front.
        /// </summary>
        internal void mr(BIFFTYPE type)
        {
            if (type == BIFFTYPE.EOF)
            {
                ms(new byte[] { 0x0A, 0x00, 0x00, 0x00 });
                hasEof = true;
                return;
            }
            mr(BofRecordBytes(type));
            hasBof = true;
        }

        /// <summary>
        /// Closes the substream: a worksheet BOF goes in front when no BOF was written, and
        /// EOF is appended when none was.
        /// </summary>
        internal void mt()
        {
            if (!hasBof)
                mr(BIFFTYPE.Worksheet);
            if (!hasEof)
                mr(BIFFTYPE.EOF);
        }

        internal byte[] GetData()
        {
            return mp.ToArray();
        }

        private byte[] BofRecordBytes(BIFFTYPE type)
        {
            byte[] array = new byte[20];
            BitConverter.GetBytes((ushort)BIFFRECORDTYPE.BOF).CopyTo(array, 0);
            BitConverter.GetBytes((ushort)16).CopyTo(array, 2);
            BitConverter.GetBytes((ushort)mq).CopyTo(array, 4);
            BitConverter.GetBytes((ushort)type).CopyTo(array, 6);
            BitConverter.GetBytes((ushort)0x0DBB).CopyTo(array, 8);   // build
            BitConverter.GetBytes((ushort)0x07CC).CopyTo(array, 10);  // year
            BitConverter.GetBytes(0u).CopyTo(array, 12);              // file history
            BitConverter.GetBytes(6u).CopyTo(array, 16);              // lowest BIFF version
            return array;
        }
    }
}
