using System.Collections.Generic;
using System.Windows.Forms;

using Bytescout.XLS.Constants;

namespace BiffRecords
{
	internal class DbCellRecord: BiffRecord
	{
		#region -- Construction --

		internal DbCellRecord(byte[] bytes, uint start): base(bytes, start)
		{ }

		internal DbCellRecord(byte[] bytes): this(bytes, 0)
		{ }
		
		#endregion

		#region -- Public Properties --

		/// <summary>
		/// returns the absolute address of the first row record in the file's bytes
		/// </summary>
		public int RowAddress
		{
			get
			{
				// The first field is a backward distance from this record's own offset, not an
				// absolute position.
				return Offset - ReadInt32(0);
			}
		}

		/// <summary>
		/// returns the absolute addresses of the first cell records of the row block.
		/// </summary>
		public uint[] CellAddresses
		{
			get
			{
				// Each stored cell position is relative to base_, 20 bytes past RowAddress. With
				// RowAddress 1000 and an entry of 36, the result is 1056.
				int base_ = RowAddress + 20;
				List<uint> l = new List<uint>();

				for (int i = 4; i < RecordSize; i += 4)
					l.Add((uint) (base_ + ReadUInt16(i)));

				return l.ToArray();
			}
		}
		#endregion
	}
}
