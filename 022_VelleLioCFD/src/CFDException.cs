using System;

namespace VelleLio.CFD
{
    /// <summary>
    /// Error al generar, sellar, timbrar o cancelar un comprobante: lleva el número de error y el XML generado.
    /// </summary>
    public class CFDException : Exception
    {
        public int NumeroError { get; set; }

        public string XmlGenerado { get; set; }

        public CFDException(string strMessage, int numeroError = 0, string xmlGenerado = "") : base(strMessage)
        {
            NumeroError = numeroError;
            XmlGenerado = xmlGenerado;
        }
    }
}
