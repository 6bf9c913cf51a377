using System.Drawing;

namespace Bytescout.XLS.Constants
{
    /// <summary>
    /// Kind of value a cell holds; the BIFF8 cell record written follows it. The spellings the
    /// callers use for the same kind are members of the same value.
    /// </summary>
    public enum CellType
    {
        EMPTY = 0,
        BLANK = 1,
        LABEL = 2,
        Label = LABEL,
        String = LABEL,
        STRING = LABEL,
        Text = LABEL,
        CT_TEXT = LABEL,
        Formatted = LABEL,
        SingleLine = LABEL,
        NUMBER = 3,
        Number = NUMBER,
        CT_NUMBER = NUMBER,
        RK = 4,
        BOOLERR = 5,
        FORMULA = 6
    }

    /// <summary>Horizontal alignment, as stored in bits 0-2 of the XF alignment byte.</summary>
    public enum AlignmentHorizontal : byte
    {
        General = 0,
        Left = 1,
        AH_LEFT = Left,
        Center = 2,
        Centered = Center,
        AH_CENTER = Center,
        Right = 3,
        AH_RIGHT = Right,
        Fill = 4,
        Justify = 5,
        CenterAcrossSelection = 6
    }

    /// <summary>Vertical alignment, already shifted into bits 4-6 of the XF alignment byte.</summary>
    public enum AlignmentVertical : byte
    {
        Top = 0x00,
        Center = 0x10,
        Bottom = 0x20,
        Justify = 0x30
    }

    /// <summary>Text direction, already shifted into bits 6-7 of the XF byte 0x0C.</summary>
    public enum ReadingOrder : byte
    {
        Context = 0x00,
        LeftToRight = 0x40,
        RightToLeft = 0x80
    }

    /// <summary>Border line style (4-bit BIFF8 code).</summary>
    public enum LineStyle : byte
    {
        None = 0,
        Thin = 1,
        ThinLine = Thin,
        Medium = 2,
        Dashed = 3,
        Dotted = 4,
        Thick = 5,
        LS_THICK = Thick,
        Double = 6,
        Hair = 7
    }

    /// <summary>Fill pattern (6-bit BIFF8 code).</summary>
    public enum PatternStyle : byte
    {
        None = 0,
        Solid = 1,
        SolidPattern = Solid,
        PercentSolid = Solid,
        PS_SOLID = Solid,
        Percent50 = 2,
        Percent75 = 3,
        Percent25 = 4
    }

    /// <summary>Underline kind of a FONT record.</summary>
    public enum FontUnderlineStyle : byte
    {
        None = 0x00,
        Single = 0x01,
        Double = 0x02,
        SingleAccounting = 0x21,
        DoubleAccounting = 0x22
    }

    /// <summary>Escapement of a FONT record.</summary>
    public enum FontEscapementType : ushort
    {
        None = 0,
        Superscript = 1,
        Subscript = 2
    }

    /// <summary>Kind of XF record: a style XF or a cell XF.</summary>
    public enum XF_TYPE_PROT
    {
        None = 0,
        CellRec = None,
        StyleXF = 1,
        StyleRec = StyleXF
    }

    /// <summary>Substream type in the BOF record; EOF stands for the bare end-of-file record.</summary>
    public enum BIFFTYPE : ushort
    {
        EOF = 0x0000,
        WorkbookGlobals = 0x0005,
        VisualBasicModule = 0x0006,
        Worksheet = 0x0010,
        Chart = 0x0020,
        MacroSheet = 0x0040,
        Workspace = 0x0100
    }

    public enum BIFF_VERSION : ushort
    {
        BIFF5 = 0x0500,
        BIFF8 = 0x0600
    }

    /// <summary>Cell error values, by their BIFF codes.</summary>
    public enum FORMULAERROR : byte
    {
        NULL = 0x00,
        DIV0 = 0x07,
        VALUE = 0x0F,
        REF = 0x17,
        NAME = 0x1D,
        NUM = 0x24,
        NA = 0x2A
    }

    /// <summary>Broad class of a number format.</summary>
    public enum FormatType
    {
        General,
        Decimal,
        Currency,
        Percent,
        Scientific,
        Fraction,
        DateTime,
        Text,
        Unknown
    }

    /// <summary>BIFF record identifiers.</summary>
    public enum BIFFRECORDTYPE : ushort
    {
        FORMULA = 0x0006,
        EOF = 0x000A,
        EXTERNSHEET = 0x0017,
        NAME = 0x0018,
        FILEPASS = 0x002F,
        FONT = 0x0031,
        CONTINUE = 0x003C,
        WINDOW1 = 0x003D,
        DEFCOLWIDTH = 0x0055,
        XCT = 0x0059,
        CRN = 0x005A,
        COLINFO = 0x007D,
        BOUNDSHEET = 0x0085,
        COUNTRY = 0x008C,
        PALETTE = 0x0092,
        STANDARDWIDTH = 0x0099,
        MULRK = 0x00BD,
        MULBLANK = 0x00BE,
        RSTRING = 0x00D6,
        DBCELL = 0x00D7,
        XF = 0x00E0,
        MERGEDCELLS = 0x00E5,
        SST = 0x00FC,
        LABELSST = 0x00FD,
        EXTSST = 0x00FF,
        SUPBOOK = 0x01AE,
        DIMENSIONS = 0x0200,
        BLANK = 0x0201,
        NUMBER = 0x0203,
        LABEL = 0x0204,
        BOOLERR = 0x0205,
        STRING = 0x0207,
        ROW = 0x0208,
        INDEX = 0x020B,
        ARRAY = 0x0221,
        EXTERNNAME = 0x0223,
        DEFAULTROWHEIGHT = 0x0225,
        TABLEOP = 0x0236,
        WINDOW2 = 0x023E,
        RK = 0x027E,
        STYLE = 0x0293,
        FORMAT = 0x041E,
        SHRFMLA = 0x04BC,
        BOF = 0x0809
    }

    /// <summary>
    /// The default BIFF8 colour palette (indexes 8 to 63), plus the system colours 64 (window
    /// text) and 65 (window background) that XF records use for "automatic".
    /// </summary>
    public static class XLSPallette
    {
        internal static readonly Color[] li = new Color[] {
            C(0x000000), C(0xFFFFFF), C(0xFF0000), C(0x00FF00), C(0x0000FF), C(0xFFFF00), C(0xFF00FF), C(0x00FFFF),
            C(0x800000), C(0x008000), C(0x000080), C(0x808000), C(0x800080), C(0x008080), C(0xC0C0C0), C(0x808080),
            C(0x9999FF), C(0x993366), C(0xFFFFCC), C(0xCCFFFF), C(0x660066), C(0xFF8080), C(0x0066CC), C(0xCCCCFF),
            C(0x000080), C(0xFF00FF), C(0xFFFF00), C(0x00FFFF), C(0x800080), C(0x800000), C(0x008080), C(0x0000FF),
            C(0x00CCFF), C(0xCCFFFF), C(0xCCFFCC), C(0xFFFF99), C(0x99CCFF), C(0xFF99CC), C(0xCC99FF), C(0xFFCC99),
            C(0x3366FF), C(0x33CCCC), C(0x99CC00), C(0xFFCC00), C(0xFF9900), C(0xFF6600), C(0x666699), C(0x969696),
            C(0x003366), C(0x339966), C(0x003300), C(0x333300), C(0x993300), C(0x993366), C(0x333399), C(0x333333)
        };

        private static Color C(int rgb)
        {
            return Color.FromArgb(255, (rgb >> 16) & 0xFF, (rgb >> 8) & 0xFF, rgb & 0xFF);
        }

        /// <summary>Colour of a palette index; 64 and 65 are the system text and window colours.</summary>
        public static Color Colour(ushort index)
        {
            if (index >= 8 && index < 8 + li.Length)
                return li[index - 8];
            if (index < 8)
                return li[index];
            if (index == 65)
                return SystemColors.Window;
            return SystemColors.WindowText;
        }

        /// <summary>
        /// Palette index of a colour: 64/65 for the system colours, else the nearest palette
        /// entry (first of equals), so the result always fits the 7-bit XF fields.
        /// </summary>
        public static byte Index(Color color)
        {
            if (color == SystemColors.WindowText || color.IsEmpty)
                return 64;
            if (color == SystemColors.Window)
                return 65;
            int best = 0;
            int bestDistance = int.MaxValue;
            for (int i = 0; i < li.Length; i++)
            {
                int dr = li[i].R - color.R, dg = li[i].G - color.G, db = li[i].B - color.B;
                int distance = dr * dr + dg * dg + db * db;
                if (distance < bestDistance)
                {
                    bestDistance = distance;
                    best = i;
                }
            }
            return (byte)(best + 8);
        }
    }
}

namespace Bytescout.XLS.Formula
{
    /// <summary>Category of a parsed formula token.</summary>
    internal enum TokenTypes
    {
        Unknown,
        Operand,
        ConstantOperand,
        BinaryOperator,
        UnaryOperator,
        FunctionOperator,
        Special
    }

    /// <summary>
    /// BIFF8 formula token codes (R = reference class, V = value class, A = array class).
    /// tOpenParen (0xF0) and tCloseParen (0xF1) are the parser-only markers of ZeroFlagToken and OneFlagToken.
    /// </summary>
    internal enum BIFFTOKENCODE : byte
    {
        tExp = 0x01, tTbl = 0x02, tAdd = 0x03, tSub = 0x04, tMul = 0x05, tDiv = 0x06, tPower = 0x07,
        tConcat = 0x08, tLT = 0x09, tLE = 0x0A, tEQ = 0x0B, tGE = 0x0C, tGT = 0x0D, tNE = 0x0E,
        tIsect = 0x0F, tList = 0x10, tRange = 0x11, tUplus = 0x12, tUminus = 0x13, tPercent = 0x14,
        tParen = 0x15, tMissArg = 0x16, tStr = 0x17, tAttr = 0x19, tErr = 0x1C, tBool = 0x1D,
        tInt = 0x1E, tNum = 0x1F,
        tArrayR = 0x20, tFuncR = 0x21, tFuncVarR = 0x22, tNameR = 0x23, tRefR = 0x24, tAreaR = 0x25,
        tMemAreaR = 0x26, tRefErrR = 0x2A, tAreaErrR = 0x2B, tRefNR = 0x2C, tAreaNR = 0x2D,
        tNameXR = 0x39, tRef3dR = 0x3A, tArea3dR = 0x3B, tRefErr3dR = 0x3C, tAreaErr3dR = 0x3D,
        tArrayV = 0x40, tFuncV = 0x41, tFuncVarV = 0x42, tNameV = 0x43, tRefV = 0x44, tAreaV = 0x45,
        tMemAreaV = 0x46, tRefErrV = 0x4A, tAreaErrV = 0x4B, tRefNV = 0x4C, tAreaNV = 0x4D,
        tNameXV = 0x59, tRef3dV = 0x5A, tArea3dV = 0x5B, tRefErr3dV = 0x5C, tAreaErr3dV = 0x5D,
        tArrayA = 0x60, tFuncA = 0x61, tFuncVarA = 0x62, tNameA = 0x63, tRefA = 0x64, tAreaA = 0x65,
        tMemAreaA = 0x66, tRefErrA = 0x6A, tAreaErrA = 0x6B, tRefNA = 0x6C, tAreaNA = 0x6D,
        tNameXA = 0x79, tRef3dA = 0x7A, tArea3dA = 0x7B, tRefErr3dA = 0x7C, tAreaErr3dA = 0x7D,
        tOpenParen = 0xF0, tCloseParen = 0xF1
    }
}

namespace Bytescout.XLS.Constants
{
    /// <summary>Type of a compound-file directory entry.</summary>
    internal enum STGTY : byte
    {
        STGTY_INVALID = 0,
        STGTY_STORAGE = 1,
        STGTY_STREAM = 2,
        STGTY_LOCKBYTES = 3,
        STGTY_PROPERTY = 4,
        STGTY_ROOT = 5
    }
}

namespace Bytescout.XLS.Constants
{
    /// <summary>Built-in defined names, by their one-byte code in a NAME record.</summary>
    internal enum BuiltInNames : byte
    {
        Consolidate_Area = 0x00,
        Auto_Open = 0x01,
        Auto_Close = 0x02,
        Extract = 0x03,
        Database = 0x04,
        Criteria = 0x05,
        Print_Area = 0x06,
        Print_Titles = 0x07,
        Recorder = 0x08,
        Data_Form = 0x09,
        Auto_Activate = 0x0A,
        Auto_Deactivate = 0x0B,
        Sheet_Title = 0x0C,
        _FilterDatabase = 0x0D
    }
}
