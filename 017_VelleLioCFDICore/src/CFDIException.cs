/*
 * Exception for CFDI failures that adds an error number and a generated XML string to the message.
 */
using System;

namespace VelleLio.CFDI.Core
{
	public class CFDIException: Exception
	{
        private int _numeroError;
        private string _xmlGenerado;
        public int NumeroError
        {
            set { _numeroError = value; }
            get { return _numeroError; }
        }
        public string XmlGenerado
        {
            get { return _xmlGenerado; }
            set { _xmlGenerado = value; }
        }

		/// <summary>
		/// Omitted arguments leave NumeroError at 0 and XmlGenerado as an empty string, not null.
		/// </summary>
		public CFDIException(string strMessage, int numeroError = 0, string xmlGenerado = "")
			: base(strMessage)
		{
            _numeroError = numeroError;
            _xmlGenerado = xmlGenerado;
		}
	}
}
