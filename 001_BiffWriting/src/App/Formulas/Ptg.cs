/*
 * Defines formula tokens for array constants, two flag tokens and the binary operators. Each can
 * be built either from bytes at an offset or from its own code byte. ArrayConstant keeps an 8-byte
 * token; once given a data position, it parses a separate block of values stored in row order into
 * text such as {1,2;3,4}. The operator tokens carry only their code byte and print as their
 * symbol. Their parameterless constructors also set jr: add and subtract share one value, multiply
 * and divide another, and all six comparisons a third.
 */
namespace App.Formulas
{
	using System;
	using ac = BiffRecords;
	using System.Collections.Generic;
	using Bytescout.XLS.Formula;

	internal class ArrayConstant : ConstantOperand2
	{
		/// <summary>
		/// Offset in RawBytes of the value block parsed by AddDataPos, separate from the token's
		/// own offset.
		/// </summary>
		private ushort dataPos;

		/// <summary>
		/// Byte length of that value block, from dataPos to the end of its last item.
		/// </summary>
		private ushort dataSize;

		/// <summary>
		/// Items joined with commas between columns and semicolons between rows. It stays null
		/// until AddDataPos runs, so ToString then gives {}.
		/// </summary>
		private string valuesText;

		/// <summary>
		/// The parsed form covers only the 8-byte token; the value block is read later through
		/// AddDataPos.
		/// </summary>
		internal ArrayConstant (byte[] x, ushort y) : base(x, y)
		{
			SizeInBytes = 8;
		}

		/// <summary>
		/// Builds code 64 followed by seven zero bytes, 8 in all, the same size the parsing
		/// constructor uses.
		/// </summary>
		internal ArrayConstant () : base(64)
		{
			List<byte> x = new List<byte> ();
			x.Add (64);
			byte[] y = new byte[7];
			x.AddRange (y);
			SizeInBytes = (ushort)x.Count;
			RawBytes = x.ToArray ();
		}

		/// <summary>
		/// Setting this parses the value block and fills valuesText and dataSize, so it must run
		/// before ToString or AddDataSize mean anything. The block starts with a byte holding rows
		/// minus one and a ushort holding columns minus one. Then come rows times columns items in
		/// row order.
		/// </summary>
		public ushort AddDataPos
		{
			set
			{
				this.dataPos = value;
				// Example: block bytes 1, 2, 0 give 2 rows and 3 columns, so six items follow from
				// dataPos + 3.
				ushort rows = (ushort)((int)this.RawBytes[(int)this.dataPos] + 1);
				ushort columns = (ushort)((int)System.BitConverter.ToUInt16 (this.RawBytes, (int)(this.dataPos + 1)) + 1);
				int pos = (int)this.dataPos + 3;
				System.Text.StringBuilder builder = new System.Text.StringBuilder ();
				for (int row = 0; row < (int)rows; row++)
				{
					for (int col = 0; col < (int)columns; col++)
					{
						long itemEnd;
						ac.SstItem item;
						// Checked before each item, so a count larger than the data ends in
						// ArgumentException instead of an index past the array.
						if (pos < 0 || pos >= this.RawBytes.Length)
						{
							throw new ArgumentException ("Array constant data exceeds the token buffer.");
						}
						byte valueType = this.RawBytes[pos];
						switch (valueType)
						{
							// Every item is a type byte plus eight bytes, except strings. Type 0
							// adds no text but still consumes nine bytes, leaving an empty slot
							// between separators.
							case 0:
								pos = pos + 9;
								break;
							case 1:
								builder.Append (System.BitConverter.ToDouble (this.RawBytes, pos + 1));
								pos = pos + 9;
								break;
							case 2:
								// Strings have variable length: SstItem reads the text after the
								// type byte, and its Size says how far to advance.
								item = new ac.SstItem (this.RawBytes, (uint)(pos + 1));
								itemEnd = (long)pos + (long)item.Size + 1L;
								if (itemEnd > (long)this.RawBytes.Length)
								{
									throw new ArgumentException ("Array constant data exceeds the token buffer.");
								}
								builder.Append ("\"" + item.Value + "\"");
								pos = (int)itemEnd;
								break;
							case 4:
								// Only the first of the eight data bytes is inspected; any nonzero
								// value prints TRUE.
								if (this.RawBytes[pos + 1] == 0)
								{
									builder.Append ("FALSE");
								}
								else
								{
									builder.Append ("TRUE");
								}
								pos = pos + 9;
								break;
							case 16:
								// Error codes map to the same texts ErrorConstant.ToString uses.
								switch (this.RawBytes[pos + 1])
								{
									case 0:
										builder.Append ("#NULL!");
										break;
									case 7:
										builder.Append ("#DIV/0!");
										break;
									case 15:
										builder.Append ("#VALUE!");
										break;
									case 23:
										builder.Append ("#REF!");
										break;
									case 29:
										builder.Append ("#NAME?");
										break;
									case 36:
										builder.Append ("#NUM!");
										break;
									case 42:
										builder.Append ("#N/A");
										break;
									default:
										builder.Append ("Unknown Error");
										break;
								}
								pos = pos + 9;
								break;
							default:
								// Unrecognised type bytes still advance nine bytes so the
								// remaining items keep their alignment.
								builder.Append ("Unknown Value");
								pos = pos + 9;
								break;
						}
						// Separators go only between items, so a 2 by 2 block of 1, 2, 3, 4 gives
						// 1,2;3,4.
						if (col < (int)(columns - 1))
						{
							builder.Append (",");
						}
					}
					if (row < (int)(rows - 1))
					{
						builder.Append (";");
					}
				}
				// Keeps dataSize representable: the block must end inside RawBytes and span at
				// most 65535 bytes.
				if (pos > this.RawBytes.Length || pos - (int)this.dataPos > (int)ushort.MaxValue)
				{
					throw new ArgumentException ("Array constant data exceeds the token buffer.");
				}
				this.valuesText = builder.ToString ();
				this.dataSize = (ushort)(pos - (int)this.dataPos);
			}
		}

		public ushort AddDataSize
		{
			get
			{
				return this.dataSize;
			}
		}

		public override string ToString ()
		{
			return "{" + this.valuesText + "}";
		}
	}

	internal class ZeroFlagToken : BaseFormulaToken
	{
		internal ZeroFlagToken () : base((byte)240)
		{
			jr = 0;
		}

		/// <summary>
		/// Builds a one-byte token holding just the given code.
		/// </summary>
		internal ZeroFlagToken (byte x) : base(x)
		{
			byte[] y = new byte[1];
			y[0] = x;
			this.RawBytes = y;
		}
	}

	internal class OneFlagToken : BaseFormulaToken
	{
		internal OneFlagToken () : base((byte)241)
		{
			jr = 1;
		}

		internal OneFlagToken (byte x) : base(x)
		{
			byte[] y = new byte[1];
			y[0] = x;
			this.RawBytes = y;
		}
	}

	internal abstract class BinaryOperatorToken : BaseFormulaToken
	{
		internal BinaryOperatorToken (byte[] x, ushort y) : base(x, y)
		{
			TokenCategory = TokenTypes.BinaryOperator;
		}

		/// <summary>
		/// Operator tokens occupy only their code byte, so RawBytes is that single byte.
		/// </summary>
		internal BinaryOperatorToken (byte x) : base(x)
		{
			byte[] y = new byte[1];
			y[0] = x;
			this.RawBytes = y;
			TokenCategory = TokenTypes.BinaryOperator;
		}
	}

	internal class AddToken : BinaryOperatorToken
	{
		internal AddToken (byte[] x, ushort y) : base(x, y)
		{
		}

		internal AddToken () : base((byte)3)
		{
			jr = 4;
		}

		public override string ToString ()
		{
			return "+";
		}
	}

	internal class SubtractToken : BinaryOperatorToken
	{
		internal SubtractToken (byte[] x, ushort y) : base(x, y)
		{
		}

		internal SubtractToken () : base((byte)4)
		{
			jr = 4;
		}

		public override string ToString ()
		{
			return "-";
		}
	}

	internal class MultiplyToken : BinaryOperatorToken
	{
		internal MultiplyToken (byte[] x, ushort y) : base(x, y)
		{
		}

		internal MultiplyToken () : base((byte)5)
		{
			jr = 5;
		}

		public override string ToString ()
		{
			return "*";
		}
	}

	internal class DivideToken : BinaryOperatorToken
	{
		internal DivideToken (byte[] x, ushort y) : base(x, y)
		{
		}

		internal DivideToken () : base((byte)6)
		{
			jr = 5;
		}

		public override string ToString ()
		{
			return "/";
		}
	}

	internal class PowerToken : BinaryOperatorToken
	{
		internal PowerToken (byte[] x, ushort y) : base(x, y)
		{
		}

		internal PowerToken () : base((byte)7)
		{
			jr = 6;
		}

		public override string ToString ()
		{
			return "^";
		}
	}

	internal class ConcatToken : BinaryOperatorToken
	{
		internal ConcatToken (byte[] x, ushort y) : base(x, y)
		{
		}

		internal ConcatToken () : base((byte)8)
		{
			jr = 3;
		}

		public override string ToString ()
		{
			return "&";
		}
	}

	internal class LessThanToken : BinaryOperatorToken
	{
		internal LessThanToken (byte[] x, ushort y) : base(x, y)
		{
		}

		internal LessThanToken () : base((byte)9)
		{
			jr = 2;
		}

		public override string ToString ()
		{
			return "<";
		}
	}

	internal class LessOrEqualToken : BinaryOperatorToken
	{
		internal LessOrEqualToken (byte[] x, ushort y) : base(x, y)
		{
		}

		internal LessOrEqualToken () : base((byte)10)
		{
			jr = 2;
		}

		public override string ToString ()
		{
			return "<=";
		}
	}

	internal class EqualToken : BinaryOperatorToken
	{
		internal EqualToken (byte[] x, ushort y) : base(x, y)
		{
		}

		internal EqualToken () : base((byte)11)
		{
			jr = 2;
		}

		public override string ToString ()
		{
			return "=";
		}
	}

	internal class GreaterOrEqualToken : BinaryOperatorToken
	{
		internal GreaterOrEqualToken (byte[] x, ushort y) : base(x, y)
		{
		}

		internal GreaterOrEqualToken () : base((byte)12)
		{
			jr = 2;
		}

		public override string ToString ()
		{
			return ">=";
		}
	}

	internal class GreaterThanToken : BinaryOperatorToken
	{
		internal GreaterThanToken (byte[] x, ushort y) : base(x, y)
		{
		}

		internal GreaterThanToken () : base((byte)13)
		{
			jr = 2;
		}

		public override string ToString ()
		{
			return ">";
		}
	}

	internal class NotEqualToken : BinaryOperatorToken
	{
		internal NotEqualToken (byte[] x, ushort y) : base(x, y)
		{
		}

		internal NotEqualToken () : base((byte)14)
		{
			jr = 2;
		}

		public override string ToString ()
		{
			return "<>";
		}
	}

	/// <summary>
	/// Only a parsing constructor exists here. The intersection operator prints as a single space.
	/// </summary>
	internal class IntersectToken : BinaryOperatorToken
	{
		internal IntersectToken (byte[] x, ushort y) : base(x, y)
		{
		}

		public override string ToString ()
		{
			return " ";
		}
	}

	/// <summary>
	/// Prints as a comma, the same character array constants put between columns.
	/// </summary>
	internal class UnionToken : BinaryOperatorToken
	{
		internal UnionToken (byte[] x, ushort y) : base(x, y)
		{
		}

		public override string ToString ()
		{
			return ",";
		}
	}

	internal class RangeToken : BinaryOperatorToken
	{
		internal RangeToken (byte[] x, ushort y) : base(x, y)
		{
		}

		public override string ToString ()
		{
			return ":";
		}
	}
}
