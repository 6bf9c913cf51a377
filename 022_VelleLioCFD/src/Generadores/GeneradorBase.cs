using System.IO;
using System.Text;
using VelleLio.CFD.Core;
using VelleLio.CFD.Documentos;

namespace VelleLio.CFD.Generadores
{
    /// <summary>
    /// Base de los generadores de documentos (XML, PDF): los datos del documento que escriben y la salida.
    /// </summary>
    public abstract class GeneradorBase
    {
        /// <summary>
        /// Datos del documento que el generador escribe.
        /// </summary>
        protected IDatosDocumento _datos;

        public abstract void Generar(out object oDocumentoSalida, Comprobante oComprobante, Stream oSalida, DatosExternos oDe, string strXmlTimbrado = "", bool escribirDatosAddenda = true);

        public abstract void Generar(out object oDocumentoSalida, Comprobante oComprobante, Stream oSalida, DatosExternos oDe, bool bEscribirInicioDocumento = true, IDatosDocumento oDocData = null, string strXmlTimbrado = "", bool escribirDatosAddenda = true);

        public virtual void Validar(string strDoc, Stream oSalida)
        {
            Validar(strDoc, oSalida, false);
        }

        /// <summary>
        /// Escribe el documento en la salida.
        /// </summary>
        public virtual void Validar(string strDoc, Stream oSalida, bool bValidar)
        {
            byte[] a = Encoding.UTF8.GetBytes(strDoc);
            oSalida.Write(a, 0, a.Length);
        }
    }
}
