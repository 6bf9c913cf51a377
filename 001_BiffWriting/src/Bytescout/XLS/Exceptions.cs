using System;

namespace Bytescout.XLS
{
    /// <summary>Error raised by the workbook reader and writer.</summary>
    public class XLSException : Exception
    {
        public XLSException(string message) : base(message)
        {
        }
    }

    /// <summary>A formula text that cannot be compiled.</summary>
    public class XLSFormulaException : XLSException
    {
        public XLSFormulaException(string message) : base(message)
        {
        }
    }

    /// <summary>A formula reference that points outside the sheet or to an unknown sheet.</summary>
    public class FormulaReferenceException : XLSFormulaException
    {
        public FormulaReferenceException() : base("Invalid reference in formula")
        {
        }
    }
}

namespace Bytescout.XLS
{
    /// <summary>A reference form the formula compiler does not support (e.g. to another book).</summary>
    public class XLSReferenceException : XLSFormulaException
    {
        public XLSReferenceException(string message) : base(message)
        {
        }
    }
}
