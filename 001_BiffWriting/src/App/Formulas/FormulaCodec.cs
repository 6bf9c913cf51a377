using System;
using ac = BiffRecords;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace App.Formulas
{
	/// <summary>
	/// Holds only static members; the only outside state it changes is the workbook's reference
	/// lists, which ResolveArea3d and ResolveRef3d grow when a sheet reference is not yet
	/// registered.
	/// </summary>
	internal class FormulaCodec
	{
		internal static Bytescout.XLS.Formula.XLSFunc[] XlsFunctions = 
		{  
			new Bytescout.XLS.Formula.XLSFunc("COUNT", 0, 30),
			new Bytescout.XLS.Formula.XLSFunc("IF", 2, 3),
			new Bytescout.XLS.Formula.XLSFunc("ISNA", 1),
			new Bytescout.XLS.Formula.XLSFunc("ISERROR", 1),
			new Bytescout.XLS.Formula.XLSFunc("SUM", 1, 30),
			new Bytescout.XLS.Formula.XLSFunc("AVERAGE", 1, 30),
			new Bytescout.XLS.Formula.XLSFunc("MIN", 1, 30),
			new Bytescout.XLS.Formula.XLSFunc("MAX", 1, 30),
			new Bytescout.XLS.Formula.XLSFunc("ROW", 0, 1),
			new Bytescout.XLS.Formula.XLSFunc("COLUMN", 0, 1),
			new Bytescout.XLS.Formula.XLSFunc("NA"),
			new Bytescout.XLS.Formula.XLSFunc("NPV", 2, 30),
			new Bytescout.XLS.Formula.XLSFunc("STDEV", 1, 30),
			new Bytescout.XLS.Formula.XLSFunc("DOLLAR", 1, 2),
			new Bytescout.XLS.Formula.XLSFunc("FIXED", 1, 3),
			new Bytescout.XLS.Formula.XLSFunc("SIN", 1),
			new Bytescout.XLS.Formula.XLSFunc("COS", 1),
			new Bytescout.XLS.Formula.XLSFunc("TAN", 1),
			new Bytescout.XLS.Formula.XLSFunc("ARCTAN", 1),
			new Bytescout.XLS.Formula.XLSFunc("PI"),
			new Bytescout.XLS.Formula.XLSFunc("SQRT", 1),
			new Bytescout.XLS.Formula.XLSFunc("EXP", 1),
			new Bytescout.XLS.Formula.XLSFunc("LN", 1),
			new Bytescout.XLS.Formula.XLSFunc("LOG10", 1),
			new Bytescout.XLS.Formula.XLSFunc("ABS", 1),
			new Bytescout.XLS.Formula.XLSFunc("INT", 1),
			new Bytescout.XLS.Formula.XLSFunc("SIGN", 1),
			new Bytescout.XLS.Formula.XLSFunc("ROUND", 2),
			new Bytescout.XLS.Formula.XLSFunc("LOOKUP", 2, 3),
			new Bytescout.XLS.Formula.XLSFunc("INDEX", 2, 4),
			new Bytescout.XLS.Formula.XLSFunc("REPT", 2),
			new Bytescout.XLS.Formula.XLSFunc("MID ", 3),
			new Bytescout.XLS.Formula.XLSFunc("LEN", 1),
			new Bytescout.XLS.Formula.XLSFunc("VALUE", 1),
			new Bytescout.XLS.Formula.XLSFunc("TRUE"),
			new Bytescout.XLS.Formula.XLSFunc("FALSE"),
			new Bytescout.XLS.Formula.XLSFunc("AND", 1, 30),
			new Bytescout.XLS.Formula.XLSFunc("OR", 1, 30),
			new Bytescout.XLS.Formula.XLSFunc("NOT", 1),
			new Bytescout.XLS.Formula.XLSFunc("MOD", 2),
			new Bytescout.XLS.Formula.XLSFunc("DCOUNT", 2, 3),
			new Bytescout.XLS.Formula.XLSFunc("DSUM", 3, 3),
			new Bytescout.XLS.Formula.XLSFunc("DAVERAGE", 3, 3),
			new Bytescout.XLS.Formula.XLSFunc("DMIN", 3, 3),
			new Bytescout.XLS.Formula.XLSFunc("DMAX", 3, 3),
			new Bytescout.XLS.Formula.XLSFunc("DSTDEV", 3, 3),
			new Bytescout.XLS.Formula.XLSFunc("VAR", 1, 30),
			new Bytescout.XLS.Formula.XLSFunc("DVAR", 3, 3),
			new Bytescout.XLS.Formula.XLSFunc("TEXT", 2),
			new Bytescout.XLS.Formula.XLSFunc("LINES", 1, 4),
			new Bytescout.XLS.Formula.XLSFunc("TREND", 1, 4),
			new Bytescout.XLS.Formula.XLSFunc("LOGEST", 1, 4),
			new Bytescout.XLS.Formula.XLSFunc("GROWTH", 1, 4),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("PV", 3, 5),
			new Bytescout.XLS.Formula.XLSFunc("FV", 3, 5),
			new Bytescout.XLS.Formula.XLSFunc("NPER", 3, 5),
			new Bytescout.XLS.Formula.XLSFunc("PMT", 3, 5),
			new Bytescout.XLS.Formula.XLSFunc("RATE", 3, 6),
			new Bytescout.XLS.Formula.XLSFunc("MIRR", 3, 3),
			new Bytescout.XLS.Formula.XLSFunc("IRR", 1, 2),
			new Bytescout.XLS.Formula.XLSFunc("RAND"),
			new Bytescout.XLS.Formula.XLSFunc("MATCH", 3, 3),
			new Bytescout.XLS.Formula.XLSFunc("DATE", 3, 3),
			new Bytescout.XLS.Formula.XLSFunc("TIME", 3, 3),
			new Bytescout.XLS.Formula.XLSFunc("DAY", 1),
			new Bytescout.XLS.Formula.XLSFunc("MONTH", 1),
			new Bytescout.XLS.Formula.XLSFunc("YEAR", 1),
			new Bytescout.XLS.Formula.XLSFunc("WEEKDAY", 1, 2),
			new Bytescout.XLS.Formula.XLSFunc("HOUR", 1),
			new Bytescout.XLS.Formula.XLSFunc("MINUTE", 1),
			new Bytescout.XLS.Formula.XLSFunc("SECOND", 1),
			new Bytescout.XLS.Formula.XLSFunc("NOW"),
			new Bytescout.XLS.Formula.XLSFunc("AREAS", 1),
			new Bytescout.XLS.Formula.XLSFunc("ROWS", 1),
			new Bytescout.XLS.Formula.XLSFunc("COLUMNS", 1),
			new Bytescout.XLS.Formula.XLSFunc("OFFSET", 3, 5),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("SEARCH", 2, 3),
			new Bytescout.XLS.Formula.XLSFunc("TRANSPOSE", 1),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("TYPE", 1),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("ATAN2", 2),
			new Bytescout.XLS.Formula.XLSFunc("ASIN", 1),
			new Bytescout.XLS.Formula.XLSFunc("ACOS", 1),
			new Bytescout.XLS.Formula.XLSFunc("CHOOSE", 2, 30),
			new Bytescout.XLS.Formula.XLSFunc("HLOOKUP", 3, 4),
			new Bytescout.XLS.Formula.XLSFunc("VLOOKUP", 3, 4),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("ISREF", 1),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("LOG", 1, 2),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("CHAR", 1),
			new Bytescout.XLS.Formula.XLSFunc("LOWER", 1),
			new Bytescout.XLS.Formula.XLSFunc("UPPER", 1),
			new Bytescout.XLS.Formula.XLSFunc("PROPER", 1),
			new Bytescout.XLS.Formula.XLSFunc("LEFT", 1, 2),
			new Bytescout.XLS.Formula.XLSFunc("RIGHT", 1, 2),
			new Bytescout.XLS.Formula.XLSFunc("EXACT", 2),
			new Bytescout.XLS.Formula.XLSFunc("TRIM", 1),
			new Bytescout.XLS.Formula.XLSFunc("REPLACE", 4),
			new Bytescout.XLS.Formula.XLSFunc("SUBSTITUTE", 3, 4),
			new Bytescout.XLS.Formula.XLSFunc("CODE", 1),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("FIND", 2, 3),
			new Bytescout.XLS.Formula.XLSFunc("CELL", 1, 2),
			new Bytescout.XLS.Formula.XLSFunc("ISERR", 1),
			new Bytescout.XLS.Formula.XLSFunc("ISTEXT", 1),
			new Bytescout.XLS.Formula.XLSFunc("ISNUMBER", 1),
			new Bytescout.XLS.Formula.XLSFunc("ISBLANK", 1),
			new Bytescout.XLS.Formula.XLSFunc("T", 1),
			new Bytescout.XLS.Formula.XLSFunc("N", 1),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("DATEVALUE", 1),
			new Bytescout.XLS.Formula.XLSFunc("TIMEVALUE", 1),
			new Bytescout.XLS.Formula.XLSFunc("SLN", 3),
			new Bytescout.XLS.Formula.XLSFunc("SYD", 4),
			new Bytescout.XLS.Formula.XLSFunc("DDB", 4, 5),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("INDIRECT", 1, 2),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("CLEAN", 1),
			new Bytescout.XLS.Formula.XLSFunc("MDETERM", 1),
			new Bytescout.XLS.Formula.XLSFunc("MINVERSE", 1),
			new Bytescout.XLS.Formula.XLSFunc("MMULT", 2),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("IPMT", 4, 6),
			new Bytescout.XLS.Formula.XLSFunc("PPMT", 4, 6),
			new Bytescout.XLS.Formula.XLSFunc("COUNTA", 1, 30),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("PRODUCT", 1, 30),
			new Bytescout.XLS.Formula.XLSFunc("FACT", 1),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("DPRODUCT", 3),
			new Bytescout.XLS.Formula.XLSFunc("ISNONTEXT", 1),
			new Bytescout.XLS.Formula.XLSFunc("STDEVP", 1, 30),
			new Bytescout.XLS.Formula.XLSFunc("VARP", 1, 30),
			new Bytescout.XLS.Formula.XLSFunc("DSTDEVP", 3),
			new Bytescout.XLS.Formula.XLSFunc("DVARP", 3),
			new Bytescout.XLS.Formula.XLSFunc("TRUNC", 1, 2),
			new Bytescout.XLS.Formula.XLSFunc("ISLOGICAL", 1),
			new Bytescout.XLS.Formula.XLSFunc("DCOUNTA", 3),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("USDOLLAR", 1, 2),
			new Bytescout.XLS.Formula.XLSFunc("FINDB", 2, 3),
			new Bytescout.XLS.Formula.XLSFunc("SEARCHB", 2, 3),
			new Bytescout.XLS.Formula.XLSFunc("REPLACEB", 4),
			new Bytescout.XLS.Formula.XLSFunc("LEFTB", 1, 2),
			new Bytescout.XLS.Formula.XLSFunc("RIGHTB", 1, 2),
			new Bytescout.XLS.Formula.XLSFunc("MIDB", 3),
			new Bytescout.XLS.Formula.XLSFunc("LENB", 1),
			new Bytescout.XLS.Formula.XLSFunc("ROUNDUP", 2),
			new Bytescout.XLS.Formula.XLSFunc("ROUNDDOWN", 2),
			new Bytescout.XLS.Formula.XLSFunc("ASC", 1),
			new Bytescout.XLS.Formula.XLSFunc("DBSC", 1),
			new Bytescout.XLS.Formula.XLSFunc("RANK", 1, 3),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("ADDRESS", 2, 5),
			new Bytescout.XLS.Formula.XLSFunc("DAYS360", 2, 3),
			new Bytescout.XLS.Formula.XLSFunc("TODAY"),
			new Bytescout.XLS.Formula.XLSFunc("VDB", 5, 7),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("MEDIAN", 1, 30),
			new Bytescout.XLS.Formula.XLSFunc("SUMPRODUCT", 1, 30),
			new Bytescout.XLS.Formula.XLSFunc("SINH", 1),
			new Bytescout.XLS.Formula.XLSFunc("COSH", 1),
			new Bytescout.XLS.Formula.XLSFunc("TANH", 1),
			new Bytescout.XLS.Formula.XLSFunc("ASINH", 1),
			new Bytescout.XLS.Formula.XLSFunc("ACOSH", 1),
			new Bytescout.XLS.Formula.XLSFunc("ATANH", 1),
			new Bytescout.XLS.Formula.XLSFunc("DGET", 3),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("INFO", 1),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("DB", 4, 5),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("FREQUENCY", 2),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("EXTERN.CALL"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("ERROR.TYPE", 1),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("AVEDEV", 1, 30),
			new Bytescout.XLS.Formula.XLSFunc("BETADIST", 3, 5),
			new Bytescout.XLS.Formula.XLSFunc("GAMMALN", 1),
			new Bytescout.XLS.Formula.XLSFunc("BETAINV", 3, 5),
			new Bytescout.XLS.Formula.XLSFunc("BINOMDIST", 4),
			new Bytescout.XLS.Formula.XLSFunc("CHIDIST", 2),
			new Bytescout.XLS.Formula.XLSFunc("CHIINV", 2),
			new Bytescout.XLS.Formula.XLSFunc("COMBIN", 2),
			new Bytescout.XLS.Formula.XLSFunc("CONFIDENCE", 3),
			new Bytescout.XLS.Formula.XLSFunc("CRITBINOM", 3),
			new Bytescout.XLS.Formula.XLSFunc("EVEN", 1),
			new Bytescout.XLS.Formula.XLSFunc("EXPONDIST", 3),
			new Bytescout.XLS.Formula.XLSFunc("FDIST", 3),
			new Bytescout.XLS.Formula.XLSFunc("FINV", 3),
			new Bytescout.XLS.Formula.XLSFunc("FISHER", 1),
			new Bytescout.XLS.Formula.XLSFunc("FISHERINV", 1),
			new Bytescout.XLS.Formula.XLSFunc("FLOOR", 2),
			new Bytescout.XLS.Formula.XLSFunc("GAMMADIST", 4),
			new Bytescout.XLS.Formula.XLSFunc("GAMMAINV", 3),
			new Bytescout.XLS.Formula.XLSFunc("CEILING", 2),
			new Bytescout.XLS.Formula.XLSFunc("HYPGEOMVERT", 4),
			new Bytescout.XLS.Formula.XLSFunc("LOGNORMDIST", 3),
			new Bytescout.XLS.Formula.XLSFunc("LOGINV", 3),
			new Bytescout.XLS.Formula.XLSFunc("NEGBINOMDIST", 3),
			new Bytescout.XLS.Formula.XLSFunc("NORMDIST", 4),
			new Bytescout.XLS.Formula.XLSFunc("NORMSDIST", 1),
			new Bytescout.XLS.Formula.XLSFunc("NORMINV", 3),
			new Bytescout.XLS.Formula.XLSFunc("MNORMSINV", 1),
			new Bytescout.XLS.Formula.XLSFunc("STANDARDIZE", 3),
			new Bytescout.XLS.Formula.XLSFunc("ODD", 1),
			new Bytescout.XLS.Formula.XLSFunc("PERMUT", 2),
			new Bytescout.XLS.Formula.XLSFunc("POISSON", 3),
			new Bytescout.XLS.Formula.XLSFunc("TDIST", 3),
			new Bytescout.XLS.Formula.XLSFunc("WEIBULL", 4),
			new Bytescout.XLS.Formula.XLSFunc("SUMXMY2", 2),
			new Bytescout.XLS.Formula.XLSFunc("SUMX2MY2", 2),
			new Bytescout.XLS.Formula.XLSFunc("SUMX2PY2", 2),
			new Bytescout.XLS.Formula.XLSFunc("CHITEST", 2),
			new Bytescout.XLS.Formula.XLSFunc("CORREL", 2),
			new Bytescout.XLS.Formula.XLSFunc("COVAR", 2),
			new Bytescout.XLS.Formula.XLSFunc("FORECAST", 3),
			new Bytescout.XLS.Formula.XLSFunc("FTEST", 2),
			new Bytescout.XLS.Formula.XLSFunc("INTERCEPT", 2),
			new Bytescout.XLS.Formula.XLSFunc("PEARSON", 2),
			new Bytescout.XLS.Formula.XLSFunc("RSQ", 2),
			new Bytescout.XLS.Formula.XLSFunc("STEYX", 2),
			new Bytescout.XLS.Formula.XLSFunc("SLOPE", 2),
			new Bytescout.XLS.Formula.XLSFunc("TTEST", 4),
			new Bytescout.XLS.Formula.XLSFunc("PROB", 3, 4),
			new Bytescout.XLS.Formula.XLSFunc("DEVSQ", 1, 30),
			new Bytescout.XLS.Formula.XLSFunc("GEOMEAN", 1, 30),
			new Bytescout.XLS.Formula.XLSFunc("HARMEAN", 1, 30),
			new Bytescout.XLS.Formula.XLSFunc("SUMSQ", 1, 30),
			new Bytescout.XLS.Formula.XLSFunc("KURT", 1, 30),
			new Bytescout.XLS.Formula.XLSFunc("SKEW", 1, 30),
			new Bytescout.XLS.Formula.XLSFunc("ZTEST", 2, 3),
			new Bytescout.XLS.Formula.XLSFunc("LARGE", 2),
			new Bytescout.XLS.Formula.XLSFunc("SMALL", 2),
			new Bytescout.XLS.Formula.XLSFunc("QUARTILE", 2),
			new Bytescout.XLS.Formula.XLSFunc("PERCENTILE", 2),
			new Bytescout.XLS.Formula.XLSFunc("PERCENTRANK", 2, 3),
			new Bytescout.XLS.Formula.XLSFunc("MODE", 1, 30),
			new Bytescout.XLS.Formula.XLSFunc("TRIMMEAN", 2),
			new Bytescout.XLS.Formula.XLSFunc("TINV", 2),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("CONCATENATE", 1, 30),
			new Bytescout.XLS.Formula.XLSFunc("POWER", 2),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("RADIANS", 1),
			new Bytescout.XLS.Formula.XLSFunc("DEGREES", 1),
			new Bytescout.XLS.Formula.XLSFunc("SUBTOTAL", 2, 30),
			new Bytescout.XLS.Formula.XLSFunc("SUMIF", 2, 3),
			new Bytescout.XLS.Formula.XLSFunc("COUNTIF", 2),
			new Bytescout.XLS.Formula.XLSFunc("COUNTBLANK", 1),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("ISPMT", 4),
			new Bytescout.XLS.Formula.XLSFunc("DATEDIF", 3),
			new Bytescout.XLS.Formula.XLSFunc("DATESTRING", 1),
			new Bytescout.XLS.Formula.XLSFunc("NUMBERSTRING", 2),
			new Bytescout.XLS.Formula.XLSFunc("ROMAN", 1, 2),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("unsupported"),
			new Bytescout.XLS.Formula.XLSFunc("GETPIVOTDATA", 2, 30),
			new Bytescout.XLS.Formula.XLSFunc("HYPERLINK", 1, 2),
			new Bytescout.XLS.Formula.XLSFunc("PHONETIC", 1),
			new Bytescout.XLS.Formula.XLSFunc("AVERAGEA", 1, 30),
			new Bytescout.XLS.Formula.XLSFunc("MAXA", 1, 30),
			new Bytescout.XLS.Formula.XLSFunc("MINA", 1, 30),
			new Bytescout.XLS.Formula.XLSFunc("STDEVPA", 1, 30),
			new Bytescout.XLS.Formula.XLSFunc("VARPA", 1, 30),
			new Bytescout.XLS.Formula.XLSFunc("STDEVA", 1, 30),
			new Bytescout.XLS.Formula.XLSFunc("VARA", 1, 30),
			new Bytescout.XLS.Formula.XLSFunc("BAHTTEXT", 1),
			new Bytescout.XLS.Formula.XLSFunc("THAIDAYOFWEEK", 1),
			new Bytescout.XLS.Formula.XLSFunc("THAIDIGIT", 1),
			new Bytescout.XLS.Formula.XLSFunc("THAIMONTHOFYEAR", 1),
			new Bytescout.XLS.Formula.XLSFunc("THAINUMSOUND", 1),
			new Bytescout.XLS.Formula.XLSFunc("THAINUMSTRING", 1),
			new Bytescout.XLS.Formula.XLSFunc("THAISTRINGLENGTH", 1),
			new Bytescout.XLS.Formula.XLSFunc("ISTHAIDIGIT", 1),
			new Bytescout.XLS.Formula.XLSFunc("ROUNDBAHTDOWN", 1),
			new Bytescout.XLS.Formula.XLSFunc("ROUNDBAHTUP", 1),
			new Bytescout.XLS.Formula.XLSFunc("THAIYEAR", 1),
			new Bytescout.XLS.Formula.XLSFunc("RTD"),
			new Bytescout.XLS.Formula.XLSFunc("ISHYPERLINK", 1)
		};

		/// <summary>
		/// Characters that end a pending operand in CompileFormula. Space and ';' have no case in
		/// its operator switch, so they only flush the pending operand text. ':', '!' and '$' are
		/// not in the set, so text such as Sheet1!A1:B2 stays one operand.
		/// </summary>
		private static char[] OperatorChars = { '+', '-', '%', '*', '/', '^', '&', '<', '=', '>', ',', ' ', ';', '(', ')' };
		#region Operand types
		/// <summary>
		/// Categories returned by GetOperandType; opErrorType there means the text could not be
		/// classified.
		/// </summary>
		private enum OperandTypes
		{
			opConstString,
			opConstError,
			opConstBool,
			opConstInt,
			opConstNum,
			opConstArray,
			opRef,
			opArea,
			opFunc,
			opName,
			opErrorType,
		}
		#endregion		
		/// <summary>
		/// States of the reference scanners in ParseCellRef, ParseAreaRef and GetOperandType.
		/// GotAbsRef1 follows a '$' before the column letters, GotAbsRef2 follows a '$' between
		/// letters and digits, and WhiteRowNumber is entered once row digits start.
		/// </summary>
		internal enum State
		{
			StartState,
			GotDigit,
			GotLetter,
			GotAbsRef1,
			GotAbsRef2,
			WhiteRowNumber,
			WhiteName
		}

		#region Methods
		#region Lookup
		/// <summary>
		/// Linear scan that returns the first exactly matching position, or -1 when the name is
		/// absent.
		/// </summary>
		private static int FindFunction(string x)
		{
			for (int i = 0; i < FormulaCodec.XlsFunctions.Length; i++) 
				if (x == FormulaCodec.XlsFunctions[i].Name) return i;
			return -1;
		}

		/// <summary>
		/// Bounds-checks a function number read from a file, so a bad number raises
		/// XLSFormulaException instead of an index error.
		/// </summary>
		private static Bytescout.XLS.Formula.XLSFunc GetFunction(int index)
		{
			if (index < 0 || index >= FormulaCodec.XlsFunctions.Length)
				throw new Bytescout.XLS.XLSFormulaException("Error parsing formula");
			return FormulaCodec.XlsFunctions[index];
		}

		private static bool IsOperatorChar(char ch)
		{
			for (int i = 0; i < FormulaCodec.OperatorChars.Length; i++)
				if (ch == FormulaCodec.OperatorChars[i]) return true;
			return false;
		}
		#endregion

		#region For reading
		/// <summary>
		/// Turns a zero-based column number into letters, least significant letter first, then
		/// reverses them. For example 0 gives "A", 26 gives "AA" and 27 gives "AB".
		/// </summary>
		public static string ColumnName(uint aCol)
		{
			uint mod;
			uint rToken;
			int i;
			char lToken;
			StringBuilder sb = new StringBuilder();
			StringBuilder result;

			// rToken is the part still to convert and mod is the current letter. For 27, rToken is
			// 1 and mod is 1, which gives 'B' first.
			rToken = aCol / 26;
			mod = aCol % 26;
			result = new StringBuilder();

			while (rToken != 0)
			{
				lToken = (char)(65 + mod);
				sb.Append(lToken);
				// Letters above the last position count from 1, so 1 is subtracted. For 27 this
				// gives mod 0, rToken becomes 0, and the final letter is 'A', giving "AB" after
				// reversal.
				mod = rToken % 26 - 1;
				rToken /= 26;
			}

			lToken = (char)(65 + mod);
			sb.Append(lToken);

			// Letters were collected from the right end, so they are copied back in reverse order.
			for (i = sb.Length - 1; i >= 0; i--)
				result.Append(sb[i]);

			return result.ToString();
		}

		/// <summary>
		/// Rebuilds formula text from a buffer laid out as a 2-byte token length, the tokens, then
		/// extra data for array constants and memory areas. The cell supplies the workbook name and
		/// reference tables needed for names and 3D references. The result is "=" plus the last
		/// text left on the stack, or "Not found" when the tokens left nothing there.
		/// </summary>
		public static string DecompileTokens(byte[] aFmlaBuffer, Bytescout.XLS.Cell aCell)
		{
			PrefixStack sFormula = new PrefixStack();
			FormulaToken token;
			// Tokens start after the 2-byte length, and fmlaLength is the offset just past the
			// last token.
			UInt16 startIndex = 2;//index of first token - 2 bytes of length
			UInt16 fmlaLength = (UInt16)(BitConverter.ToUInt16(aFmlaBuffer, 0) + startIndex); //length + 2 bytes of length
			// A declared length longer than the buffer is rejected before any token is read.
			if (fmlaLength > aFmlaBuffer.Length)
				throw new Bytescout.XLS.XLSFormulaException("Error parsing formula");

			// Extra data starts right after the tokens. Each array or memory-area token claims the
			// next block in turn, so blocks must appear in the same order as their tokens.
			UInt16 pIArrList = fmlaLength;
			// Space attributes are stored here until the next function call or parenthesis takes
			// them; each is cleared once it has been inserted.
			string leadingSpace = "";
			string trailingSpace = "";

			while (startIndex < fmlaLength)
			{
				// The token factory decodes the token at startIndex; its Size moves the loop
				// forward at the end of the iteration.
				token = FormulaToken.CreateToken(aFmlaBuffer, startIndex);
				switch (token.TokenType)
				{
					case Bytescout.XLS.Formula.TokenTypes.ConstantOperand:
					case Bytescout.XLS.Formula.TokenTypes.Operand:
						switch (token.BiffCode) 
						{
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tNameR:
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tNameV:
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tNameA:							
								// Name tokens become the name's text, taken from aCell.Sheet.wb.mf
								// at the token's NameIndex.
								String name = aCell.Sheet.wb.mf[
									(int)((NameToken)token).NameIndex].Name;								
								sFormula.Push(name);
								break;
							// The token is given the position of its data block and pushed itself,
							// so its own text later comes from that data.
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tArrayR:
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tArrayV:
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tArrayA:
								((ArrayConstant)token).AddDataPos =
									pIArrList;
								pIArrList += ((ArrayConstant)token).AddDataSize;
								sFormula.Push(token);
								break;
							// Memory-area tokens only claim their data block and push nothing onto
							// the text stack.
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tMemAreaR:
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tMemAreaV:
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tMemAreaA:
								((MemAreaToken)token).AddDataPos = pIArrList;
								// Advancing past the block keeps later array tokens pointed at
								// their own data.
								pIArrList += ((MemAreaToken)token).AddDataSize;
								break;
							#region 3d-references
							// External names are formatted by the kind of SupBook that the
							// reference index leads to: add-in functions give the bare name,
							// external workbooks give a file and sheet prefix, and other kinds
							// give a quoted name.
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tNameXR:
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tNameXV:
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tNameXA:
								StringBuilder sb = new StringBuilder();
								ExternalNameToken nameToken = (ExternalNameToken)token;
								ac.SupBook workBook = aCell.Sheet.wb.md[
									aCell.Sheet.wb.me.GetSupBookIndex(nameToken.REFIndex)];
								// Add-in function names are written without any prefix.
								if (workBook.SBType == ac.SupBook.SupBookType.AddInFunctions) 
								{
									ac.ExternRef aXName = workBook.GetExternName(nameToken.NameIndex);
									if (aXName != null && aXName is ac.ExternName)
									{
										sb.Append(
											((ac.ExternName)aXName).Name);
									}
								}
								else if (workBook.SBType == ac.SupBook.SupBookType.ExtReferences) 
								{
									// The file text and '!' are written first so that the bracket
									// insertions below can place themselves around them.
									sb.Append(workBook.FileURL);
									sb.Append("!");
									ac.ExternRef aXName = 
										workBook.GetExternName(nameToken.NameIndex);
									if (aXName != null && aXName is ac.ExternName)
									{
										int SheetNameIndex = ((ac.ExternName)aXName).SheetNameIndex;
										// A positive sheet index adds the sheet name. For file
										// "Book" and sheet "Data", "Book!" becomes "[Book!", then
										// "[Book]!", then "[Book]Data!", and the name is appended
										// after it.
										if (SheetNameIndex > 0)
										{
											sb.Insert(0,"[");
											sb.Insert(sb.Length-1,"]");
											// The sheet index is stored one-based, so one is
											// subtracted before the lookup.
											sb.Insert(sb.Length-1,workBook.GetSheetName(SheetNameIndex-1));
										}
										sb.Append(((ac.ExternName)aXName).Name);
									}
								}
								else
								{
									// For DDE or OLE links, the link text comes first. When it
									// holds a backslash, each U+0003 becomes "|'" and "'!" closes
									// it; otherwise each U+0003 becomes '|' and a plain '!'
									// follows.
									if (workBook.SBType == ac.SupBook.SupBookType.DDE_OLELinks)
									{
										sb.Append(workBook.URL.Value);
										if (sb.ToString().LastIndexOf('\\') >= 0)
										{
											sb.Replace("\u0003", "|'");
											sb.Append("'!");
										}
										else
										{
											sb.Replace('\u0003', '|');
											sb.Append("!");
										}
									}
									// The external name itself is always wrapped in single quotes
									// in this branch, even when the lookup yields no name.
									sb.Append("'");
									ac.ExternRef aXName = workBook.GetExternName(nameToken.NameIndex);
									if (aXName != null && aXName is ac.ExternName)
									{
										sb.Append(
											((ac.ExternName)aXName).Name);
									}
									sb.Append("'");
								}
								sFormula.Push(sb);
								break;
							// The text returned by aCell.Sheet.nl for the token's reference index
							// goes in front of the token's own text. The same pattern repeats for
							// 3D areas and the two 3D error forms below.
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tRef3dR:
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tRef3dV:
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tRef3dA:
								StringBuilder sb3d = new StringBuilder();
								sb3d.Append(aCell.Sheet.nl(((Ref3DToken)token).REFIndex));
								sb3d.Append(token.ToString());
								sFormula.Push(sb3d);
								break;
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tArea3dR:
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tArea3dV:
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tArea3dA:
								StringBuilder sbArea3d = new StringBuilder();
								sbArea3d.Append(aCell.Sheet.nl(((Area3DToken)token).REFIndex));
								sbArea3d.Append(token.ToString());
								sFormula.Push(sbArea3d);
								break;
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tRefErr3dR:
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tRefErr3dV:
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tRefErr3dA:
								StringBuilder sbRefErr3d = new StringBuilder();
								sbRefErr3d.Append(aCell.Sheet.nl(((Ref3DErrorToken)token).REFIndex));
								sbRefErr3d.Append(token.ToString());
								sFormula.Push(sbRefErr3d);
								break;
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tAreaErr3dR:
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tAreaErr3dV:
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tAreaErr3dA:
								StringBuilder sbAreaErr3d = new StringBuilder();
								sbAreaErr3d.Append(aCell.Sheet.nl(((Area3DErrorToken)token).REFIndex));
								sbAreaErr3d.Append(token.ToString());
								sFormula.Push(sbAreaErr3d);
								break;
							#endregion
							// Constants, plain references, areas and similar operands push the
							// token object itself; its ToString gives the text when an operator or
							// the final Pop needs it.
							default:
								//constants, absolute and relative Refs, IntRange 
								sFormula.Push(token);
								break;
						}
						break;
					#region unary and binary operators

					// The token is pushed and popped back to get its text. Then the right operand
					// is appended and the left operand is inserted at the front, so a stack
					// holding "A1", "B1" and "+" gives "A1+B1".
					case Bytescout.XLS.Formula.TokenTypes.BinaryOperator:
						StringBuilder sbOp = new StringBuilder();
						sFormula.Push(token);
						sbOp.Append(sFormula.Pop().ToString());
						sbOp.Append(sFormula.Pop().ToString());
						sbOp.Insert(0, sFormula.Pop().ToString());
						sFormula.Push(sbOp);
						break;
					// Percent is written after its operand, as in "A1%"; every other unary
					// operator is written before it, as in "-A1".
					case Bytescout.XLS.Formula.TokenTypes.UnaryOperator:
						StringBuilder sbUnary = new StringBuilder();
						if (token is PercentOperator)
						{
							// Pushing "%" and popping it puts it in the builder first, and the
							// operand popped next is inserted ahead of it.
							sFormula.Push("%");
							sbUnary.Append(sFormula.Pop().ToString());
							sbUnary.Insert(0, sFormula.Pop().ToString());
						}
						else
							sbUnary.Append(token.ToString() + sFormula.Pop().ToString());
						sFormula.Push(sbUnary);
						break;
					#endregion
					#region function operators
					// Fixed-argument functions take their count from the table's MinPar.
					case Bytescout.XLS.Formula.TokenTypes.FunctionOperator:
						switch (token.BiffCode)
						{
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tFuncR:
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tFuncV:
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tFuncA:
								StringBuilder sb = new StringBuilder();
								Bytescout.XLS.Formula.XLSFunc fixedFunc = FormulaCodec.GetFunction((int)((FunctionIndexToken)token).FuncIndex);
								// Each popped argument is inserted at the front, so the last
								// pushed argument ends up last. For ROUND with "A1" and "2" on the
								// stack, the text becomes "A1,2" and then "ROUND(A1,2)".
								for (Int32 i = 0; i < fixedFunc.MinPar; i++)
								{
									sb.Insert(0, sFormula.Pop().ToString());
									if (i < fixedFunc.MinPar - 1)
										sb.Insert(0, ",");
								}
								sb.Insert(0, "(");
								// Any pending leading space goes between the function name and
								// "(", and any trailing space goes before ")".
								if (leadingSpace != "")
								{
									sb.Insert(0, leadingSpace);
									leadingSpace = "";
								}
								sb.Insert(0, fixedFunc.Name);
								if (trailingSpace != "")
								{
									sb.Append(trailingSpace);
									trailingSpace = "";
								}
								sb.Append(")");
								sFormula.Push(sb);
								break;
							// Variable-argument functions carry their own argument count in the
							// token.
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tFuncVarR:
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tFuncVarV:
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tFuncVarA:
								StringBuilder sb2 = new StringBuilder();
								VarFunctionToken tmp = ((VarFunctionToken)token);
								Int32 _num = tmp.NArguments;
								// Function number 255 marks a call whose name is itself one of the
								// counted stack entries. It is popped after the real arguments, so
								// three counted entries give a two-argument call such as
								// "MyFunc(x,y)".
								_num -= ((tmp.FuncIndex == 255) ? 1 : 0);
								for (Int32 i = 0; i < _num; i++)
								{
									sb2.Insert(0, sFormula.Pop().ToString());
									if (i < _num - 1)
										sb2.Insert(0, ",");
								}
								sb2.Insert(0, "(");
								if (leadingSpace != "")
								{
									sb2.Insert(0, leadingSpace);
									leadingSpace = "";
								}
								if ((tmp.FuncIndex == 255))
									sb2.Insert(0, sFormula.Pop().ToString());
								else
									sb2.Insert(0, FormulaCodec.GetFunction((int)tmp.FuncIndex).Name);
								if (trailingSpace != "")
								{
									sb2.Append(trailingSpace);
									trailingSpace = "";
								}
								sb2.Append(")");
								sFormula.Push(sb2);
								break;
						}
						break;
					#endregion
					case Bytescout.XLS.Formula.TokenTypes.Special:
						switch (token.BiffCode)
						{
							// A parenthesis token wraps the top entry, together with any pending
							// leading and trailing spaces.
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tParen:
								StringBuilder sbParen = new StringBuilder();
								if (leadingSpace != "")
								{
									sbParen.Append(leadingSpace);
									leadingSpace = "";
								}
								sbParen.Append("(");
								sbParen.Append(sFormula.Pop().ToString());
								if (trailingSpace != "")
								{
									sbParen.Append(trailingSpace);
									trailingSpace = "";
								}
								sbParen.Append(")");
								sFormula.Push(sbParen);
								break;
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tAttr:
								AttributeToken attr = (AttributeToken)token;
								Byte typeFlag = attr.TypeFlag;
								switch (typeFlag)
								{
									// Type flag 16 is written as a one-argument SUM around the top
									// entry; no separate function token is read for this form.
									case 16:
										StringBuilder sbSum = new StringBuilder();
										sbSum.Append("SUM(");
										sbSum.Append(sFormula.Pop().ToString());
										sbSum.Append(")");
										sFormula.Push(sbSum);
										break;
									case 64:
									case 65:
										Byte byteBit = attr.ks(3);
										Char noCHAR = ((attr.ks(2) % 2)
											== 0) ? ' ' : '\u0008';

										StringBuilder sbSpace = new StringBuilder();
										for (Int32 i = 0; i < byteBit; i++)
											sbSpace.Append(noCHAR);
										// The ks(2) value also picks where the whitespace goes: 0
										// and 1 go to the stack's pendingPrefix, 2 and 3 become
										// leadingSpace, and 4 and 5 become trailingSpace. Any
										// other value drops it.
										switch (attr.ks(2))
										{
											case 0:
											case 1:
												sFormula.pendingPrefix = sbSpace.ToString();
												break;
											case 2:
											case 3:
												leadingSpace = sbSpace.ToString();
												break;
											case 4:
											case 5:
												trailingSpace = sbSpace.ToString();
												break;
											default:
												break;
										}
										break;

								}
								break;
							default:
								break;
						}
						break;
					default:
						break;
				}
				// Every branch, including unhandled token kinds, advances by the token's Size,
				// which keeps the walk aligned on token boundaries.
				startIndex += token.Size;
			}
			// A complete formula leaves one entry on the stack; only the top one is returned.
			if (sFormula.Count > 0)
				return "=" + sFormula.Pop().ToString();
			else
				return "Not found";
		}
		#endregion

		#region For writing
		/// <summary>
		/// Encodes a single reference such as "B3" as 4 bytes: a zero-based row as a little-endian
		/// UInt16, a column byte, and a flag byte. The flag byte starts at 192 (bits 7 and 6 set),
		/// and a '$' before the row clears bit 7 while a '$' before the column clears bit 6. Only
		/// upper-case letters are accepted as column letters.
		/// </summary>
		internal static Byte[] ParseCellRef(string reference)
		{
			Byte[] cache = new Byte[4];
			// "B3" keeps 192 and yields {2,0,1,192}; "$B$3" clears both bits and yields {2,0,1,0}.
			cache[3] = 192;
			StringBuilder sbRowNumber = new StringBuilder();
			StringBuilder sbColAlpha = new StringBuilder();
			FormulaCodec.State CurrentState = FormulaCodec.State.StartState;

			// Each character either moves the scanner forward or throws FormulaReferenceException.
			// Letters must come before digits, and a row cannot be followed by more letters.
			for (Int32 i = 0; i < reference.Length; i++)
			{
				switch (CurrentState)
				{
					// In this method a reference cannot begin with a digit; only a letter or '$'
					// is accepted first.
					case FormulaCodec.State.StartState:
						if (reference[i] > 64 && reference[i] < 91)
						{
							sbColAlpha.Append(reference[i]);
							CurrentState = FormulaCodec.State.GotLetter;
						}
						else if (reference[i] == '$')
							CurrentState = FormulaCodec.State.GotAbsRef1;
						else
							throw new Bytescout.XLS.FormulaReferenceException();
						break;
					case FormulaCodec.State.GotLetter:
						if (reference[i] > 64 && reference[i] < 91)
						{
							sbColAlpha.Append(reference[i]);
							CurrentState = FormulaCodec.State.GotLetter;
						}
						else if (Char.IsDigit(reference, i))
						{
							sbRowNumber.Append(reference[i]);
							CurrentState = FormulaCodec.State.WhiteRowNumber;
						}
						else if (reference[i] == '$')
							CurrentState = FormulaCodec.State.GotAbsRef2;
						else
							throw new Bytescout.XLS.FormulaReferenceException();
						break;
					case FormulaCodec.State.GotAbsRef1:
						if (reference[i] > 64 && reference[i] < 91)
						{
							// The subtraction binds tighter than '&', so this masks with 0xBF and
							// clears bit 6, making the column absolute.
							cache[3] = (Byte)(cache[3] & 0xFF - 64);
							sbColAlpha.Append(reference[i]);
							CurrentState = FormulaCodec.State.GotLetter;
						}
						else if (Char.IsDigit(reference, i))
						{
							// The mask here is 0x7F, which clears bit 7 and makes the row
							// absolute; reaching this point means '$' came right before the
							// digits.
							cache[3] = (Byte)(cache[3] & 0xFF - 128);
							sbRowNumber.Append(reference[i]);
							CurrentState = FormulaCodec.State.WhiteRowNumber;
						}
						else
							throw new Bytescout.XLS.FormulaReferenceException();
						break;
					// After a '$' that follows letters, only digits are allowed, and they mark the
					// row as absolute.
					case FormulaCodec.State.GotAbsRef2:
						if (Char.IsDigit(reference, i))
						{
							cache[3] = (Byte)(cache[3] & 0xFF - 128);
							sbRowNumber.Append(reference[i]);
							CurrentState = FormulaCodec.State.WhiteRowNumber;
						}
						else
							throw new Bytescout.XLS.FormulaReferenceException();
						break;
					case FormulaCodec.State.WhiteRowNumber:
						if (Char.IsDigit(reference, i))
							sbRowNumber.Append(reference[i]);
						else
							throw new Bytescout.XLS.FormulaReferenceException();
						break;
				}
			}
			// Row text is one-based and is stored zero-based, so "3" becomes 2. A reference with
			// no digits, such as "B", reaches UInt16.Parse with empty text and throws
			// FormatException.
			UInt16 Row = (UInt16)(UInt16.Parse(sbRowNumber.ToString()) - 1);
			BitConverter.GetBytes(Row).CopyTo(cache, 0);
			// The column is reduced to one byte by ColumnLetterToIndex.
			cache[2] = FormulaCodec.ColumnLetterToIndex(sbColAlpha.ToString());
			return cache;
		}
		/// <summary>
		/// Encodes an area as 8 bytes: first row (0-1), last row (2-3), first column (4), first
		/// flags (5), last column (6) and last flags (7). Text before ':' fills the first fields
		/// when the colon is reached, and text after it fills the last fields after the loop.
		/// "A1:C3" gives rows 0 and 2 and columns 0 and 2, with both flag bytes at 192.
		/// </summary>
		internal static Byte[] ParseAreaRef(string reference)
		{
			Byte[] cache = new Byte[8];
			// Both flag bytes start with row and column relative; '$' clears bits exactly as in
			// ParseCellRef, in byte 5 before the colon and in byte 7 after it.
			cache[5] = 192;
			cache[7] = 192;

			// hasSecond selects which flag byte a '$' changes. endsWithNumber is set when the
			// first part had no row digits, and hadRange is set when the first part had no
			// letters.
			Boolean hasSecond = false;
			Boolean endsWithNumber = false;
			Boolean hadRange = false;

			StringBuilder sbRowNumber = new StringBuilder();
			StringBuilder sbColAlpha = new StringBuilder();

			FormulaCodec.State CurrentState = FormulaCodec.State.StartState;
			for (Int32 i = 0; i < reference.Length; i++)
			{
				// At the colon, the first part is stored, the buffers are cleared and i moves past
				// the colon. The character after the colon is then scanned in this same iteration,
				// so a trailing colon leaves i at the text's end and indexing there throws
				// IndexOutOfRangeException.
				if (reference[i] == ':')
				{
					// A first part without digits leaves the first row at 0, as in column ranges
					// like "A:C".
					if (sbRowNumber.Length > 0)
					{
						UInt16 Row = (UInt16)(UInt16.Parse(sbRowNumber.ToString()) - 1);
						BitConverter.GetBytes(Row).CopyTo(cache, 0);
					}
					else
						endsWithNumber = true;

					// A first part without letters leaves the first column at 0, as in row ranges
					// like "1:3".
					if (sbColAlpha.Length > 0)
						cache[4] = FormulaCodec.ColumnLetterToIndex(sbColAlpha.ToString());
					else
						hadRange = true;

					hasSecond = true;
					sbRowNumber.Remove(0, sbRowNumber.Length);
					sbColAlpha.Remove(0, sbColAlpha.Length);
					CurrentState = FormulaCodec.State.StartState;
					i++;
				}
				State _1 = CurrentState;
				switch (_1)
				{
					// Unlike ParseCellRef, a part may begin with a digit here, which allows
					// row-only ranges.
					case FormulaCodec.State.StartState:
						if (reference[i] > 64 && reference[i] < 91)
						{
							sbColAlpha.Append(reference[i]);
							CurrentState = FormulaCodec.State.GotLetter;
						}
						else if (Char.IsDigit(reference, i))
						{
							sbRowNumber.Append(reference[i]);
							CurrentState = FormulaCodec.State.WhiteRowNumber;
						}
						else if (reference[i] == '$')
							CurrentState = FormulaCodec.State.GotAbsRef1;
						else
							throw new Bytescout.XLS.FormulaReferenceException();
						break;
					case FormulaCodec.State.GotLetter:
						if (reference[i] > 64 && reference[i] < 91)
						{
							sbColAlpha.Append(reference[i]);
							CurrentState = FormulaCodec.State.GotLetter;
						}
						else if (Char.IsDigit(reference, i))
						{
							sbRowNumber.Append(reference[i]);
							CurrentState = FormulaCodec.State.WhiteRowNumber;
						}
						else if (reference[i] == '$')
							CurrentState = FormulaCodec.State.GotAbsRef2;
						else
							throw new Bytescout.XLS.FormulaReferenceException();
						break;
					case FormulaCodec.State.GotAbsRef1:
						if (reference[i] > 64 && reference[i] < 91)
						{
							if (hasSecond)
								cache[7] = (Byte)(cache[7] & 0xFF - 64);
							else
								cache[5] = (Byte)(cache[5] & 0xFF - 64);
							sbColAlpha.Append(reference[i]);
							CurrentState = State.GotLetter;
						}
						else if (Char.IsDigit(reference, i))
						{
							if (hasSecond)
								cache[7] = (Byte)(cache[7] & 0xFF - 128);
							else
								cache[5] = (Byte)(cache[5] & 0xFF - 128);
							sbRowNumber.Append(reference[i]);
							CurrentState = State.WhiteRowNumber;
						}
						else
							throw new Bytescout.XLS.FormulaReferenceException();
						break;
					case FormulaCodec.State.GotAbsRef2:
						if (Char.IsDigit(reference, i))
						{
							if (hasSecond)
								cache[7] = (Byte)(cache[7] & 0xFF - 128);
							else
								cache[5] = (Byte)(cache[5] & 0xFF - 128);
							sbRowNumber.Append(reference[i]);
							CurrentState = State.WhiteRowNumber;
						}
						else
							throw new Bytescout.XLS.FormulaReferenceException();
						break;
					case FormulaCodec.State.WhiteRowNumber:
						if (Char.IsDigit(reference, i))
							sbRowNumber.Append(reference[i]);
						else
							throw new Bytescout.XLS.FormulaReferenceException();
						break;
				}
			}
			// Text after the colon, or the whole text when there is no colon, goes to the last
			// fields. Without a colon the first row and column stay 0, so "B2" alone does not
			// encode B2:B2; ResolveArea3d therefore passes "B2:B2".
			if (sbRowNumber.Length > 0)
			{
				// Mixing a column-only first part with a row in the second part, as in "A:C3", is
				// rejected.
				if (endsWithNumber)
					throw new Bytescout.XLS.FormulaReferenceException();
				UInt16 Row = (UInt16)(UInt16.Parse(sbRowNumber.ToString()) - 1);
				BitConverter.GetBytes(Row).CopyTo(cache, 2);
				// "1:3" ends here with rows 0 to 2, first column 0 and last column 255.
				if (hadRange)
					cache[6] = 255;
			}
			if (sbColAlpha.Length > 0)
			{
				// Mixing a row-only first part with letters in the second part, as in "1:C", is
				// rejected.
				if (hadRange)
					throw new Bytescout.XLS.FormulaReferenceException();
				cache[6] = FormulaCodec.ColumnLetterToIndex(sbColAlpha.ToString());
				// "A:C" ends here with columns 0 to 2, first row 0 and last row 65535.
				if (endsWithNumber)
					BitConverter.GetBytes((UInt16)65535).CopyTo(cache, 2);
			}
			return cache;
		}
		/// <summary>
		/// Looks only at the first workbook.md entry whose SBType is IntReferences, and searches
		/// workbook.me for a reference to that entry with the same first and last sheet. The method
		/// returns after that first entry whether or not a match exists, so supBookIndex can be set
		/// while refIndex stays -1. Both values stay -1 when no such entry exists.
		/// </summary>
		private static void FindExternSheet(UInt16 firstSheet, UInt16 lastSheet, Bytescout.XLS.XLSWorkBook workbook, out Int32 refIndex, out Int32 supBookIndex)
		{
			supBookIndex = -1;
			refIndex = -1;
			for (int index1 = 0; index1 < workbook.md.Count; index1++)
			{
				if (!(workbook.md[index1].SBType == ac.SupBook.SupBookType.IntReferences)) continue;
				supBookIndex = index1;
				for (UInt16 index2 = 0; index2 < workbook.me.NumberREF; index2++)
				{
					if (workbook.me.GetSupBookIndex(index2) != index1 ||
						workbook.me.GetFirstTab(index2) != firstSheet ||
						workbook.me.GetLastTab(index2) != lastSheet) continue;

					refIndex = index2;
					return;
				}
				return;
			}
		}
		/// <summary>
		/// Builds a 3D area token for "Sheet1:Sheet3" or a single sheet name, reusing a matching
		/// sheet reference or registering a new one. Text holding '[' is rejected with
		/// XLSReferenceException.
		/// </summary>
		internal static FormulaToken ResolveArea3d(string sheets, string area, Bytescout.XLS.XLSWorkBook workbook)
		{
			if (sheets.IndexOf('[') > -1)
			{
				throw new Bytescout.XLS.XLSReferenceException(
					String.Format("{0} - not supported reference", sheets));
			}

			UInt16 fwsheet;
			UInt16 lwsheet;
			// A ':' in the sheet text splits it into first and last sheet names, and each is
			// looked up by its position in Worksheets.
			if (sheets.IndexOf(':') > -1)
			{
				fwsheet = (UInt16)workbook.Worksheets.IndexOf(sheets.Substring(0, sheets.IndexOf(':')));
				lwsheet = (UInt16)workbook.Worksheets.IndexOf(sheets.Substring(sheets.IndexOf(':') + 1));
			}
			else
			{
				fwsheet = (UInt16)workbook.Worksheets.IndexOf(sheets);
				lwsheet = fwsheet;
			}

			Int32 reffindex;
			Int32 sbindex;
			FormulaCodec.FindExternSheet(fwsheet, lwsheet, workbook, out reffindex, out sbindex);

			Byte[] bytes;
			// A single cell is doubled into "B2:B2" because ParseAreaRef fills the first fields
			// only when it reaches a colon.
			if (area.IndexOf(':') > -1)
				bytes = FormulaCodec.ParseAreaRef(area);
			else
				bytes = FormulaCodec.ParseAreaRef(area + ":" + area);

			// There are three outcomes. An existing reference is reused. A known internal SupBook
			// gets a new reference. Otherwise a new SupBook with the worksheet count is added,
			// workbook.me is created if absent, and the reference is added there.
			if (reffindex > -1) //existing firstsheet and lastsheet
			{
				return new Area3DToken((UInt16) reffindex, bytes);
			}
			if (sbindex > -1) //existing supbook, but unknown reference
			{
				// The token takes NumberREF - 1 as its index, which is the last reference in the
				// list.
				workbook.me.AddReference((UInt16)sbindex, fwsheet, lwsheet);
				return
					new Area3DToken((UInt16)(workbook.me.NumberREF-1), bytes);
			}

			// The new SupBook's position, md.Count - 1, becomes the SupBook index of the new
			// reference.
			workbook.md.Add(new ac.SupBook((UInt16)workbook.Worksheets.Count));
			if (workbook.me == null)
				workbook.me = new ac.ExternSheetRecord();
			workbook.me.AddReference((UInt16)(workbook.md.Count - 1),
					fwsheet, lwsheet);

			return new Area3DToken((UInt16)(workbook.me.NumberREF - 1), bytes);
		}
		/// <summary>
		/// Same three-way reuse-or-register logic as ResolveArea3d, for one sheet and one cell,
		/// with the cell bytes from ParseCellRef.
		/// </summary>
		internal static FormulaToken ResolveRef3d(string sheet, string cellRef, Bytescout.XLS.XLSWorkBook workbook)
		{
			if (sheet.IndexOf('[') > -1)
			{
				throw new Bytescout.XLS.XLSReferenceException(
					String.Format("{0} - not supported reference", sheet));
			}

			UInt16 sheetIndex = (UInt16)workbook.Worksheets.IndexOf(sheet);

			Int32 reffindex;
			Int32 sbindex;
			FormulaCodec.FindExternSheet(sheetIndex, sheetIndex, workbook, out reffindex, out sbindex);

			// A Ref3DToken over an existing reference leaves the workbook unchanged.
			if (reffindex > -1) //existing reference
				return new Ref3DToken((UInt16)reffindex, FormulaCodec.ParseCellRef(cellRef));

			if (sbindex > -1) //existing supbook, but unknown reference
			{
				workbook.me.AddReference((UInt16)sbindex, sheetIndex, sheetIndex);
				return new Ref3DToken((UInt16)(workbook.me.NumberREF-1),
							FormulaCodec.ParseCellRef(cellRef));
			}

			// A workbook with no internal SupBook yet gets one here, and workbook.me is created on
			// first use.
			workbook.md.Add(new ac.SupBook((UInt16)workbook.Worksheets.Count));
			if (workbook.me == null)
				workbook.me = new ac.ExternSheetRecord();
			workbook.me.AddReference((UInt16)(workbook.md.Count - 1),
					sheetIndex, sheetIndex);

			return new Ref3DToken((UInt16)(workbook.me.NumberREF-1),
							FormulaCodec.ParseCellRef(cellRef));
		}
		/// <summary>
		/// Weights each letter by a power of 26 from the right, with 'A' counting as 0, and sums
		/// into a byte. "C" gives 2 and "BC" gives 1*26 + 2 = 28.
		/// </summary>
		internal static Byte ColumnLetterToIndex(string s)
		{
			Byte cA = 65;
			Byte colNum = 0;

			for (Int32 i = s.Length; i > 0; i--)
			{
				colNum += (Byte)(((Byte)s[i - 1] - cA) * Math.Pow(26, (Int32)(s.Length - i)));
			}
			return colNum;
		}
		/// <summary>
		/// Trying to parse the string argument to double
		/// </summary>
		/// <param name="str">String value of double</param>
		/// <returns>Double value</returns>
		private static Double ParseDouble(string str)
		{
			// Parsing is tried with the current culture first and with en-US second. Only when
			// both fail is the error turned into XLSFormulaException.
			try
			{
				return Double.Parse(str);
			}
			catch (Exception)
			{
				try
				{
					return Double.Parse(str, (new System.Globalization.CultureInfo("en-US")).NumberFormat);
				}
				catch (Exception)
				{
					throw new Bytescout.XLS.XLSFormulaException("Error parsing formula");
				}
			}
		}
		/// <summary>
		/// Parse an formula operand and return determined token and errors
		/// </summary>
		/// <param name="item">String representation of operand</param>
		/// <param name="cell">Cell that contains formula</param>
		/// <param name="charIntBinary">Binary data of the array constants of the formula</param>
		/// <param name="res">Determined operand token</param>
		/// <returns>True if determined, False if errors</returns>
		private static bool ParseOperand(string item, Bytescout.XLS.Cell cell, List<Byte> charIntBinary, out FormulaToken res)
		{
			// Checks run in order: a '!' means a 3D reference, a ':' means an area, then TRUE and
			// FALSE, then numbers, then a single cell reference. An item that starts with F or T
			// but is not FALSE or TRUE falls out of the switch and returns false, which callers
			// turn into "Error parsing operand".
			res = null;
			// The text is split at the first '!'. A ':' on either side selects ResolveArea3d, so
			// both "S1:S3!A1" and "Data!A1:B2" become areas, while "Data!B2" becomes a 3D cell
			// reference.
			if (item.IndexOf('!') > -1)
			{
				string fws = item.Substring(0, item.IndexOf('!'));
				string fwss = item.Substring(item.IndexOf('!') + 1);
				if (fws.IndexOf(':') > -1 || fwss.IndexOf(':') > -1)
					res = FormulaCodec.ResolveArea3d(fws, fwss, cell.Sheet.wb);
				else
					res = FormulaCodec.ResolveRef3d(fws, fwss, cell.Sheet.wb);

				return true;
			}
			else if (item.IndexOf(':') > -1)
			{
				// Area text without a sheet becomes an AreaToken over the 8 bytes from
				// ParseAreaRef.
				res = new AreaToken(FormulaCodec.ParseAreaRef(item));
				return true;
			}
			else switch (item[0])
				{
					// TRUE and FALSE match in any letter case.
					case 'F':
					case 'f':
						if (item.ToUpper() == "FALSE")
						{
							res = new BoolConstant(false);
							return true;
						}
						break;
					case 'T':
					case 't':
						if (item.ToUpper() == "TRUE")
						{
							res = new BoolConstant(true);
							return true;
						}
						break;
					default:
						// Numbers that fit Int16 become IntConstant, so "12" is an integer.
						// "40000" and "1.5" fail Int16.Parse and become NumberConstant through
						// ParseDouble.
						if (Char.IsDigit(item, 0))
						{
							try
							{
								res = new IntConstant(Int16.Parse(item));
								return true;
							}
							catch (Exception)
							{
								res = new NumberConstant(FormulaCodec.ParseDouble(item));
								return true;
							}
						}
						else
						{
							// Any other text is read as a cell reference. ParseCellRef throws
							// FormulaReferenceException for text it cannot scan, such as a
							// lower-case "a1".
							res = new CellRefToken(FormulaCodec.ParseCellRef(item));
							return true;
						}
				}
			return false;
		}
		/// <summary>
		/// Determine the type of operand (area, bool, int or other)
		/// </summary>
		/// <param name="item">Operand to determine</param>
		/// <returns></returns>
		private static FormulaCodec.OperandTypes GetOperandType(string item, out object value)
		{
			// value receives a bool, a short or a double for constant types and stays null for the
			// others. An empty item fails at item[0].
			value = null;
			State cState = State.StartState;
			// Text in braces is an array constant, and a '{' without a closing '}' is opErrorType.
			switch (item[0])
			{
				case '{':
					if (item[item.Length - 1] == '}')
						return OperandTypes.opConstArray;
					else
						return OperandTypes.opErrorType;
				case 'F':
				case 'f':
					if (item.ToUpper() == "FALSE")
					{
						value = false;
						return OperandTypes.opConstBool;
					}
					break;
				case 'T':
				case 't':
					if (item.ToUpper() == "TRUE")
					{
						value = true;
						return OperandTypes.opConstBool;
					}
					break;
				default:
					// A leading digit tries Int16 first, then the current culture, then en-US. A
					// short gives opConstInt, either double gives opConstNum, and text that none
					// of them can parse gives opErrorType.
					if (Char.IsDigit(item, 0))
					{
						try
						{
							value = Int16.Parse(item);
						}
						catch (Exception)
						{
							try
							{
								value = Double.Parse(item);
							}
							catch (Exception)
							{
								try
								{
									value = Double.Parse(item, (new System.Globalization.CultureInfo("en-US")).NumberFormat);
								}
								catch (Exception)
								{
									return OperandTypes.opErrorType;
								}
							}
							return OperandTypes.opConstNum;
						}
						return OperandTypes.opConstInt;
					}
					break;
			}
			//Reference is checked as = {$}{letters}{$}{digits}
			for (Int32 i = 0; i < item.Length; i++)
			{
				// Only characters are checked, not the final state, so letters alone such as "AB"
				// or a lone "$A" also come back as opRef. A leading digit never reaches this loop,
				// because number text that cannot be parsed has already returned opErrorType.
				State state = cState;
				switch (state)
				{
					case State.StartState:
						if (item[i] > 64 && item[i] < 91)
							cState = State.GotLetter;
						else if (item[i] == '$')
							cState = State.GotAbsRef1;
						else
							return OperandTypes.opErrorType;
						break;
					case State.GotLetter:
						if (item[i] > 64 && item[i] < 91)
							cState = State.GotLetter;
						else if (Char.IsDigit(item, i))
							cState = State.WhiteRowNumber;
						else if (item[i] == '$')
							cState = State.GotAbsRef2;
						else
							return OperandTypes.opErrorType;
						break;
					case State.GotAbsRef1:
						if (item[i] > 64 && item[i] < 91)
							cState = State.GotLetter;
						else if (Char.IsDigit(item, i))
							cState = State.WhiteRowNumber;
						else
							return OperandTypes.opErrorType;
						break;
					case State.GotAbsRef2:
						if (Char.IsDigit(item, i))
							cState = State.WhiteRowNumber;
						else
							return OperandTypes.opErrorType;
						break;
					case State.WhiteRowNumber:
						if (!Char.IsDigit(item, i))
							return OperandTypes.opErrorType;
						break;
				}
			}
			// Any text that passed the character checks is reported as a reference.
			return OperandTypes.opRef;
		}

		/// <summary>
		/// Parse the string representation of array operand to internal binary stream
		/// </summary>
		/// <param name="internalBinaryArray">String representation of operand array</param>
		/// <returns>BIFF binary array</returns>
		private static Byte[] ParseArrayConstant(string internalBinaryArray)
		{
			//Header: column count - 1 (1 byte), row count - 1 (2 bytes)
			List<Byte> tempList = new List<Byte>();

			// The header is one byte of column count minus one and a UInt16 of row count minus
			// one. It is built after the values and placed at the front.
			UInt16 wpn = 0;
			Byte wpn_lo = 0;
			//Splitting rows by ":"
			string[] rows = internalBinaryArray.Split(new char[] { ':' });
			// Rows are split on ':' and columns on ';'. For "1;2:3;4" this gives two rows of two
			// values each.
			foreach (string row in rows)
			{
				string[] cols = row.Split(new char[] { ';' });
				// This value is overwritten on every row, so only the last row's column count
				// reaches the header.
				wpn_lo = (Byte)(cols.Length - 1);

				foreach (string col in cols)
				{
					// Each value is a type byte followed by its data. An empty value fails at
					// col[0].
					switch (col[0])
					{
						// Strings are type 2 followed by the encoded text. Their length varies,
						// unlike the other kinds, which take 9 bytes.
						case '"':
							if (col[col.Length - 1] == '"')
							{
								string value = col.Substring(1, col.Length - 2);

								tempList.Add((Byte)2);
								tempList.AddRange(ac.StringEncoder.EncodeUnicodeStringWithLength(value));
							}
							else throw new Bytescout.XLS.XLSFormulaException("Error parsing formula");
							break;
						case 'f':
						case 'F':
							if (col.ToUpper() == "FALSE")
							{
								tempList.Add((Byte)4);
								tempList.Add((Byte)(0));
								// new Byte['\x0007'] is a seven-byte zero array, padding the type
								// byte and bool byte to 9 bytes, the same size as a number entry.
								tempList.AddRange(new Byte['\x0007']);
							}
							else throw new Bytescout.XLS.XLSFormulaException("Error parsing formula");
							break;
						case 't':
						case 'T':
							if (col.ToUpper() == "TRUE")
							{
								tempList.Add((Byte)4);
								tempList.Add((Byte)(1));
								tempList.AddRange(new Byte['\x0007']);
							}
							else throw new Bytescout.XLS.XLSFormulaException("Error parsing formula");
							break;
						case '#':
							// Error text is turned into a byte code by ag.ErrorText.lh; unknown
							// text stops compilation.
							Byte byteError = ag.ErrorText.lh(col);
							//255 marks an unknown error text
							if (byteError != 255)
							{
								tempList.Add((Byte)16);
								tempList.Add(byteError);
								tempList.AddRange(new Byte['\x0007']);
							}
							else throw new Bytescout.XLS.XLSFormulaException("Error parsing formula");
							break;
						default:
							Double _num = FormulaCodec.ParseDouble(col);

							// Any other text must parse as a double and is stored as type 1 with
							// its 8 bytes.
							tempList.Add((Byte)1);
							tempList.AddRange(BitConverter.GetBytes(_num));
							break;
					}

				}
			}
			// For "1;2:3;4" the header is 01 01 00, followed by four 9-byte numbers, 39 bytes in
			// all.
			wpn = (UInt16)(rows.Length - 1);
			tempList.InsertRange(0, BitConverter.GetBytes(wpn));
			// The column byte is inserted last so that it lands ahead of the two row-count bytes.
			tempList.Insert(0, wpn_lo);
			return tempList.ToArray();
		}
		#region Formula
		public static Byte[] CompileFormula(string formula, Bytescout.XLS.Cell cell)
		{
			Stack<BaseFormulaToken> resultStack = new Stack<BaseFormulaToken>();	//Pending operators and functions
			List<Byte> items = new List<Byte>();							//Final tokens
			List<Byte> internalBinaryArrayOperand = new List<Byte>();		//Array of internal binaries to the absolute end
			Stack<Byte> internalBinaryCount = new Stack<Byte>();			//Argument counts of open function calls

			bool prevOperator = false;			//Determines change from operand to operator
			System.Text.StringBuilder sb = new StringBuilder();
			// Quotes, braces and '#' are consumed whole by the first switch. The character after
			// such a literal is then handled by the operator logic in the same iteration.
			for (int i = 0; i < formula.Length; i++)
			{
				switch (formula[i])
				{
					// A quote may not directly follow operand text. The string runs to the next
					// quote, and an unterminated string throws.
					case '"':
						if (sb.Length > 0 || i + 1 >= formula.Length)
							throw new Bytescout.XLS.XLSFormulaException("Error parsing formula");

						i++;
						while (formula[i] != '"')
						{
							sb.Append(formula[i]);
							i++;
							if (i >= formula.Length)
								throw new Bytescout.XLS.XLSFormulaException("Error parsing formula");
						}
						// After this step i points past the closing quote, and the StringConstant
						// is emitted at once because operands go straight to items.
						i++;
						items.AddRange(new StringConstant(sb.ToString()).ToByteList());
						sb.Remove(0, sb.Length);
						break;
					// Brace contents go to ParseArrayConstant. Their data waits in
					// internalBinaryArrayOperand until the end, while a placeholder ArrayConstant
					// token keeps its place in the token order.
					case '{':
						if (sb.Length > 0 || i + 1 >= formula.Length)
							throw new Bytescout.XLS.XLSFormulaException("Error parsing formula");

						i++;
						while (formula[i] != '}')
						{
							sb.Append(formula[i]);
							i++;
							if (i >= formula.Length)
								throw new Bytescout.XLS.XLSFormulaException("Error parsing formula");

						}
						i++;
						internalBinaryArrayOperand.AddRange(FormulaCodec.ParseArrayConstant(sb.ToString()));
						items.AddRange(new ArrayConstant().ToByteList());
						sb.Remove(0, sb.Length);
						break;
					// Each error text that ag.ErrorText.lh yields for indices below
					// ag.ErrorText.lf is compared at this position; the first match is emitted and
					// skipped.
					case '#':
						if (sb.Length > 0 || i + 1 >= formula.Length)
							throw new Bytescout.XLS.XLSFormulaException("Error parsing formula");

						Boolean _flag = false;
						for (Byte b = 0; b < ag.ErrorText.lf; b++)
						{
							string stringError = ag.ErrorText.lh(b);
							if (i + stringError.Length <= formula.Length)
							{
								string t = formula.Substring(i, stringError.Length);
								if (t == stringError)
								{
									items.AddRange(new ErrorConstant(ag.ErrorText.lh(stringError)).ToByteList());
									i += stringError.Length;
									_flag = true;
									break;
								}
							}
							// Reaching the last index without a match means the text after '#' is
							// no known error, so compilation stops.
							if (b == ag.ErrorText.lf - 1 & !_flag)
							{
								throw new Bytescout.XLS.XLSFormulaException("Error parsing formula");
							}
						}
						break;
				}

				// A literal that ends the formula leaves i at its end, so the loop stops before
				// formula[i] is read.
				if (i >= formula.Length)
					break;

				// Characters not in OperatorChars, including letters, digits, '$', ':', '!' and
				// '.', build the pending operand in sb.
				if (FormulaCodec.IsOperatorChar(formula[i]))
				{
					//Token determination temporary variables
					BaseFormulaToken optoken = null;
					char ch = formula[i];
					switch (ch)
					{
						// Plus and minus are binary when operand text is pending or the previous
						// character is ')', so "A1-B1" and "(A1)-1" subtract. "-A1" gets the unary
						// form.
						case '+':
							if (sb.Length > 0 || (i > 0 && formula[i - 1] == ')'))
								optoken = new AddToken();
							else
								optoken = new AddOperator();
							break;
						case '-':
							if (sb.Length > 0 || (i > 0 && formula[i - 1] == ')'))
								optoken = new SubtractToken();
							else
								optoken = new SubtractOperator();
							break;
						case '*':
							optoken = new MultiplyToken();
							break;
						case '/':
							optoken = new DivideToken();
							break;
						case '^':
							optoken = new PowerToken();
							break;
						case '&':
							optoken = new ConcatToken();
							break;
						case '=':
							optoken = new EqualToken();
							break;
						case '<':
							// The character after '<' or '>' is read to find "<=", "<>" and ">=",
							// and i skips it when it matched.
							switch (formula[i + 1])
							{
								case '=':
									optoken = new LessOrEqualToken();
									i++;
									break;
								case '>':
									optoken = new NotEqualToken();
									i++;
									break;
								default:
									optoken = new LessThanToken();
									break;
							}
							break;
						case '>':
							switch (formula[i + 1])
							{
								case '=':
									optoken = new GreaterOrEqualToken();
									i++;
									break;
								default:
									optoken = new GreaterThanToken();
									break;
							}
							break;
						case '%':
							optoken = new PercentOperator();
							break;
						// '(' and ')' get flag tokens whose BiffCode is tOpenParen or tCloseParen;
						// the checks below act on those codes.
						case '(':
							optoken = new ZeroFlagToken();
							break;
						case ')':
							optoken = new OneFlagToken();
							break;
						// A comma closes one argument. Stack.Peek on an empty stack throws
						// InvalidOperationException, so a comma with no '(' before it fails in the
						// loop below.
						case ',':
							//Emit the pending argument before the operators that belong to it
							if (sb.Length > 0)
							{
								FormulaToken argToken;
								if (!FormulaCodec.ParseOperand(sb.ToString(), cell, internalBinaryArrayOperand, out argToken))
									throw new Bytescout.XLS.XLSFormulaException("Error parsing operand");
								items.AddRange(argToken.ToByteList());
								sb.Remove(0, sb.Length);
							}
							//Parse remaining operators and everything up to "("
							while (resultStack.Peek().BiffCode != Bytescout.XLS.Formula.BIFFTOKENCODE.tOpenParen)
							{
								items.AddRange(resultStack.Pop().ToByteList());
							}
							//Count the next argument
							if (internalBinaryCount.Count > 0)
							{
								// The innermost open call's count grows by one. For "SUM(A1,B2)"
								// it goes from 1 to 2 here.
								Byte temp = internalBinaryCount.Pop();
								temp++;
								internalBinaryCount.Push(temp);
							}
							else
								throw new Bytescout.XLS.XLSFormulaException("Error parsing formula");
							break;
						default:
							break;
					}

					//Pending operand or function name
					if (sb.Length > 0)
					{
						// Text right before '(' is a function name. A name not in the table is
						// cleared without a token, and the '(' is then handled as a plain
						// parenthesis.
						if (optoken != null && optoken.BiffCode == Bytescout.XLS.Formula.BIFFTOKENCODE.tOpenParen)
						{
							//Function name before "("
							int tokenFunc = FormulaCodec.FindFunction(sb.ToString());
							if (tokenFunc > -1)
							{
								// Entries with both bounds 1 or both bounds 0 get a
								// FunctionIndexToken. Every other entry, such as IF with 2 to 3
								// arguments, gets a VarFunctionToken whose count is set at ')'.
								if ((FormulaCodec.XlsFunctions[tokenFunc].MaxPar == 1) & (FormulaCodec.XlsFunctions[tokenFunc].MinPar == 1))
								{
									resultStack.Push(new FunctionIndexToken((UInt16)tokenFunc));
								}
								else if ((FormulaCodec.XlsFunctions[tokenFunc].MaxPar == 0) & (FormulaCodec.XlsFunctions[tokenFunc].MinPar == 0))
								{
									resultStack.Push(new FunctionIndexToken((UInt16)tokenFunc));
								}
								else
								{
									resultStack.Push(new VarFunctionToken((UInt16)tokenFunc));

								}
								// The call starts with zero arguments. prevOperator makes the
								// first character of the next operand count the first argument, so
								// "NOW()" stays at 0 and "SIN(x)" reaches 1.
								internalBinaryCount.Push(0);
								prevOperator = true;
							}
						}
						else
						{
							FormulaToken token;
							if (!FormulaCodec.ParseOperand(sb.ToString(), cell, internalBinaryArrayOperand, out token))
							{
								throw new Bytescout.XLS.XLSFormulaException(
									"Error parsing operand");
							}
							else
								items.AddRange(token.ToByteList());

						}
						sb.Remove(0, sb.Length);
					}
					// '(' is always pushed. ')' drains the stack to its '('. Every other operator
					// first releases what the jr comparison allows.
					if (optoken != null)
					{
						if (optoken.BiffCode == Bytescout.XLS.Formula.BIFFTOKENCODE.tOpenParen)
						{
							resultStack.Push(optoken);
						}
						else if (optoken.BiffCode == Bytescout.XLS.Formula.BIFFTOKENCODE.tCloseParen)
						{
							//Parse remaining operators and everything up to "("
							while (resultStack.Peek().BiffCode != Bytescout.XLS.Formula.BIFFTOKENCODE.tOpenParen)
							{
								items.AddRange(resultStack.Pop().ToByteList());
							}
							//Delete "("
							resultStack.Pop();
							//NArguments = number of arguments in vararg operand
							if (resultStack.Count > 0 && resultStack.Peek() is FunctionBaseToken)
							{
								// A fixed token is emitted only when fewer than two arguments were
								// counted. The emit also drops the call's counter and resets
								// prevOperator.
								if (resultStack.Peek() is FunctionIndexToken)
								{
									// Two or more counted arguments for a one- or zero-argument
									// function throw XLSFormulaException.
									if (internalBinaryCount.Peek() < 2)
									{
										items.AddRange(resultStack.Pop().ToByteList());
										//delete internal binary counter
										internalBinaryCount.Pop();
										prevOperator = false;
									}
									else
									{
										throw
											new Bytescout.XLS.XLSFormulaException(
												"Formula parsing error (too muchr arguments for function)");
									}
								}
								else
								{
									// A variable-argument call takes its count from the stack. For
									// "SUM(A1,B2)" the tokens emitted are A1, B2, then SUM with
									// NArguments 2.
									VarFunctionToken tmpVarFuncToken =
										resultStack.Pop() as VarFunctionToken;
									//Set the number of arguments
									tmpVarFuncToken.NArguments = internalBinaryCount.Pop();
									items.AddRange(tmpVarFuncToken.ToByteList());
								}

							}
							else
								items.AddRange(new ParenToken().ToByteList());

						}
						else
						{
							//Emit pending operators with higher or equal priority
							while (resultStack.Count > 0 &&
									((((resultStack.Peek() is BinaryOperatorToken) && (optoken.jr <= resultStack.Peek().jr)) ||
									((resultStack.Peek() is OperatorToken) && (optoken.jr < resultStack.Peek().jr))) &&
									optoken.BiffCode != Bytescout.XLS.Formula.BIFFTOKENCODE.tOpenParen))
							{
								// The stack is popped while its top is a BinaryOperatorToken whose
								// jr is at least the new token's, or an OperatorToken whose jr is
								// strictly greater.
								items.AddRange(resultStack.Pop().ToByteList());
							}
							// The new operator waits on the stack until a later operator, a comma,
							// a ')' or the end of the text releases it.
							resultStack.Push(optoken);
						}
					}
				}
				else
				{
					// Operand characters simply accumulate; the text is parsed only when an
					// operator character or the end of the formula ends it.
					sb.Append(formula[i]);

					//Count the first argument of a function
					if (prevOperator && internalBinaryCount.Count > 0)
					{
						// This is the first-argument count that was set up at '('; later arguments
						// are counted at each comma.
						Byte temp = internalBinaryCount.Pop();
						temp++;
						internalBinaryCount.Push(temp);
						prevOperator = false;
					}

				}
			}
			// Operand text at the end of the formula is parsed and emitted before any remaining
			// operators.
			if (sb.Length > 0)
			{
				FormulaToken token;
				if (!FormulaCodec.ParseOperand(sb.ToString(), cell, internalBinaryArrayOperand, out token))
				{
					throw new Bytescout.XLS.XLSFormulaException("Error parsing operand");
				}
				else
					items.AddRange(token.ToByteList());
			}

			// Remaining operators are emitted in stack order, last pushed first.
			while (resultStack.Count > 0)
			{//print to items
				items.AddRange(resultStack.Pop().ToByteList());
			}
			//Prepend formula size

			Byte[] fmlaSize = new Byte[2];
			BitConverter.GetBytes((UInt16)items.Count).CopyTo(fmlaSize, 0);
			items.InsertRange(0, fmlaSize);
			items.AddRange(internalBinaryArrayOperand);
			return items.ToArray();
		}
		#endregion
		#endregion
		#region Shared Formula

		/// <summary>
		/// Works on a clone, so the caller's buffer keeps its bytes. Each relative reference token
		/// (tRefN or tAreaN) has its rows and columns moved by the offsets, and its opcode byte is
		/// changed to the plain reference or area opcode of the same class. All other tokens are
		/// stepped over unchanged.
		/// </summary>
		public static Byte[] ShiftFormulaRefs(byte[] fmlaBuffer, uint rowOffset, uint colOffset)
		{
			FormulaToken token;
			byte[] fmla = (byte[])(fmlaBuffer.Clone());
			// The length comes from the original buffer and is checked against it; tokens are then
			// decoded from the clone.
			UInt16 fmlaLength = (UInt16)(BitConverter.ToUInt16(fmlaBuffer, 0) + 2); //length + 2 bytes of length
			if (fmlaLength > fmlaBuffer.Length)
				throw new Bytescout.XLS.XLSFormulaException("Error parsing formula");
			UInt16 startIndex = 2;//index of first token - 2 bytes of length

			while (startIndex < fmlaLength)
			{
				// The token is decoded over fmla, the copy that is returned.
				token = FormulaToken.CreateToken(fmla, startIndex);

				switch (token.BiffCode)
				{
					// For a tRefN token, Row and Col are increased by the offsets through the
					// token's properties.
					case Bytescout.XLS.Formula.BIFFTOKENCODE.tRefNR:
					case Bytescout.XLS.Formula.BIFFTOKENCODE.tRefNV:
					case Bytescout.XLS.Formula.BIFFTOKENCODE.tRefNA:
						((ExternalCellRefToken)token).Row += rowOffset;
						((ExternalCellRefToken)token).Col += colOffset;
						switch (token.BiffCode)
						{
							// The opcode byte at the token's start is overwritten, so after the
							// shift the reference reads back as a plain tRef of the same class.
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tRefNR: fmla[startIndex] = 0x24; break;
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tRefNV: fmla[startIndex] = 0x44; break;
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tRefNA: fmla[startIndex] = 0x64; break;
						}
						break;
					case Bytescout.XLS.Formula.BIFFTOKENCODE.tAreaNR:
					case Bytescout.XLS.Formula.BIFFTOKENCODE.tAreaNV:
					case Bytescout.XLS.Formula.BIFFTOKENCODE.tAreaNA:
						// Both corners of the area move by the same offsets; rows are set through
						// the AreaToken view of the token.
						ExternalAreaToken area = (ExternalAreaToken)token;
						((AreaToken)area).FirstRow += rowOffset;
						area.FirstCol += colOffset;
						((AreaToken)area).LastRow += rowOffset;
						area.LastCol += colOffset;
						switch (token.BiffCode)
						{
							// As with single references, the area's opcode becomes the plain tArea
							// code of the same class.
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tAreaNR: fmla[startIndex] = 0x25; break;
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tAreaNV: fmla[startIndex] = 0x45; break;
							case Bytescout.XLS.Formula.BIFFTOKENCODE.tAreaNA: fmla[startIndex] = 0x65; break;
						}
						break;
				}
				// Each token's Size keeps the walk on token boundaries, whether or not the token
				// was changed.
				startIndex += token.Size;
			}
			return fmla;
		}

		#endregion
		#endregion
	}
}
