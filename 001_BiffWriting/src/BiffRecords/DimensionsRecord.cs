using System.Windows.Forms;

using Bytescout.XLS.Constants;

namespace BiffRecords
{
	/// <summary>
	/// Field offsets depend on isBiff8. In that case rows are 32-bit at 0 and 4 and columns 16-bit
	/// at 8 and 10. Otherwise all four are 16-bit at 0, 2, 4 and 6.
	/// </summary>
	internal class DimensionsRecord: ExternRef
	{
		#region -- Construction --

		internal DimensionsRecord(byte[] bytes, uint start): base(bytes, start)
		{ }

		internal DimensionsRecord(byte[] bytes): this(bytes, 0)
		{ }
		
		#endregion

		#region -- Public Properties --

		/// <summary>
		/// returns the index of the first row record in the file
		/// </summary>
		public uint FirstRow
		{
			get
			{
				if (!isBiff8) 
					return ReadUInt16(0);
				else
					return ReadUInt32(0);
			}
		}

		/// <summary>
		/// returns the index of the last row record in the file.
		/// </summary>
		public uint LastRow
		{
			get
			{
				if (!isBiff8)
					return ReadUInt16(2);
				else
					return ReadUInt32(4);
			}
		}

		/// <summary>
		/// returns the minimum column index used in the file.
		/// </summary>
		public ushort FirstColumn
		{
			get
			{
				if (!isBiff8) 
					return ReadUInt16(4);
				else
					return ReadUInt16(8);
			}
		}

		/// <summary>
		/// returns the maximum column index used in the sheet.
		/// </summary>
		public ushort LastColumn
		{
			get
			{
				if (!isBiff8)
					return ReadUInt16(6);
				else
					return ReadUInt16(10);
			}
		}
		
		#endregion
	}
}
