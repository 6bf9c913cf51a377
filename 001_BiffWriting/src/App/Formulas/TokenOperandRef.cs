using System;
using Bytescout.XLS.Formula;

namespace App.Formulas
{
	/// <summary>
	/// Abstract class for all Token with values
	/// </summary>
	abstract internal class OperandToken : FormulaToken
	{
		//internal methods

		internal OperandToken(byte[] src, ushort pos) : base(src, pos)
		{
			TokenCategory = TokenTypes.Operand;
		}

		internal OperandToken(byte code) : base(code)
		{
			TokenCategory = TokenTypes.Operand;
		}

	}//class OperandToken

	/// <summary>
	/// Represents a User defined Excel Name for the active worksheet.
	/// 
	/// </summary>
	internal class NameToken : OperandToken
	{
		internal NameToken(byte[] src, ushort pos) : base (src, pos)
		{
			SizeInBytes = 5;
		}

		/// <summary>
		/// Access the Name's index.
		/// </summary>
		public ushort NameIndex
		{
			get
			{
				// The stored name number is one-based, so subtracting 1 gives a zero-based index;
				// a stored 0 wraps to 65535 in the ushort cast.
				return (ushort)(ReadUInt16At(1) - 1);
			}
		}

		/// <summary>
		/// Returns an empty string because the token holds only an index and cannot resolve the
		/// name text itself.
		/// </summary>
		public override string ToString()
		{
			return "";
		}

	}//class NameToken

	/// <summary>
	/// Represents a 2D relative or absolute ( as the End User can set it up )
	/// single cell reference on the active sheet.
	///
	/// Token classes can be REFERENCE, VALUE or ARRAY.
	///
	/// </summary>
	internal class CellRefToken: OperandToken
	{
		//  internal methods

		internal CellRefToken(byte[] src, ushort pos) : base( src, pos )
		{
			SizeInBytes = 5;
		}

		/// <summary>
		/// The src array must hold at least 4 bytes, a 2-byte row then a 2-byte column word, which
		/// are copied after the 0x44 code byte.
		/// </summary>
		internal CellRefToken(byte[] src) : base( 0x44 )
		{
			SizeInBytes = 5;
			RawBytes = new byte[this.SizeInBytes];
			RawBytes[0] = 0x44;
			Array.Copy(src,0, RawBytes, 1, 4);
		}//internal CellRefToken(byte[] src)

		//properties

		/// <summary>
		/// Access to the Row value of this token.
		/// </summary>
		/// Unchanged RelativeRow flag and structure is not affected.
		public uint Row
		{
			get
			{
				return ReadUInt16At(1);
			}
			set
			{
				// Writes only the two row bytes, so the flags in the column word stay as they
				// were.
				BitConverter.GetBytes((ushort)value).CopyTo(RawBytes, StartOffset+1);
			}
		}// 1st, 2nd byte

		/// <summary>
		/// Access to the Col value of this token.
		/// </summary>
		/// Unchanged RelativeCol flag and structure is not affected.
		public uint Col
		{
			get
			{
				// The low byte of the column word is the column, so only columns 0 to 255 can be
				// read; the top two bits are the relative flags.
				return (ReadUInt16At(3) & 0xff);
			}
			set
			{
				// The high byte of the column word is kept, so the relative flags survive; a value
				// above 255 would carry into the flag bits.
				uint CurSides = (ReadUInt16At(3) & 0xff00)+ value;
				BitConverter.GetBytes((ushort)CurSides).
					CopyTo(RawBytes,StartOffset+3);
			}
		}// 3rd byte

		/// <summary>
		/// Access to the relative row design flag ( 16 bit word tokens only )
		/// 
		/// BIFF8, table 4.42
		/// </summary>
		public bool RelativeRow
		{
			get
			{
				if (((ReadUInt16At(3) & 0x8000)) == 0x8000 ) 
					return true;
				return false;
			}
			set
			{
				// Clears only bit 15 and then sets it again from value, leaving the column and bit
				// 14 as they were.
				uint CurSides = (ReadUInt16At(3) & 0x7fff)+
					((value == true) ? 0x8000u : 0u);
				BitConverter.GetBytes((ushort)CurSides).
					CopyTo(RawBytes,StartOffset+3);
			}
		}

		/// <summary>
		/// Access to the relative column design flag ( 16 bit word tokens only )
		/// 
		/// BIFF8, table 4.42
		/// </summary>
		public bool RelativeCol
		{
			get
			{
				if (((ReadUInt16At(3) & 0x4000)) == 0x4000 )
					return true;
				return false;
			}
			set
			{
				// Clears only bit 14, leaving the column and the row flag bit as they were.
				uint CurSides = (ReadUInt16At(3) & 0xbfff)+
					((value == true) ? 0x4000u : 0u);
				BitConverter.GetBytes((ushort)CurSides).
					CopyTo(RawBytes,StartOffset+3);
			}
		}

		/// <summary>
		/// Provides ToString for a formula text export.
		/// 
		/// </summary>
		public override string ToString()
		{
			// A cleared relative flag means absolute, so "$" goes in front; for example column 0,
			// row 4, both absolute, gives $A$5.
			System.Text.StringBuilder buff = new System.Text.StringBuilder();

			if (!RelativeCol) buff.Append("$");
			buff.Append(FormulaCodec.ColumnName(Col));
			if (!RelativeRow) buff.Append("$");
			// Rows are stored zero-based, so 1 is added for display.
			buff.Append((Row+1).ToString());
			return buff.ToString();
		}
	}//class CellRefToken

	/// <summary>
	/// Represents a 2D relative or absolute ( as the End User can set it up ) range
	/// of Cells on the active sheet.
	///
	/// Token classes can be REFERENCE, VALUE or ARRAY.
	///
	/// </summary>
	internal class AreaToken : OperandToken
	{
		//  internal methods
		internal AreaToken(byte[] src, ushort pos) : base( src, pos )
		{
			SizeInBytes = 9;
		}

		internal AreaToken(byte[] src) : base(0x45)
		{
			SizeInBytes = 9;
			RawBytes = new byte[this.SizeInBytes];
			RawBytes[0] = 0x45;
			// src supplies all 8 area bytes in file order, and more than 8 would overflow the
			// 9-byte buffer.
			Array.Copy(src,0,RawBytes,1, src.Length);
		}

		/// <summary>
		/// Each argument holds one corner as row then column word; the bytes are interleaved into
		/// file order: first row, last row, first column, last column.
		/// </summary>
		internal AreaToken(byte[] family1x2, byte[] family2x2) : base(0x45)
		{
			SizeInBytes = 9;
			RawBytes = new byte[this.SizeInBytes];
			RawBytes[0] = 0x45;
			Array.Copy(family1x2,0,RawBytes,1,2);
			Array.Copy(family2x2,0,RawBytes,3,2);
			Array.Copy(family1x2,2,RawBytes,5,2);
			Array.Copy(family2x2,2,RawBytes,7,2);
		}

		//properties

		/// <summary>
		/// Access to the FirstRow value of this token.
		/// </summary>
		/// Unchanged RelativeRow flag and structure is not affected.
		public uint FirstRow
		{
			get
			{
				return ReadUInt16At(1);
			}
			set
			{
				BitConverter.GetBytes((ushort)value).CopyTo(RawBytes, StartOffset+1);
			}
		}// 1st, 2nd byte

		/// <summary>
		/// Access to the LastRow value of this token.
		/// </summary>
		/// Unchanged RelativeRow flag and structure is not affected.
		public uint LastRow
		{
			get
			{
				return ReadUInt16At(3);
			}
			set
			{
				BitConverter.GetBytes((ushort)value).CopyTo(RawBytes, StartOffset+3);
			}
		}// 3rd, 4th byte


		/// <summary>
		/// Access to the FirstCol value of this token.
		/// </summary>
		/// Unchanged RelativeCol flag and structure is not affected.
		public uint FirstCol
		{
			get
			{
				return (ReadUInt16At(5)&0xff);
			}
			set
			{
				uint CurSides = (ReadUInt16At(5)&0xff00) + value;
				BitConverter.GetBytes((ushort)CurSides).CopyTo(RawBytes,StartOffset+5);
			}
		}// 5th byte, high bits of the word hold the relative flags

		/// <summary>
		/// Access to the LastCol value of this token.
		/// </summary>
		/// Unchanged RelativeCol flag and structure is not affected.
		public uint LastCol
		{
			get
			{
				return (ReadUInt16At(7)&0xff);
			}
			set
			{
				uint CurSides = (ReadUInt16At(7)&0xff00)+ value;
				BitConverter.GetBytes((ushort)CurSides).CopyTo(RawBytes,StartOffset+7);
			}
		}// 7th byte, high bits of the word hold the relative flags


		/// <summary>
		/// Access to the relative first row design flag
		/// </summary>
		public bool RelativeFirstRow
		{
			get
			{
				// In an area the row flags live in the column words: the first row's flag is in
				// the first-column word, the last row's in the last-column word.
				if (((ReadUInt16At(5) & 0x8000)) == 0x8000 ) 
					return true;
				return false;
			}

		}

		/// <summary>
		/// Access to the relative last row design flag
		/// </summary>
		public bool RelativeLastRow
		{
			get
			{
				if (((ReadUInt16At(7) & 0x8000)) == 0x8000 ) 
					return true;
				return false;
			}

		}

		/// <summary>
		/// Access to the relative first column design flag
		/// </summary>
		public bool RelativeFirstCol
		{
			get
			{
				if (((ReadUInt16At(5) & 0x4000)) == 0x4000 ) 
					return true;
				return false;
			}

		}

		/// <summary>
		/// Access to the relative last column design flag
		/// </summary>
		public bool RelativeLastCol
		{
			get
			{
				if (((ReadUInt16At(7) & 0x4000)) == 0x4000 ) 
					return true;
				return false;
			}
		}
		//public methods

		/// <summary>
		/// Provides ToString for a formula text export.
		/// </summary>
		public override string ToString()
		{
			// A range covering every row (0 to 65535) or every column (0 to 255) drops that part,
			// so full rows print as A:C and full columns as $1:$3.
			bool RowsAreWholeSheet = FirstRow == 0 && LastRow == 65535;
			bool ColsAreWholeSheet = FirstCol ==0 && LastCol == 255;

			System.Text.StringBuilder buff = new System.Text.StringBuilder();

			// FirstCol
			if (!ColsAreWholeSheet)
			{
				if (!RelativeFirstCol) buff.Append("$");
				buff.Append(FormulaCodec.ColumnName(FirstCol));
			}

			// FirstRow
			if (!RowsAreWholeSheet)
			{
				if (!RelativeFirstRow) buff.Append("$");
				buff.Append((FirstRow+1).ToString());
			}

			// The colon is always written, even when both parts are omitted, in which case the
			// text is only ":".
			buff.Append(":");

			// LastCol
			if (!ColsAreWholeSheet)
			{
				if (!RelativeLastCol) buff.Append("$");
				buff.Append(FormulaCodec.ColumnName(LastCol));
			}

			// LastRow
			if (!RowsAreWholeSheet)
			{
				if (!RelativeLastRow) buff.Append("$");
				buff.Append((LastRow+1));
			}

			return buff.ToString();
		}//public override string ToString()
	} // class AreaToken

	/// <summary>
	/// Represents a single cell in the active sheet, which reference is deleted.
	/// </summary>
	internal class RefErrorToken : OperandToken
	{
		// internal methods
		internal RefErrorToken(byte[] src, ushort pos) : base(src, pos)
		{
			SizeInBytes = 5;
		}

		//public methods

		/// <summary>
		/// Provides ToString for a formula text export.
		/// </summary>
		public override string ToString()
		{
			// A deleted reference keeps its 5-byte size, so it is skipped correctly, but prints
			// only the error text.
			return "#REF!";
		}

	}//class RefErrorToken

	/// <summary>
	/// Represents a range of cells in the active sheet, which reference is deleted.
	/// </summary>
	internal class AreaRefErrorToken : OperandToken
	{

		// internal methods
		internal AreaRefErrorToken(byte[] src, ushort pos) : base(src,pos)
		{
			SizeInBytes = 9;
		}

		//public methods

		/// <summary>
		/// Provides ToString for a formula text export.
		/// </summary>
		public override string ToString()
		{
			return "#REF!";
		}
	}// AreaRefErrorToken


	/// <summary>
	/// A single cell reference sharing the layout of CellRefToken.
	/// </summary>
	internal class ExternalCellRefToken : CellRefToken
	{
		internal ExternalCellRefToken(byte[] src, ushort pos) : base ( src, pos ) 
		{ 
		}
	} // class ExternalCellRefToken

	/// <summary>
	/// A range of cells sharing the layout of AreaToken.
	/// </summary>
	internal class ExternalAreaToken : AreaToken 
	{ 
		// internal methods
		internal ExternalAreaToken (byte[] src, ushort pos) : base( src, pos)
		{
		}
	}//class ExternalAreaToken

	/// <summary>
	/// Represents a Name referenced through an external sheet index.
	/// </summary>
	internal class ExternalNameToken : OperandToken
	{
		internal ExternalNameToken(byte[] src, ushort pos) : base(src, pos)
		{
			// Layout: code, a 2-byte sheet reference index, a 2-byte one-based name number and 2
			// more bytes, 7 in all.
			SizeInBytes = 7;
		}

		/// <summary>
		/// Access to the ExSheet ref Index value of this token.
		/// </summary>
		public ushort REFIndex
		{
			get
			{
				return (ushort)ReadUInt16At(1);
			}
		}

		/// <summary>
		/// Access the Name's index.
		/// </summary>
		public ushort NameIndex
		{
			get
			{
				return (ushort)(ReadUInt16At(3) - 1);
			}
		}

		public override string ToString()
		{
			return "";
		}
	}//class ExternalNameToken


	/// <summary>
	/// Represents a 3D relative or absolute ( as the End User can set it up )
	/// single cell reference on the other ( not the active ) sheet.
	///
	/// Token classes can be REFERENCE, VALUE or ARRAY.
	///
	/// </summary>
	internal class Ref3DToken: OperandToken
	{

		// internal methods
		internal Ref3DToken(byte[] src, ushort pos) : base(src,pos)
		{
			SizeInBytes = 7;
		}

		/// <summary>
		/// The sheet index fills bytes 1 and 2; src holds the 4 row and column bytes, and more than
		/// 4 would overflow.
		/// </summary>
		internal Ref3DToken(ushort extSheetIndex, byte[] src) : base (0x3a)
		{
			SizeInBytes = 7;
			RawBytes = new byte[SizeInBytes];
			RawBytes[0]= 0x3A;
			BitConverter.GetBytes(extSheetIndex).CopyTo(RawBytes, 1);
			Array.Copy(src, 0, RawBytes,3,src.Length );
		}

		//properties

		/// <summary>
		/// Access to the ExSheet ref Index value of this token.
		/// 
		/// 1st, 2nd bytes, 2 byte unsigned short is the Index
		/// </summary>
		public ushort REFIndex
		{
			get
			{
				return (ushort)ReadUInt16At(1);
			}
		}

		/// <summary>
		/// Access to the Row value of this token.
		/// </summary>
		/// Unchanged RelativeRow flag and structure is not affected.
		public uint Row
		{
			get
			{
				return ReadUInt16At(3);
			}
			set
			{
				// Every offset here is 2 bytes later than in CellRefToken because the sheet index
				// comes first.
				BitConverter.GetBytes((ushort)value).CopyTo(RawBytes, StartOffset+3);
			}
		}// 3rd, 4th byte

		/// <summary>
		/// Access to the Col value of this token.
		/// </summary>
		/// Unchanged RelativeCol flag and structure is not affected.
		public uint Col
		{
			get
			{
				return (ReadUInt16At(5)&0xff);
			}
			set
			{
				uint CurSides = (ReadUInt16At(5)&0xff00)+ value;
				BitConverter.GetBytes((ushort)CurSides).CopyTo(RawBytes,StartOffset+5);
			}
		}// 5th byte, high bits of the word hold the relative flags

		/// <summary>
		/// Access to the relative row design flag ( 16 bit word tokens only )
		/// 
		/// BIFF8, table 4.42
		/// </summary>
		public bool RelativeRow
		{
			get
			{
				if (((ReadUInt16At(5) & 0x8000)) == 0x8000 )
					return true;
				return false;
			}
		}

		/// <summary>
		/// Access to the relative column design flag ( 16 bit word tokens only )
		/// 
		/// BIFF8, table 4.42
		/// </summary>
		public bool RelativeCol
		{
			get
			{
				if (((ReadUInt16At(5) & 0x4000)) == 0x4000 )
					return true;
				return false;
			}
		}

		/// <summary>
		/// Provides ToString for a formula text export.
		/// 
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder buff = new System.Text.StringBuilder();

			if (!RelativeCol) buff.Append("$");
			buff.Append(FormulaCodec.ColumnName(Col));
			if (!RelativeRow) buff.Append("$");
			buff.Append((Row+1).ToString());
			return buff.ToString();
		}
	}//class Ref3DToken

	/// <summary>
	/// Represents a 3D relative or absolute ( as the End User can set it up ) range
	/// of Cells on the other ( not the active ) sheet.
	///
	/// Token classes can be REFERENCE, VALUE or ARRAY.
	///
	/// </summary>
	internal class Area3DToken : OperandToken
	{

		// internal methods
		internal Area3DToken(byte[] src, ushort pos) : base( src, pos )
		{
			SizeInBytes = 11;
		}
		/// <summary>
		/// src supplies the 8 area bytes that follow the sheet index; more than 8 would overflow
		/// the 11-byte buffer.
		/// </summary>
		internal Area3DToken(ushort extSheetIndex, byte[] src) : base (0x3b)
		{
			SizeInBytes = 11;
			RawBytes = new byte[SizeInBytes];
			RawBytes[0] = 0x3B;
			BitConverter.GetBytes(extSheetIndex).CopyTo(RawBytes, 1);
			Array.Copy(src,0, RawBytes,3,src.Length);
		}

		//properties

		/// <summary>
		/// Access to the ExSheet ref Index value of this token.
		/// 
		/// 1st, 2nd bytes, 2 byte unsigned short is the Index
		/// </summary>
		public ushort REFIndex
		{
			get
			{
				return (ushort)ReadUInt16At(1);
			}
		}

		/// <summary>
		/// Access to the FirstRow value of this token.
		/// </summary>
		/// Unchanged RelativeRow flag and structure is not affected.
		public uint FirstRow
		{
			get
			{
				return ReadUInt16At(3);
			}
			set
			{
				BitConverter.GetBytes((ushort)value).CopyTo(RawBytes, StartOffset+3);
			}
		}// 3rd, 4th byte


		/// <summary>
		/// Access to the LastRow value of this token.
		/// </summary>
		/// Unchanged RelativeRow flag and structure is not affected.
		public uint LastRow
		{
			get
			{
				return ReadUInt16At(5);
			}
			set
			{
				BitConverter.GetBytes((ushort)value).CopyTo(RawBytes, StartOffset+5);
			}
		}// 5th, 6th byte


		/// <summary>
		/// Access to the FirstCol value of this token.
		/// </summary>
		/// Unchanged RelativeCol flag and structure is not affected.
		public uint FirstCol
		{
			get
			{
				return (ReadUInt16At(7)&0xff);
			}
			set
			{
				uint CurSides = (ReadUInt16At(7)&0xff00) + value;
				BitConverter.GetBytes((ushort)CurSides).CopyTo(RawBytes,StartOffset+7);
			}
		}// 7th byte, high bits of the word hold the relative flags

		/// <summary>
		/// Access to the LastCol value of this token.
		/// </summary>
		/// Unchanged RelativeCol flag and structure is not affected.
		public uint LastCol
		{
			get
			{
				return (ReadUInt16At(9)&0xff);
			}
			set
			{
				uint CurSides = (ReadUInt16At(9)&0xff00)+ value;
				BitConverter.GetBytes((ushort)CurSides).CopyTo(RawBytes,StartOffset+9);
			}
		}// 9th byte, high bits of the word hold the relative flags


		/// <summary>
		/// Access to the relative first row design flag
		/// </summary>
		public bool RelativeFirstRow
		{
			get
			{
				if (((ReadUInt16At(7) & 0x8000)) == 0x8000 ) 
					return true;
				return false;
			}

		}

		/// <summary>
		/// Access to the relative last row design flag
		/// </summary>
		public bool RelativeLastRow
		{
			get
			{
				if (((ReadUInt16At(9) & 0x8000)) == 0x8000 ) 
					return true;
				return false;
			}

		}

		/// <summary>
		/// Access to the relative first column design flag
		/// </summary>
		public bool RelativeFirstCol
		{
			get
			{
				if (((ReadUInt16At(7) & 0x4000)) == 0x4000 ) 
					return true;
				return false;
			}

		}

		/// <summary>
		/// Access to the relative last column design flag
		/// </summary>
		public bool RelativeLastCol
		{
			get
			{
				if (((ReadUInt16At(9) & 0x4000)) == 0x4000 ) 
					return true;
				return false;
			}
		}//RelativeLastCol

		//public methods

		/// <summary>
		/// Provides ToString for a formula text export.
		/// </summary>
		public override string ToString()
		{
			// The whole-row and whole-column shortening works the same way as in AreaToken.
			bool RowsAreWholeSheet = FirstRow == 0 && LastRow == 65535;
			bool ColsAreWholeSheet = FirstCol ==0 && LastCol == 255;

			System.Text.StringBuilder buff = new System.Text.StringBuilder();
            
			if (!ColsAreWholeSheet)
			{
				if (!RelativeFirstCol) buff.Append("$");
				buff.Append(FormulaCodec.ColumnName(FirstCol));
			}

			// FirstRow
			if (!RowsAreWholeSheet)
			{
				if (!RelativeFirstRow) buff.Append("$");
				buff.Append((FirstRow+1).ToString());
			}

			buff.Append(":");

			// LastCol
			if (!ColsAreWholeSheet)
			{
				if (!RelativeLastCol) buff.Append("$");
				buff.Append((FormulaCodec.ColumnName(LastCol)));
			}

			// LastRow
			if (!RowsAreWholeSheet)
			{
				if (!RelativeLastRow) buff.Append("$");
				buff.Append((LastRow+1));
			}

			return buff.ToString();
		}//public override string ToString()
	} // class Area3DToken


	/// <summary>
	/// Represents a single cell on another worksheet, which reference is deleted.
	/// </summary>
	internal class Ref3DErrorToken: OperandToken
	{
		//  internal methods

		internal Ref3DErrorToken(byte[] src, ushort pos) : base(src,pos)
		{
			SizeInBytes = 7;
		}

		//properties

		/// <summary>
		/// Access to the ExSheet ref Index value of this token.
		/// </summary>
		public ushort REFIndex
		{
			get
			{
				return (ushort)ReadUInt16At(1);
			}
		}

		/// <summary>
		/// Provides ToString for a formula text export.
		/// </summary>
		public override string ToString()
		{
			return "#REF!";
		}

	}//class Ref3DErrorToken

	/// <summary>
	/// Represents a range of cells on another worksheet, which reference is deleted.
	/// </summary>
	internal class Area3DErrorToken : OperandToken
	{
		internal Area3DErrorToken(byte[] src, ushort pos) : base(src, pos)
		{
			SizeInBytes = 11;
		}

		/// <summary>
		/// Access to the ExSheet ref Index value of this token.
		/// </summary>
		public ushort REFIndex
		{
			get
			{
				return (ushort)ReadUInt16At(1);
			}
		}

		/// <summary>
		/// Provides ToString for a formula text export.
		/// </summary>
		public override string ToString()
		{
			return "#REF!";
		}
	}//class Area3DErrorToken

	/// <summary>
	/// Abstract class to be derived by practicable Function Token classes.
	/// </summary>
	abstract internal class FunctionBaseToken : BaseFormulaToken
	{
		internal FunctionBaseToken(byte[] src, ushort pos) : base (src, pos)
		{
			TokenCategory = TokenTypes.FunctionOperator;
		}

		internal FunctionBaseToken(byte code ) : base( code )
		{
		}

	}//class FunctionBaseToken

	/// <summary>
	/// Represents a function in the formula of fixed number of arguments.
	/// </summary>
	internal class FunctionIndexToken : FunctionBaseToken
	{
		//private data
		private ushort mFuncIndex;		// XLS function Index

		//  internal methods
		internal FunctionIndexToken(byte[] src, ushort pos) : base ( src, pos )
		{
			SizeInBytes = 3;
			// The index is read once at construction, so later changes to RawBytes do not show up
			// in FuncIndex.
			mFuncIndex = (ushort)ReadUInt16At(1);
		}

		internal FunctionIndexToken(ushort funcIndex) : base(0x41)
		{
			SizeInBytes = 3;
			RawBytes = new byte[SizeInBytes];
			RawBytes[0] = 0x41;
			BitConverter.GetBytes(funcIndex).CopyTo(RawBytes,1);
		}

		//properties

		/// <summary>
		/// Access the function index.
		/// </summary>
		public ushort FuncIndex
		{
			get
			{
				return mFuncIndex;
			}
		}
	}//class FunctionIndexToken

	/// <summary>
	/// Represents a variable-argument function in the formula
	/// </summary>
	internal class VarFunctionToken : FunctionBaseToken
	{
		//private data

		private ushort mFuncIndex;		// XLS function Index

		private byte nArguments;		// number of arguments to pop from the parse stack

			//  internal methods
		internal VarFunctionToken(byte[] src, ushort pos) : base(src,pos)
		{
			SizeInBytes = 4;
			// Only the low 7 bits of the byte are the argument count; the top bit is masked off.
			nArguments = (byte)(src[pos+1]& 0x7f);
			// Bit 15 of the index word is masked off, so only indices 0 to 32767 come through.
			mFuncIndex = (ushort)(ReadUInt16At(2)& 0x7fff);
		}


		internal VarFunctionToken(ushort funcIndex) : base (0x42)
		{
			SizeInBytes = 4;
			RawBytes = new byte[SizeInBytes];
			RawBytes[0] = 0x42;
			// The index goes in bytes 2 and 3; byte 1, the argument count, stays 0 until
			// NArguments is set.
			BitConverter.GetBytes(funcIndex).CopyTo(RawBytes,2);
		}

		//properties

		/// <summary>
		/// Access to the number of arguments for being popped from the parsing stack.
		/// </summary>
		public byte NArguments
		{
			get
			{
				return nArguments;
			}
			set
			{
				// The setter writes only the raw byte, so the getter keeps returning the count
				// read when the token was parsed.
				RawBytes[StartOffset+1] = value;
			}
		}//NArguments

		/// <summary>
		/// Access the function index.
		/// </summary>
		public ushort FuncIndex
		{
			get
			{
				return mFuncIndex;
			}
		}
	} // class VarFunctionToken


	/// <summary>
	/// Abstract class for Token with special type
	/// </summary>
	abstract internal class SpecialToken : FormulaToken
	{
		//internal methods

		internal SpecialToken(byte[] src, ushort pos) : base(src, pos)
		{
			TokenCategory = TokenTypes.Special;
		}

		internal SpecialToken(byte code) : base(code)
		{
			RawBytes = new byte[1] { code };
			TokenCategory = TokenTypes.Special;
		}

	}//class SpecialToken		

	/// <summary>
	/// Parentheses.
	/// </summary>

	internal class ParenToken : SpecialToken 
	{
	  // internal methods
		internal ParenToken(byte[] src, ushort pos) : base( src, pos )
		{
		}

		internal ParenToken () : base (0x15)
		{
		}
	}	// class ParenToken

	/// <summary>
	/// A stack that attaches a pending text prefix to the next pushed item, then clears the prefix
	/// so it applies only once.
	/// </summary>
	internal class PrefixStack : System.Collections.Stack
	{
		internal string	pendingPrefix = "";

		public override void Push (object obj)
		{
			if (pendingPrefix == "")
				base.Push (obj);
			else
			{
				System.Text.StringBuilder buffer = new System.Text.StringBuilder ();
				buffer.Append (pendingPrefix);
				buffer.Append (obj.ToString ());
				// With a prefix, a StringBuilder is pushed rather than the item itself, so readers
				// should call ToString on what they pop.
				base.Push (buffer);
				pendingPrefix = "";
			}
		}
	} // class PrefixStack
} // namespace
