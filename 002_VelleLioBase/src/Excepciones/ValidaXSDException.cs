using System;

namespace VelleLio.Base.Excepciones
{
    /// <summary>
    /// A document that does not pass the validation against its XSD (the CFD web services of 027 throw it with the
    /// validation messages and report its Message to the caller).
    /// </summary>
    public class ValidaXSDException : Exception
    {
        public ValidaXSDException(string message) : base(message)
        {
        }
    }
}
