/*
 * Exception that carries, besides its message, a settable integer error number and an XML string,
 * which default to 0 and an empty string.
 */
using System;

namespace VelleLio.Base.Excepciones
{
    public class VelleLioException: Exception
    {
        private int _numeroError;

        public int NumeroError 
        { 
            get {return _numeroError; }
            set { _numeroError = value; }
        }

        public string XmlGenerado { get; set; }

        public VelleLioException(string message, int numeroError = 0, string xmlGenerado = "") : base(message)
        {
            _numeroError = numeroError;
            XmlGenerado = xmlGenerado;
        }
    }
}
