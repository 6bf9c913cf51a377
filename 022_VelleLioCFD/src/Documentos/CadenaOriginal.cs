/*
 * Produces pipe-delimited text for an IDatosDocumento passed in at construction.
 */
using System.Text;


namespace VelleLio.CFD.Documentos
{
    public sealed class CadenaOriginal
    {
        private readonly IDatosDocumento _oDatos;

        public CadenaOriginal(IDatosDocumento oDatos)
        {
            _oDatos = oDatos;
        }

        public string Texto
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                // With data present the result is three pipes; with null data it is the empty
                // string.
                if (_oDatos != null)
                {
                    sb.Append("||");
                    sb.Append("|");
                }

                return sb.ToString();
            }
        }

        private void EscribeNodo(StringBuilder strSb, string strValor)
        {
            // Appends a value followed by a pipe and skips values that are empty after trimming; a
            // null value throws because Trim is called first.
            if (!string.IsNullOrEmpty(strValor.Trim()))
            {
                strSb.Append(strValor);
                strSb.Append("|");
            }
        }
    }
}
