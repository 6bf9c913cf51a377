using Bytescout.XLS.Formula;

namespace App.Formulas
{
    /// <summary>
    /// Base of operator and function tokens: tokens the formula compiler keeps on its operator
    /// stack. jr is the operator's precedence (higher binds tighter).
    /// </summary>
    internal abstract class BaseFormulaToken : FormulaToken
    {
        internal byte jr;

        internal BaseFormulaToken(byte[] x, ushort y) : base(x, y)
        {
        }

        internal BaseFormulaToken(byte x) : base(x)
        {
        }
    }

    /// <summary>
    /// tAttr: a control token (spaces, IF/CHOOSE jumps, SUM of one argument). TypeFlag is its
    /// option byte; ks reads a byte of the token.
    /// </summary>
    internal class AttributeToken : FormulaToken
    {
        internal AttributeToken(byte[] x, ushort y) : base(x, y)
        {
            TokenCategory = TokenTypes.Special;
            SizeInBytes = 4;
            // tAttrChoose carries a jump table: one 16-bit offset per choice plus one.
            if ((TypeFlag & 0x04) == 0x04)
                SizeInBytes = (ushort)(4 + 2 * (ReadUInt16At(2) + 1));
        }

        internal byte TypeFlag
        {
            get { return ReadByteAt(1); }
        }

        internal byte ks(int x)
        {
            return ReadByteAt(x);
        }
    }

    /// <summary>
    /// tMemArea: marks a subexpression of constant areas; the areas it lists are kept after the
    /// formula tokens (AddDataPos), 2 bytes of count and 8 bytes per area (AddDataSize).
    /// </summary>
    internal class MemAreaToken : FormulaToken
    {
        private ushort dataSize;

        internal MemAreaToken(byte[] x, ushort y) : base(x, y)
        {
            TokenCategory = TokenTypes.Operand;
            SizeInBytes = 7;
        }

        public ushort AddDataPos
        {
            set { dataSize = (ushort)(2 + 8 * System.BitConverter.ToUInt16(RawBytes, value)); }
        }

        public ushort AddDataSize
        {
            get { return dataSize; }
        }
    }
}
