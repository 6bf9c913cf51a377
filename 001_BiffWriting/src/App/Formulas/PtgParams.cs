/*
 * Reads formula tokens out of a byte buffer and builds new ones from values. CreateToken looks at
 * the code byte at a given offset and returns the matching token class, which sets its category
 * and byte size. The R, V and A variants of a code share one class, and an unlisted code yields a
 * plain one-byte FormulaToken. The parsing constructors shown keep the caller's array and their
 * start offset, and every read helper, CopyBytes and ToByteList works relative to that offset.
 * Constructors taking a value instead write a fresh array whose first byte is the code, with the
 * offset left at zero.
 */
using Bytescout.XLS;
using Bytescout.XLS.Formula;
using System;
using ac = BiffRecords;
using System.Collections.Generic;
using System.Text;

namespace App.Formulas
{
    /// <summary>
    /// Base of the tokens here. It holds the buffer, offset, category, code and size that its read
    /// and copy helpers use.
    /// </summary>
    internal class FormulaToken
    {
        /// <summary>
        /// For parsed tokens, this is the whole buffer passed to CreateToken; for built tokens, an
        /// array of the token's own size.
        /// </summary>
        protected byte[] RawBytes;

        /// <summary>
        /// Index of this token's code byte in RawBytes; every ReadXAt offset is added to it.
        /// </summary>
        protected ushort StartOffset;

        protected TokenTypes TokenCategory;

        internal BIFFTOKENCODE BiffCode;

        /// <summary>
        /// token size in bytes
        /// </summary>
        protected ushort SizeInBytes = 1;

        /// <summary>
        /// Used when building a token from scratch. RawBytes stays unset here, and the subclass
        /// constructor fills it before any read or copy.
        /// </summary>
        internal FormulaToken(byte x)
        {
            this.StartOffset = 0;
            this.BiffCode = (BIFFTOKENCODE)x;
            
        }

        /// <summary>
        /// The code byte at the offset becomes BiffCode, so the offset must lie inside the array.
        /// </summary>
        protected FormulaToken(byte[] x, ushort y)
        {
            this.RawBytes = x;
            this.StartOffset = y;
            this.BiffCode = (BIFFTOKENCODE)x[(int)this.StartOffset];
        }

        /// <summary>
        /// Reads the code byte at offset y and constructs the class for it, passing on the same
        /// array and offset. Example: a tInt code gives an IntConstant whose Size is 3, covering
        /// bytes y to y+2. The caller uses that Size to know how many bytes the token spans.
        /// </summary>
        public static FormulaToken CreateToken(byte[] x, ushort y)
        {
            byte code = x[(int)y];
            switch ((BIFFTOKENCODE)code)
            {
                case BIFFTOKENCODE.tExp:
                    {
                        return new ExpressionRef(x, y);
                    }
                case BIFFTOKENCODE.tTbl:
                    {
                        return new TableRef(x, y);
                    }
                case BIFFTOKENCODE.tAdd:
                    {
                        return new AddToken(x, y);
                    }
                case BIFFTOKENCODE.tSub:
                    {
                        return new SubtractToken(x, y);
                    }
                case BIFFTOKENCODE.tMul:
                    {
                        return new MultiplyToken(x, y);
                    }
                case BIFFTOKENCODE.tDiv:
                    {
                        return new DivideToken(x, y);
                    }
                case BIFFTOKENCODE.tPower:
                    {
                        return new PowerToken(x, y);
                    }
                case BIFFTOKENCODE.tConcat:
                    {
                        return new ConcatToken(x, y);
                    }
                case BIFFTOKENCODE.tLT:
                    {
                        return new LessThanToken(x, y);
                    }
                case BIFFTOKENCODE.tLE:
                    {
                        return new LessOrEqualToken(x, y);
                    }
                case BIFFTOKENCODE.tEQ:
                    {
                        return new EqualToken(x, y);
                    }
                case BIFFTOKENCODE.tGE:
                    {
                        return new GreaterOrEqualToken(x, y);
                    }
                case BIFFTOKENCODE.tGT:
                    {
                        return new GreaterThanToken(x, y);
                    }
                case BIFFTOKENCODE.tNE:
                    {
                        return new NotEqualToken(x, y);
                    }
                case BIFFTOKENCODE.tIsect:
                    {
                        return new IntersectToken(x, y);
                    }
                case BIFFTOKENCODE.tList:
                    {
                        return new UnionToken(x, y);
                    }
                case BIFFTOKENCODE.tRange:
                    {
                        return new RangeToken(x, y);
                    }
                case BIFFTOKENCODE.tUplus:
                    {
                        return new AddOperator(x, y);
                    }
                case BIFFTOKENCODE.tUminus:
                    {
                        return new SubtractOperator(x, y);
                    }
                case BIFFTOKENCODE.tPercent:
                    {
                        return new PercentOperator(x, y);
                    }
                case BIFFTOKENCODE.tParen:
                    {
                        return new ParenToken(x, y);
                    }
                case BIFFTOKENCODE.tMissArg:
                    {
                        return new MissingArgument(x, y);
                    }
                case BIFFTOKENCODE.tStr:
                    {
                        return new StringConstant(x, y);
                    }
                case BIFFTOKENCODE.tErr:
                    {
                        return new ErrorConstant(x, y);
                    }
                case BIFFTOKENCODE.tAttr:
                    {
                        return new AttributeToken(x, y);
                    }
                case BIFFTOKENCODE.tBool:
                    {
                        return new BoolConstant(x, y);
                    }
                case BIFFTOKENCODE.tInt:
                    {
                        return new IntConstant(x, y);
                    }
                case BIFFTOKENCODE.tNum:
                    {
                        return new NumberConstant(x, y);
                    }
                // All three array variants share one class; its value block is read separately
                // through AddDataPos.
                case BIFFTOKENCODE.tArrayR:
                case BIFFTOKENCODE.tArrayV:
                case BIFFTOKENCODE.tArrayA:
                    {
                        return new ArrayConstant(x, y);
                    }
                case BIFFTOKENCODE.tFuncR:
                case BIFFTOKENCODE.tFuncV:
                case BIFFTOKENCODE.tFuncA:
                    {
                        return new FunctionIndexToken(x, y);
                    }
                case BIFFTOKENCODE.tFuncVarR:
                case BIFFTOKENCODE.tFuncVarV:
                case BIFFTOKENCODE.tFuncVarA:
                    {
                        return new VarFunctionToken(x, y);
                    }
                case BIFFTOKENCODE.tNameR:
                case BIFFTOKENCODE.tNameV:
                case BIFFTOKENCODE.tNameA:
                    {
                        return new NameToken(x, y);
                    }
                case BIFFTOKENCODE.tRefR:
                case BIFFTOKENCODE.tRefV:
                case BIFFTOKENCODE.tRefA:
                    {
                        return new CellRefToken(x, y);
                    }
                case BIFFTOKENCODE.tAreaR:
                case BIFFTOKENCODE.tAreaV:
                case BIFFTOKENCODE.tAreaA:
                    {
                        return new AreaToken(x, y);
                    }
                case BIFFTOKENCODE.tMemAreaR:
                case BIFFTOKENCODE.tMemAreaV:
                case BIFFTOKENCODE.tMemAreaA:
                    {
                        return new MemAreaToken(x, y);
                    }
                case BIFFTOKENCODE.tRefErrR:
                case BIFFTOKENCODE.tRefErrV:
                case BIFFTOKENCODE.tRefErrA:
                    {
                        return new RefErrorToken(x, y);
                    }
                case BIFFTOKENCODE.tAreaErrR:
                case BIFFTOKENCODE.tAreaErrV:
                case BIFFTOKENCODE.tAreaErrA:
                    {
                        return new AreaRefErrorToken(x, y);
                    }
                case BIFFTOKENCODE.tRefNR:
                case BIFFTOKENCODE.tRefNV:
                case BIFFTOKENCODE.tRefNA:
                    {
                        return new ExternalCellRefToken(x, y);
                    }
                case BIFFTOKENCODE.tAreaNR:
                case BIFFTOKENCODE.tAreaNV:
                case BIFFTOKENCODE.tAreaNA:
                    {
                        return new ExternalAreaToken(x, y);
                    }
                case BIFFTOKENCODE.tNameXR:
                case BIFFTOKENCODE.tNameXV:
                case BIFFTOKENCODE.tNameXA:
                    {
                        return new ExternalNameToken(x, y);
                    }
                case BIFFTOKENCODE.tRef3dR:
                case BIFFTOKENCODE.tRef3dV:
                case BIFFTOKENCODE.tRef3dA:
                    {
                        return new Ref3DToken(x, y);
                    }
                case BIFFTOKENCODE.tArea3dR:
                case BIFFTOKENCODE.tArea3dV:
                case BIFFTOKENCODE.tArea3dA:
                    {
                        return new Area3DToken(x, y);
                    }
                case BIFFTOKENCODE.tRefErr3dR:
                case BIFFTOKENCODE.tRefErr3dV:
                case BIFFTOKENCODE.tRefErr3dA:
                    {
                        return new Ref3DErrorToken(x, y);
                    }
                case BIFFTOKENCODE.tAreaErr3dR:
                case BIFFTOKENCODE.tAreaErr3dV:
                case BIFFTOKENCODE.tAreaErr3dA:
                    {
                        return new Area3DErrorToken(x, y);
                    }
            }
            // Unlisted codes still give a token, with the default one-byte size and TokenCategory
            // left at its default value.
            return new FormulaToken(x, y);
        }

        /// <summary>
        /// token size in bytes
        /// </summary>
        public ushort Size
        {
            get
            {
                return this.SizeInBytes;
            }
        }

        public TokenTypes TokenType
        {
            get
            {
                return this.TokenCategory;
            }
        }

        /// <summary>
        /// Offsets are relative to the token's code byte, so ReadByteAt(0) returns the code itself.
        /// </summary>
        public byte ReadByteAt(int x)
        {
            return Buffer.GetByte(RawBytes, StartOffset + x);
        }
        /// <summary>
        /// Reads two bytes in the machine's byte order, as BitConverter does, widened to uint.
        /// </summary>
        public uint ReadUInt16At(ushort x)
        {
            return (uint)BitConverter.ToUInt16(this.RawBytes, (int)(this.StartOffset + x));
        }
        /// <summary>
        /// BitConverter throws ArgumentException if fewer than eight bytes remain from the offset.
        /// </summary>
        public double ReadDoubleAt(ushort x)
        {
            return BitConverter.ToDouble(this.RawBytes, (int)(this.StartOffset + x));
        }

        /// <summary>
        /// Returns a new array of exactly Size bytes starting at the code byte, so changes to it do
        /// not touch RawBytes.
        /// </summary>
        public byte[] CopyBytes()
        {
            byte[] x = new byte[(int)this.SizeInBytes];
            Buffer.BlockCopy(this.RawBytes, (int)this.StartOffset, x, 0, (int)this.SizeInBytes);
            return x;
        }

        /// <summary>
        /// Same bytes as CopyBytes, collected into a list.
        /// </summary>
        public List<byte> ToByteList()
        {
            List<byte> x = new List<byte>();
            for (int y = (int)this.StartOffset; y < (int)(this.StartOffset + this.SizeInBytes); y++)
            {
                x.Add(this.RawBytes[y]);
            }
            return x;
        }
    }

    /// <summary>
    /// Five bytes: the code, a two-byte row at offset 1 and a two-byte column at offset 3.
    /// </summary>
    internal class ExpressionRef : FormulaToken
    {
        internal ExpressionRef(byte[] x, ushort y)
            : base(x, y)
        {
            this.TokenCategory = TokenTypes.Special;
            SizeInBytes = 5;
        }

        public uint Row
        {
            get
            {
                return this.ReadUInt16At((ushort)1);
            }
        }
        public uint Col
        {
            get
            {
                return this.ReadUInt16At((ushort)3);
            }
        }
    }

    /// <summary>
    /// Uses ExpressionRef's five-byte layout and its Row and Col readers; only the class differs.
    /// </summary>
    internal class TableRef : ExpressionRef
    {
        internal TableRef(byte[] x, ushort y)
            : base(x, y)
        {
        }
    }

    /// <summary>
    /// Sets the constant-operand category for both the parsing and the building constructors.
    /// </summary>
    internal abstract class ConstantOperand2 : FormulaToken
    {
        internal ConstantOperand2(byte[] x, ushort y)
            : base(x, y)
        {
            this.TokenCategory = TokenTypes.ConstantOperand;
        }

        internal ConstantOperand2(byte x)
            : base(x)
        {
            this.TokenCategory = TokenTypes.ConstantOperand;
        }
    }

    /// <summary>
    /// Keeps the default one-byte size and prints as an empty string, so an omitted argument adds
    /// no text of its own.
    /// </summary>
    internal class MissingArgument : ConstantOperand2
    {
        internal MissingArgument(byte[] x, ushort y)
            : base(x, y)
        {
        }

        public override string ToString()
        {
            return "";
        }
    }

    internal class StringConstant : ConstantOperand2
    {
        /// <summary>
        /// Decoded string that follows the code byte; only the parsing constructor sets it.
        /// </summary>
        private ac.SstItem stringValue;

        internal StringConstant(byte[] x, ushort y)
            : base(x, y)
        {
            // The string starts right after the code byte, so Size is the string's own size plus
            // one for that byte.
            this.stringValue = new ac.SstItem(x, (uint)y + 1u, false);
            this.SizeInBytes = (ushort)(this.stringValue.Size + 1u);
        }

        /// <summary>
        /// Writes code byte 23 followed by the bytes StringEncoder.EncodeUnicodeString returns;
        /// Size is their total count.
        /// </summary>
        internal StringConstant(string x)
            : base(23)
        {
            List<byte> y = new List<byte>();
            y.Add(23);
            y.AddRange(ac.StringEncoder.EncodeUnicodeString(x));
            this.SizeInBytes = (ushort)y.Count;
            this.RawBytes = y.ToArray();
        }

        public override string ToString()
        {
            return "\"" + this.stringValue.Value + "\"";
        }
    }

    internal class ErrorConstant : ConstantOperand2
    {
        /// <summary>
        /// Two bytes: the code, then an error value.
        /// </summary>
        internal ErrorConstant(byte[] x, ushort y)
            : base(x, y)
        {
            this.SizeInBytes = 2;
        }

        internal ErrorConstant(byte x)
            : base(28)
        {
            this.SizeInBytes = 2;
            this.RawBytes = new byte[(int)this.SizeInBytes];
            this.RawBytes[0] = 28;
            this.RawBytes[1] = x;
        }

        /// <summary>
        /// Error values map to their sheet text; for example 7 gives #DIV/0!, and values not listed
        /// print Unknown Error.
        /// </summary>
        public override string ToString()
        {
            switch (this.RawBytes[(int)(this.StartOffset + 1)])
            {
                case 0:
                    return "#NULL!";
                case 7:
                    return "#DIV/0!";
                case 15:
                    return "#VALUE!";
                case 23:
                    return "#REF!";
                case 29:
                    return "#NAME?";
                case 36:
                    return "#NUM!";
                case 42:
                    return "#N/A";
                default:
                    return "Unknown Error";
            }
        }
    }

    internal class BoolConstant : ConstantOperand2
    {
        /// <summary>
        /// Two bytes: the code, then a flag byte.
        /// </summary>
        internal BoolConstant(byte[] x, ushort y)
            : base(x, y)
        {
            this.SizeInBytes = 2;
        }

        /// <summary>
        /// Writes 1 for true and 0 for false. ToString treats any nonzero flag as TRUE, so parsed
        /// bytes other than 0 and 1 still read as TRUE.
        /// </summary>
        internal BoolConstant(bool x)
            : base(29)
        {
            this.SizeInBytes = 2;
            this.RawBytes = new byte[(int)this.SizeInBytes];
            this.RawBytes[0] = 29;
            if (x)
            {
                this.RawBytes[1] = 1;
            }
            else
            {
                this.RawBytes[1] = 0;
            }
        }

        public override string ToString()
        {
            if (this.RawBytes[(int)(this.StartOffset + 1)] > 0)
            {
                return "TRUE";
            }
            return "FALSE";
        }
    }

    internal class IntConstant : ConstantOperand2
    {
        /// <summary>
        /// Three bytes: the code, then a two-byte integer.
        /// </summary>
        internal IntConstant(byte[] x, ushort y)
            : base(x, y)
        {
            this.SizeInBytes = 3;
        }

        internal IntConstant(short x)
            : base(30)
        {
            this.SizeInBytes = 3;
            this.RawBytes = new byte[(int)this.SizeInBytes];
            this.RawBytes[0] = 30;
            BitConverter.GetBytes(x).CopyTo(this.RawBytes, 1);
        }

        /// <summary>
        /// short.Parse throws FormatException on non-numeric text and OverflowException outside
        /// -32768 to 32767, so "40000" fails here.
        /// </summary>
        internal IntConstant(string x)
            : base(30)
        {
            this.SizeInBytes = 3;
            this.RawBytes = new byte[(int)this.SizeInBytes];
            this.RawBytes[0] = 30;
            short y = short.Parse(x);
            BitConverter.GetBytes(y).CopyTo(this.RawBytes, 1);
        }

        /// <summary>
        /// Reads the two value bytes as unsigned, so the printed range is 0 to 65535.
        /// </summary>
        public override string ToString()
        {
            return this.ReadUInt16At((ushort)1).ToString();
        }
    }

    internal class NumberConstant : ConstantOperand2
    {
        /// <summary>
        /// Nine bytes: the code, then an eight-byte double.
        /// </summary>
        internal NumberConstant(byte[] x, ushort y)
            : base(x, y)
        {
            this.SizeInBytes = 9;
        }

        internal NumberConstant(double x)
            : base(31)
        {
            this.SizeInBytes = 9;
            this.RawBytes = new byte[(int)this.SizeInBytes];
            this.RawBytes[0] = 31;
            BitConverter.GetBytes(x).CopyTo(this.RawBytes, 1);
        }

        /// <summary>
        /// double.Parse follows the current culture, which decides the accepted decimal separator;
        /// text it cannot read throws FormatException.
        /// </summary>
        internal NumberConstant(string x)
            : base(31)
        {
            this.SizeInBytes = 9;
            this.RawBytes = new byte[(int)this.SizeInBytes];
            this.RawBytes[0] = 31;
            double y = double.Parse(x);
            BitConverter.GetBytes(y).CopyTo(this.RawBytes, 1);
        }

        public override string ToString()
        {
            return this.ReadDoubleAt((ushort)1).ToString();
        }
    }



}
