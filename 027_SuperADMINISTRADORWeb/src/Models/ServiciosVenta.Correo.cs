using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;
using VelleLio.Base.Utils;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta
    {
        /// <summary>
        /// Sends a sales document by mail (VentasController.EnviarComprobanteCBB, 015 PopupComprobanteEnvioCorreo): to the
        /// addresses of <paramref name="para"/> (separated by commas or semicolons), with the document's PDF attached when
        /// <paramref name="rutaArchivo"/> + ".pdf" is a file (else that address goes in the body), from the account given. The body is
        /// the series' mail text when there is one, else a note of the document, its series-folio and date.
        /// </summary>
        public void EnviarCorreoComprobanteCBB(string correoelectronico, string servidorSMTP, int puertoSMTP, bool SSL, string usuarioSMTP, string passwordSMTP, string para, string rutaArchivo, string nombreEmpresa, string paginaDistribuidor = "http://www.distribuidor.example", string cuerpoCorreo = "", string asunto = "", string tipoComprobante = "", string serieFolio = "", string fechaEmision = "")
        {
            // The caller gives the PDF's path or address without its extension, as ImprimirDocumentoVenta answers it.
            string pdf = string.IsNullOrEmpty(rutaArchivo) ? "" : rutaArchivo + ".pdf";
            var adjuntos = new List<Attachment>();
            bool existe = pdf != "" && File.Exists(pdf);
            if (existe)
                adjuntos.Add(new Attachment(pdf, "application/pdf"));
            string mensaje = !string.IsNullOrEmpty(cuerpoCorreo) ? cuerpoCorreo
                : string.Format("<html><body><p>{0} le envía su {1} {2} del {3}.</p>{4}<p>No responder este e-mail.</p></body></html>",
                    nombreEmpresa, tipoComprobante, serieFolio, fechaEmision,
                    existe || pdf == "" ? "" : "<p><a href=\"" + pdf + "\">" + pdf + "</a></p>");
            try
            {
                CorreoElectronico.Enviar(correoelectronico, servidorSMTP, puertoSMTP, SSL, usuarioSMTP, passwordSMTP,
                    (para ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries), asunto, mensaje, adjuntos, nombreEmpresa);
            }
            finally
            {
                adjuntos.ForEach(a => a.Dispose());
            }
        }

        /// <summary>
        /// The stamped CFDI of a sale to send or download (VentasController.GuardarParametrosCFDSL, Comprobante.svc): the id of
        /// its latest tblCFD row, issued ("Emitido") or received by the kind asked, which the client hands to
        /// Fiscal/EnviarComprobantes as its ids; 0 when the sale has none.
        /// </summary>
        public long GuardarParametrosCFDSL(long id, string tipoBusqueda)
        {
            bool emitido = !(tipoBusqueda ?? "").StartsWith("Recibido", StringComparison.OrdinalIgnoreCase);
            return Convert.ToInt64(Consultar("select isnull((select top 1 id from tblCFD where idDocumento = @p0 and cfdEnviado = @p1 order by id desc), 0)", id, emitido).Rows[0][0]);
        }
    }
}
