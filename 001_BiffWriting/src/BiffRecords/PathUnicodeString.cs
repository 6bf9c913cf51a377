/*
 * Turns an encoded path, stored in the count, flags and characters layout that SstItem reads, into
 * a readable file path. The first character picks the handling. 0x01 starts a run of control codes
 * and text that is rebuilt into drive, network, separator and parent-directory parts. 0x02 means
 * the rest is plain text. Any other value means all the character data is plain text. The new
 * Value hides SstItem.Value wherever the variable is typed as PathUnicodeString, as in
 * SupBook.FileURL.
 */
using System;
using System.Text;
using System.Windows.Forms;

using Bytescout.XLS.Constants;

namespace BiffRecords
{
	internal class PathUnicodeString : SstItem
	{
		#region -- Construction --
		
		/// <summary>
		/// initializes a new instance of the PathUnicodeString class
		/// </summary>
		public PathUnicodeString(byte[] bytes, uint offset): base(bytes, offset)
		{ }

		/// <summary>
		/// initializes a new instance of the PathUnicodeString class
		/// </summary>
		public PathUnicodeString(byte[] bytes, uint offset, bool Size16b): base(bytes, offset, Size16b)
		{ }

		/// <summary>
		/// initializes a new instance of the PathUnicodeString class
		/// </summary>
		public PathUnicodeString(byte[] bytes, uint offset, ushort CharCount): base(bytes, offset, CharCount)
		{ }
		
		#endregion

		#region -- Public Properties --

		/// <summary>
		/// Ovverride "Value" property of SstItem class, cause URL for path to external reference COMPLETLY different 
		/// from Unicode string format and requires another approachs to it.
		/// </summary>
		public new string Value
		{
			get
			{
				StringBuilder retVal = new StringBuilder();

				uint i;
				int charCode;

				// i points just past the first character, the marker tested below: one byte into
				// the character data for single-byte strings, two for multi-byte.
				i = this.IsMultiByte ? (this.offset + this.HeadSize + 2) : (this.offset + this.HeadSize + 1);

				switch (this.IsMultiByte ? BitConverter.ToUInt16(this.data, (int) (this.offset + this.HeadSize)) : this.data[this.offset + this.HeadSize])
				{
					case 0x01:
						bool volumeOn = false, relativePath = false;
						// Example with single-byte data 0x01, 0x01, 'C', 'd', 'i', 'r', 0x03, 'a':
						// the volume code turns 'C' into "C:\", "dir" is copied and 0x03 adds a
						// backslash, giving "C:\dir\a".
						for ( int a = 0; a < (this.IsMultiByte ? this.ByteCount - 2 : this.ByteCount - 1); a++)
						{
							charCode = this.IsMultiByte ? BitConverter.ToUInt16(this.data, (int) (i + a * 2)) : this.data[i + a];
							
							switch (charCode)
							{
								case 0x01:
									volumeOn = true;
									break;
								case 0x02:
								case 0x03:
									retVal.Append('\\');
									break;
								case 0x04:
									retVal.Append("..\\");
									break;
								case 0x05:
									relativePath = true;
									break;
								default:
									string a1;
									if(this.IsMultiByte)
										a1 = char.ConvertFromUtf32(charCode);
									else
										a1 = new string(Encoding.Default.GetChars(new byte[] {(byte) charCode}));
									
									// The character after a volume code becomes a drive written as
									// "X:\", except "@", which opens a network path with two
									// backslashes; the flag is cleared, so only that one character
									// is treated this way.
									if (volumeOn)
									{
										if (a1 == "@")	// Network name
										{
											retVal.Append("\\\\");
										}
										else
											retVal.Append(a1 + ":\\");
										
										volumeOn = false;
									}
										
									else if (relativePath)
									{
										// After a 0x05 code the next ordinary character is dropped
										// instead of appended, and the flag resets.
										relativePath = false;
									}
									else
										retVal.Append(a1);
									break;
							}
						}
						break;
					case 0x02:
						if (this.IsMultiByte)
							retVal.Append(Encoding.Unicode.GetString(this.data, (int) i, (int) (this.ByteCount - 2)));
						else
							retVal.Append(Encoding.Default.GetString(this.data, (int) i, (int) (this.ByteCount - 1)));
						break;
					default:
						// No marker is skipped here: all ByteCount bytes from the start of the
						// character data are decoded as text.
						if (this.IsMultiByte)
							retVal.Append(Encoding.Unicode.GetString(this.data, (int) (this.offset + this.HeadSize), (int) this.ByteCount));
						else
							retVal.Append(Encoding.Default.GetString(this.data, (int) (this.offset + this.HeadSize), (int) this.ByteCount));
						break;
				}
				return retVal.ToString();
			}
		}
		
		#endregion
	}
}
