/*
 * Reads one string in this layout: a character count of zero, one or two bytes, a flags byte, an
 * optional run count and extended-data size, the characters, then formatting runs and extended
 * data. lengthSize is fixed by the chosen constructor and counts the bytes before the flags, and
 * each offset property branches on it. Flags set the character width and which optional parts
 * exist. Size adds everything up so callers such as SupBook can step from one string to the next.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Bytescout.XLS.Records;

namespace BiffRecords
{
	internal class SstItem
	{
		#region -- Construction --
		
		/// <summary>
		/// initializes a new instance of the SstItem class
		/// </summary>
		public SstItem(byte[] bytes, uint offset)
		{
			data = bytes;
			this.offset = offset;
			// All constructors run this one first, so two bytes are read at offset even when a
			// chained constructor then replaces the count.
			charCount = BitConverter.ToUInt16(data, (int) this.offset);
		}

		/// <summary>
		/// initializes a new instance of the SstItem class
		/// </summary>
		public SstItem(byte[] bytes, uint offset, bool Size16b): this(bytes, offset)
		{
			if (Size16b)
			{
				lengthSize = 2;
				charCount = BitConverter.ToUInt16(data, (int) this.offset);
			}
			else
			{
				lengthSize = 1;
				// With a one-byte count the flags byte is at offset + 1.
				charCount = data[this.offset];
			}
		}

		/// <summary>
		/// initializes a new instance of the SstItem class
		/// </summary>
		public SstItem(byte[] bytes, uint offset, ushort CharCount): this(bytes, offset)
		{
			// With no count prefix the caller supplies the count and the flags byte is at offset
			// itself.
			lengthSize = 0;
			charCount = CharCount;
		}
		
		#endregion

		#region -- Fields --

		protected byte[] data;
		protected uint offset;
		/// <summary>
		/// Bytes before the flags byte, 0, 1 or 2; the two-argument constructor keeps the default
		/// of 2.
		/// </summary>
		protected byte lengthSize = 2;
		protected ushort charCount;
		internal List<FormattingRun> formattingRuns = new List<FormattingRun>();
		
		#endregion

		#region -- Enumerations --

		[Flags()]
		public enum FormattedUnicodeStringFlags : byte
		{
			MultiByte = 0x1,
			HasExtendedString = 0x4,
			HasFormatting = 0x8
		}

		#endregion

		#region -- Public Properties --

		/// <summary>
		/// returns the total count of characters if this string
		/// </summary>
		public ushort CharacterCount
		{
			get
			{
				return charCount;
			}
		}

		public FormattedUnicodeStringFlags Flags
		{
			get
			{
				switch (lengthSize)
				{
					case 0:
						return (FormattedUnicodeStringFlags) Buffer.GetByte(data, (int) offset);
					case 1:
						return (FormattedUnicodeStringFlags) Buffer.GetByte(data, (int) offset + 1);
					default:
						return (FormattedUnicodeStringFlags) Buffer.GetByte(data, (int) offset + 2);
				}
			}
		}

		public bool HasExtString
		{
			get
			{
				return ((byte) Flags & (byte) FormattedUnicodeStringFlags.HasExtendedString) == (byte) FormattedUnicodeStringFlags.HasExtendedString;
			}
		}

		public bool HasFormatting
		{
			get
			{
				return ((byte) Flags & (byte) FormattedUnicodeStringFlags.HasFormatting) == (byte) FormattedUnicodeStringFlags.HasFormatting;
			}
		}

		public bool IsMultiByte
		{
			get
			{
				return ((byte) Flags & (byte) FormattedUnicodeStringFlags.MultiByte) == (byte) FormattedUnicodeStringFlags.MultiByte;
			}
		}

		/// <summary>
		/// total size value record in byte
		/// </summary>
		public uint ByteCount
		{
			get
			{
				// Covers only the character data, so 3 multi-byte characters give 6.
				return (uint) (charCount * (IsMultiByte ? 2 : 1));
			}
		}
		
		public ushort FormatCount
		{
			get
			{
				switch (lengthSize)
				{
					case 0:
						// The run count sits right after the flags byte and reads as 0 when the
						// formatting flag is clear.
						return !HasFormatting ? (ushort) 0 : BitConverter.ToUInt16(data, (int) offset + 1);
					case 1:
						return !HasFormatting ? (ushort) 0 : BitConverter.ToUInt16(data, (int) offset + 2);
					default:
						return !HasFormatting ? (ushort) 0 : BitConverter.ToUInt16(data, (int) offset + 3);
				}
			}
		}

		public uint ExtendedStringSize
		{
			get
			{
				switch (lengthSize)
				{
					case 0:
						// The extended size follows the flags byte and, when present, the two-byte
						// run count.
						return !HasExtString ? 0u : BitConverter.ToUInt16(data, (int) offset + (HasFormatting ? 3 : 1));
					case 1:
						return !HasExtString ? 0u : BitConverter.ToUInt16(data, (int) offset + (HasFormatting ? 4 : 2));
					default:
						return !HasExtString ? 0u : BitConverter.ToUInt16(data, (int) offset + (HasFormatting ? 5 : 3));
				}
			}
		}

		public uint HeadSize
		{
			get
			{
				switch (lengthSize)
				{
					case 0:
						// Bytes before the characters: the count bytes, one flags byte, then 2 for
						// the run count and 4 for the extended size when present.
						return (uint) ((HasFormatting ? 2 : 0) + (HasExtString ? 4 : 0) + 1);
					case 1:
						return (uint) ((HasFormatting ? 2 : 0) + (HasExtString ? 4 : 0) + 2);
					default:
						return (uint) ((HasFormatting ? 2 : 0) + (HasExtString ? 4 : 0) + 3);
				}
			}
		}

		public uint TailSize
		{
			get
			{
				return (uint) ((HasFormatting ? 4 * FormatCount : 0) + (HasExtString ? (int) ExtendedStringSize : 0));
			}
		}

		public uint Size
		{
			get
			{
				// With a two-byte count, the multi-byte flag, 3 characters, 2 runs and no extended
				// data: 2 + 2*4 = 10, plus 3 for count and flags, plus 6 for characters, gives 19.
				uint temp = (uint) ((HasFormatting ? (2 + FormatCount * 4) : 0) + (HasExtString ? (4 + (int) ExtendedStringSize) : 0));
				
				switch (lengthSize)
				{
					case 0:
						temp += 1;
						break;
					case 1:
						temp += 2;
						break;
					default:
						temp += 3;
						break;
				}

				if (IsMultiByte) return (uint)(temp + charCount * 2);
				else return temp + charCount;
			}
		}
		
		public string Value
		{
			get
			{
				// Characters start HeadSize bytes in; multi-byte data is decoded as UTF-16 and
				// single-byte data with Encoding.Default.
				if (IsMultiByte)
					return Encoding.Unicode.GetString(data, (int) (offset + HeadSize), (int) ByteCount);
				else
					return Encoding.Default.GetString(data, (int) (offset + HeadSize), (int) ByteCount);
			}
		}

		/// <summary>
		/// returns the formatted runs set for this strung.
		/// </summary>
		public FormattingRun[] FormattingRuns
		{
			get
			{
				// The shared list is cleared and refilled on every read, so each call returns a
				// new array.
				formattingRuns.Clear();

				if (HasFormatting)
				{
					// Runs follow the characters: the start is offset plus count bytes, flags
					// byte, run count and any extended size field, plus the character bytes. Each
					// run is two 16-bit words, first character then font index.
					uint a = offset + (uint) (HasExtString ? 4 : 0);

					switch (lengthSize)
					{
						case 0:
							a += 3;
							break;
						case 1:
							a += 4;
							break;
						default:
							a += 5;
							break;
					}

					if (IsMultiByte) a += (uint) (charCount * 2);
					else a += charCount;

					ushort temp1, temp2;

					for (int i = 0; i < FormatCount; i++)
					{
						temp1 = BitConverter.ToUInt16(data, (int) a + i * 4);
						temp2 = BitConverter.ToUInt16(data, (int) a + i * 4 + 2);

						// Font indexes above 4 are lowered by one before storing, so 6 becomes 5,
						// while 0 to 4 are kept.
						if (temp2 > 4) temp2--;
						
						formattingRuns.Add(new FormattingRun(temp1, temp2));
					}
				}
				return formattingRuns.ToArray();
			}
		}
		
		#endregion
	}
}
