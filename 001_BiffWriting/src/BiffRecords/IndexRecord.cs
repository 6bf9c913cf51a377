using System.Collections.Generic;
using System.Windows.Forms;

using Bytescout.XLS.Constants;

namespace BiffRecords
{
	/// <summary>
	/// Reads a row range and the positions of row blocks. isBiff8 switches the rows to 32-bit
	/// fields and the fixed head from 12 to 16 bytes.
	/// </summary>
	internal class IndexRecord: ExternRef
	{
		#region -- Construction --

		internal IndexRecord(byte[] bytes, uint start): base(bytes, start)
		{ }

		internal IndexRecord(byte[] bytes): this(bytes, 0)
		{ }
		
		#endregion

		#region -- Public Properties --

		/// <summary>
		/// returns the index of the first existing row record
		/// </summary>
		public uint FirstExistingRow
		{
			get
			{
				if (!isBiff8)
					return ReadUInt16(4);
				else return ReadUInt32(4);
			}
		}

		/// <summary>
		/// returns the index of the last existing row record.
		/// </summary>
		public uint LastExistingRow
		{
			get
			{
				if (!isBiff8) 
					return ReadUInt16(6);
				else
					return ReadUInt32(8);
			}
		}

		/// <summary>
		/// returns the row blocks file abssolute addresses in file bytes
		/// </summary>
		public uint[] DbCellAddresses
		{
			get
			{
				int recordSize = this.RecordSize;
				// Everything after the fixed head is a list of 4-byte absolute positions. A
				// 28-byte biff8 record gives (28 - 16) / 4 = 3 addresses.
				int headSize = isBiff8 ? 16 : 12;
				if (recordSize > headSize)
				{
					List<uint> a = new List<uint>((recordSize - headSize) / 4);

					for (int i = headSize; i < recordSize; i += 4)
						a.Add(this.ReadUInt32(i));

					return a.ToArray();
				}
				// A record with no entries after its head yields an empty array, never null.
				return new uint[0];
			}
		}
		
		#endregion
	}
}
