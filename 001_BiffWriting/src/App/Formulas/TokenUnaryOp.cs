using Bytescout.XLS.Formula;


namespace App.Formulas
{
	/// <summary>
	/// Abstract class for both unary operators.
	/// </summary>

	abstract internal class OperatorToken : BaseFormulaToken 
	{
		// Internal constructors for reading from formula data ( from buffer ) 
		internal OperatorToken(byte[] src, ushort pos) : base(src, pos)
		{
			// Field initializations
			TokenCategory = TokenTypes.UnaryOperator;
		}

		/// <summary>
		/// Tokens built this way own a one-byte buffer that holds only the operator code, since
		/// unary operators carry no operand bytes.
		/// </summary>
		internal OperatorToken(byte code ) : base( code )
		{
			RawBytes = new byte[1] { code };
			TokenCategory = TokenTypes.UnaryOperator;
		}
	}

	/// <summary>
	/// Unary plus ( code 12h ).
	/// </summary>
	internal class AddOperator : OperatorToken
	{
		internal AddOperator(byte[] src, ushort pos) : base(src, pos)
		{
		}

		/// <summary>
		/// Unary plus and minus share precedence 8, one above percent, so a postfix percent groups
		/// before a sign does.
		/// </summary>
		internal AddOperator() : base(0x12)
		{
			jr = 8;
		}

		public override string ToString()
		{
			return "+";
		}

	} //class AddOperator


	/// <summary>
	/// Unary minus.
	/// </summary>
	internal class SubtractOperator : OperatorToken
	{
		internal SubtractOperator(byte[] src, ushort pos) : base(src,pos)
		{
		}

		internal SubtractOperator() : base(0x13)
		{
			jr = 8;
		}

		public override string ToString()
		{
			return "-";
		}
	} // class SubtractOperator

	/// <summary>
	/// Postfix Percentage (stands for actual '%' )
	/// </summary>
	internal class PercentOperator : OperatorToken
	{
		internal PercentOperator(byte[] src, ushort pos) : base(src, pos)
		{
		}

		/// <summary>
		/// Percent is a postfix operator; when rebuilding text it follows its operand, unlike plus
		/// and minus.
		/// </summary>
		internal PercentOperator() : base(0x14)
		{
			jr = 7;
		}
		public override string ToString()
		{
			return "%";
		}

	}//class PercentOperator

}
