/*
 * Creates sales documents from existing ones and sends them out: one path issues an automatic
 * prompt-payment credit note and emails its PDF and XML to the client's contacts, and another
 * splits one issued sales document into several new ones whose totals each stay within a given
 * amount. The split clones the original's lines, fills one group of lines per new document (whole
 * lines first, fractional quantities only when no whole line fits), saves that document with a new
 * folio, then clears the group and repeats until no quantity is pending. Services are resolved by
 * name from the Spring context, and database work goes through the current NHibernate transaction
 * of the session's database.
 */
using System;
using System.Net.Mail;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Criterion;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using VelleLio.Base.Handlers;
using VelleLio.Infraestructure.Core;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Web.Controllers;
using System.ServiceModel;
using System.Text;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta : ServiciosBarraBotones<Venta, long>, IServiciosVenta
    {
        /// <summary>
        /// Returns an empty string when no folios are given; otherwise returns the new document's
        /// id and its series plus folio joined by a pipe, for example "1520|NC345".
        /// </summary>
        public string ProcesoGenerarNotasCreditoProntoPago(int idEmpresa, int idSucursal, string series, string folios, string importes, string strFechaEmision,
                                                               string strHoraEmision, int iIdUsoCfdi, int iIdTipoRelacionSat, string uuidsRelacionados)
        {
            if (!string.IsNullOrEmpty(folios))
            {
                // The credit note is built and saved before any email work, so its id and folio
                // are returned even when sending fails afterwards.
                Venta ventaTraspaso = GenerarNotaCreditoAutomaticaProntoPago(idEmpresa, idSucursal, series, folios, importes, strFechaEmision,
                                                               strHoraEmision, iIdUsoCfdi, iIdTipoRelacionSat, uuidsRelacionados);

                #region "Enviar la Nota de Credito Automatica por correo"
                // Relative path of the stored PDF: database, company and branch folders, then
                // four-digit year, two-digit month and two-digit day of the issue date, and a file
                // name of issuer RFC, series plus folio, and client RFC.
                string path = string.Format("Archivos\\{0}\\{1}\\{2}\\CFD\\Almacen\\Emitidos" +
                    "\\{3}\\{4}\\{5}\\{6}_{7}_{8}.PDF", 
                    sm.idBaseDatos, 
                    idEmpresa,
                    idSucursal,
                    ventaTraspaso.FechaEmision.Value.Year.ToString("0000"), 
                    ventaTraspaso.FechaEmision.Value.Month.ToString("00"),
                    ventaTraspaso.FechaEmision.Value.Day.ToString("00"), 
                    ventaTraspaso.Empresa.Rfc,
                    ventaTraspaso.Serie + ventaTraspaso.Folio, 
                    ventaTraspaso.Cliente.Rfc);
                // Any exception thrown while resolving services, finding files or sending the mail
                // is caught and ignored, so the caller still gets the id and folio.
                try
                {
                    #region "Spring Context"
                    IApplicationContext ctx = ContextRegistry.GetContext();
                    IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
                    IServiciosCliente serviciosCliente = (IServiciosCliente)ctx.GetObject("ServiciosCliente");
                    IServiciosConfiguracionGlobal serviciosConfiguracionGlobal = (IServiciosConfiguracionGlobal)ctx.GetObject("ServiciosConfiguracionGlobal");

                    // SMTP account settings for the company and branch supply the sender, port,
                    // SSL flag and credentials used by the send call below.
                    ConfiguracionSMTP smtp = serviciosConfiguracionGlobal.ObtenerSMTPSettings(idEmpresa, idSucursal, false);
                    // fileNamePDF starts as a folder path and is replaced only if the scan below
                    // finds a matching PDF; if none matches, the folder path itself is what gets
                    // attached.
                    string fileNamePDF = AppDomain.CurrentDomain.BaseDirectory + "\\Reports\\DocumentosEmitidos\\2018\\09\\18\\", fileNameXML;

                    foreach (string enumPDF in System.IO.Directory.GetFiles(fileNamePDF))
                    {
                        // A file matches when its lowercased name ends in .pdf and contains the
                        // series and folio; the first match wins.
                        if (enumPDF.ToLower().EndsWith(".pdf") && enumPDF.ToLower().IndexOf(ventaTraspaso.Serie + ventaTraspaso.Folio) != -1)
                        {
                            fileNamePDF = enumPDF;
                            break;
                        }
                    }

                    // The XML sits beside the stored PDF with the same name, so both upper- and
                    // lower-case PDF extensions are swapped for .xml and the result is rooted at
                    // the application base directory.
                    fileNameXML = AppDomain.CurrentDomain.BaseDirectory + path.Replace(".pdf", ".xml").Replace(".PDF", ".xml");

                    // Contacts come back as one comma-separated string; an empty result leaves
                    // destinatarios null and no mail is sent.
                    string strContactos = serviciosCliente.ObtenerCuentasCorreoContactosCliente(ventaTraspaso.Cliente.Id, false, false);
                    string nombreEmpresa = serviciosEmpresa.ObtenerNombreEmpresa(idEmpresa);
                    string[] destinatarios = !string.IsNullOrEmpty(strContactos) ? strContactos.Split(',') : null;
                    if (destinatarios != null)
                    {
                        IList<Attachment> attachments = new List<Attachment>();
                        string asunto = string.Concat("NOTA DE CRÉDITO ", ventaTraspaso.Serie, ventaTraspaso.Folio);

                        var pathSettings = (PathSettings)System.Configuration.ConfigurationManager.GetSection("pathSettings");
                        string systemUrl = pathSettings.SystemUrl + "Reports\\Correo";
                        var sb = new StringBuilder("");
                        // The HTML body has two paragraphs: the series and folio of the note, and
                        // a hint on where to get a PDF reader.
                        sb.AppendFormat("<html><head><title></title></head><body>{0}{1}</body></html>", 
                            "<p><span>Anexamos la Nota de Crédito con Serie y Folio: " + ventaTraspaso.Serie + ventaTraspaso.Folio + ".</span></p>",
                            "<p><span>En caso de no poder visualizar PDF descargue (downloads) Adobe Reader de <a href=\"http://www.adobe.com/\" target=\"_blank\">www.adobe.com</a> (gratuito).</span></p>");

                        attachments.Add(new Attachment(fileNamePDF));
                        attachments.Add(new Attachment(fileNameXML));

                        // Sends to every contact at once with the PDF and XML attached and the
                        // company name passed along with the mail.
                        CorreoElectronico.Enviar(smtp.Correo, smtp.Nombre, smtp.Puerto, smtp.SSL,
                                    smtp.Usuario, smtp.Contrasena, destinatarios, asunto,
                                    sb.ToString(), attachments, nombreEmpresa);
                    }

                    #endregion
                }
                catch
                { }
                #endregion

                return string.Format("{0}|{1}", ventaTraspaso.Id, string.Concat(ventaTraspaso.Serie, ventaTraspaso.Folio));
            }
            else
                return "";
        }

        /// <summary>
        /// Splits the origin document into new documents of the destination company, branch, type
        /// and series, each with a detail total no greater than importe, and returns one entry per
        /// new document with its id, series and folio, total and JSON. Validation failures are
        /// thrown as exceptions with a message for the user.
        /// </summary>
        public IList<DivisionComprobante> DividirComprobante(int idEmpOrigen, int idSucOrigen, int idCompOrigen, string serieOrigen, long folioOrigen,
                                                                int idEmpDestino, int idSucDestino, int idCompDestino, string serieDestino, decimal importe)
        {
            
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSerieFolioDocumento serviciosSerieFolioDocumento = (IServiciosSerieFolioDocumento)ctx.GetObject("ServiciosSerieFolioDocumento");
            IServiciosTipoComprobanteVenta serviciosTipoComprobanteVenta = (IServiciosTipoComprobanteVenta)ctx.GetObject("ServiciosTipoComprobanteVenta");
            IServiciosCliente serviciosCliente = (IServiciosCliente)ctx.GetObject("ServiciosCliente");
            IServiciosc_UsoCFDI serviciosc_UsoCFDI = (IServiciosc_UsoCFDI)ctx.GetObject("Serviciosc_UsoCFDI");
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosSucursal serviciosSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");

            // The origin is found by company, branch, type, series and folio, then loaded in full
            // with its details, taxes and related collections.
            var idVenta = BuscarIdVentaPorEmpresaSucursal(idEmpOrigen, idSucOrigen, idCompOrigen, serieOrigen, folioOrigen, false);
            var v = ObtenerVentaPorIdPantalla(idVenta, sm.cadenaConexion, false);

            string idsProcesados = "", foliosProcesados = "";
            if (v == null) throw new Exception("El Comprobante indicado " + serieOrigen + folioOrigen + " no existe, verifique.");

            if (v.FechaCancelacion != null) throw new Exception("El comprobante indicado se encuentra cancelado.");

            // A split needs at least two parts, so an importe equal to or above the total is
            // rejected; with a total of 500 and importe 500 the call throws.
            if (v.TotalComprobante <= importe) throw new Exception("El Total del Comprobante a dividir es menor o igual al importe indicado: " + importe.ToString("#,##0.00"));

            // Lines whose SAT unit key is "H87" and whose unit base price already exceeds importe
            // cannot fit in any part, even cut to their smallest quantity, so the split is refused
            // up front.
            int detallesPrecioBase = v.Detalle.Where(P => (P.PrecioBase > importe && P.UnidadMedida1.UnidadMedidaSAT.Clave == "H87")).Count();
            if (detallesPrecioBase > 0)
                throw new Exception("Existen detalles con el Precio Base mayor al importe deseado y los cuales no se puede fragmentar su unidad.");

            IList<DivisionComprobante> lstComprobantesGenerados = new List<DivisionComprobante>();
            IList<VentaDetalle> lstDetallesProcesados = new List<VentaDetalle>(), lstDetallesPorProcesar;

            // Working copies of the lines come from a JSON round trip, so the TotalDividido and
            // TotalImporteDividido counters updated below live on these copies and not on the
            // loaded document.
            lstDetallesPorProcesar = Tools.ClonarJson<List<VentaDetalle>>(v.Detalle.ToList());
            ProtegerTabla();

            // Each pass builds one group of lines in lstDetallesProcesados, saves it as a new
            // document, then either clears the group for the next pass or stops when no quantity
            // is left.
            while (true)
            {
                foreach (VentaDetalle ventaDetalle in lstDetallesPorProcesar)
                {
                    var d = ventaDetalle;
                    // The running group total is summed again for every line, because lines added
                    // earlier in the same pass raise it.
                    var totalAcumulado = lstDetallesProcesados.Sum(P => P.Total);
                    //si el total del detalle en turno sumado al total acumulado del grupo
                    //no excede el importe deseado y aún no se ha dividido, entonces procesar el detalle en turno
                    
                    if (d.Total + totalAcumulado <= importe && d.TotalDividido == 0)
                    {
                        //Procesar detalle(artículo) completo
                        var clon = Tools.ClonarJson<VentaDetalle>(d);
                        // Marking the full quantity as divided keeps the line out of later passes
                        // and drops it from the pending quantity.
                        d.TotalDividido = d.Cantidad1;
                        d.TotalImporteDividido += clon.Total;
                        lstDetallesProcesados.Add(clon);
                    }
                }

                //los artículos que aun no se hayan procesados, fragmentar su cantidad siempre y cuando no se exceda del importe deseado
                if(lstDetallesProcesados.Count == 0)
                    foreach (VentaDetalle ventaDetalle in lstDetallesPorProcesar)
                    {
                        var d = ventaDetalle;
                        var totalAcumulado = lstDetallesProcesados.Sum(P => P.Total);
                        if (totalAcumulado < importe)
                        {
                            if (d.Total + totalAcumulado <= importe && d.TotalDividido == 0)
                            {
                                //Procesar detalle(artículo) completo
                                var clon = Tools.ClonarJson<VentaDetalle>(d);
                                d.TotalDividido = d.Cantidad1;
                                d.TotalImporteDividido += clon.Total;
                                lstDetallesProcesados.Add(clon);
                            }
                            else
                            {
                                // Lines whose full quantity is already assigned have nothing left
                                // to cut.
                                if((d.Cantidad1 - d.TotalDividido) == 0)
                                    continue;

                                //fragmentar su cantidad
                                var cantSegmento = importe;
                                cantSegmento -= totalAcumulado;

                                // Room of 0.1 or less is not worth a piece and the line waits for
                                // a later pass.
                                if (cantSegmento <= decimal.Parse("0.1"))
                                    continue;

                                if (cantSegmento > (d.Total - d.TotalImporteDividido))
                                    cantSegmento = (d.Total - d.TotalImporteDividido);

                                decimal cantParcial = 0;
                                // Partial quantity is the room divided by the unit value of what
                                // remains. Example: 10 left worth 232 gives 23.2 per unit; room
                                // 100 gives 100 / 23.2 = 4.31034 when decimals are allowed.
                                if (!d.Articulo.NoManejaDecimales)
                                {
                                    cantParcial = decimal.Parse((cantSegmento / ((d.Total - d.TotalImporteDividido) / (d.Cantidad1 - d.TotalDividido))).ToString("0.00###"));
                                }
                                else
                                {
                                    // For articles without decimals the same ratio is floored to a
                                    // whole unit; 4.31034 becomes 4.
                                    cantParcial = decimal.Parse(
                                        Convert.ToInt32(Math.Floor(cantSegmento / ((d.Total - d.TotalImporteDividido) / (d.Cantidad1 - d.TotalDividido))))
                                        .ToString());
                                }

                                // When not even one unit fits, the line is marked fully divided so
                                // it no longer counts as pending and is skipped from then on.
                                if (cantParcial == 0)
                                {
                                    d.TotalDividido = d.Cantidad1;
                                    continue;
                                }

                                decimal total = 0;
                                // Recomputes the piece's subtotal and tax at the line's base price
                                // and lowers the quantity by one step in its last decimal place
                                // until the taxed total fits importe. Example: 4.31034 at 20 gives
                                // 86.2068, with a 16% tax 13.7931, total 99.9999, which fits at
                                // once.
                                while (true)
                                { 
                                    var subtotal = decimal.Parse((cantParcial * d.PrecioBase).ToString("0.00##"));
                                    decimal iva = 0;
                                    total = 0;

                                    // Only taxes of type "G" feed the total; with none of that
                                    // type total stays 0 and the loop exits on the first check.
                                    foreach (var impuesto in d.Impuestos)
                                    {
                                        if (impuesto.Tipo == "G")
                                        {
                                            iva = decimal.Parse((subtotal * (impuesto.Tasa / 100)).ToString("0.00##"));
                                            total = decimal.Parse((subtotal + iva).ToString("0.00##"));
                                        }
                                    }

                                    if (total <= importe)
                                        break;

                                    var diferencia = total - importe;
                                    if (diferencia <= 0)
                                        break;

                                    // The step size follows the decimals shown by the quantity:
                                    // 4.31034 has five, so the step is 0.00001 and the next try is
                                    // 4.31033.
                                    var nd = cantParcial.ToString().Split('.')[1].Length;
                                    var dec = decimal.Parse("." + "".PadLeft(nd - 1, '0') + "1");
                                    cantParcial -= dec;
                                }

                                // A piece that would push the group above importe is dropped and
                                // the line waits for another pass.
                                if (totalAcumulado + total > importe)
                                    continue;

                                // The piece is a clone of the line with the reduced quantity,
                                // while the source line records how much quantity has been handed
                                // out.
                                var clon = Tools.ClonarJson<VentaDetalle>(d);
                                d.TotalDividido += cantParcial;

                                clon.Cantidad1 = cantParcial;
                                clon.Subtotal = clon.Cantidad1 * d.PrecioBase;

                                foreach (var impuesto in clon.Impuestos)
                                {
                                    if (impuesto.Tipo == "G")
                                    {
                                        impuesto.Base = clon.Subtotal;
                                        // Tax on the piece is rebuilt from its own subtotal
                                        // rounded to cents and then passed through
                                        // VerificarLimites, and the piece total is subtotal plus
                                        // that tax at two decimals.
                                        impuesto.Importe = VerificarLimites(clon.Subtotal, decimal.Parse((clon.Subtotal * (impuesto.Tasa / 100)).ToString("0.00")), 2, impuesto.Tasa);
                                        impuesto.Detalle = clon;

                                        clon.Total = decimal.Parse((clon.Subtotal + impuesto.Importe).ToString("0.00"));

                                        //ajuste por si el total supera al importe
                                        if (clon.Total > importe)
                                        {
                                            var dif = clon.Total - importe;
                                            if (dif <= decimal.Parse(".01"))
                                            {
                                                impuesto.Importe = impuesto.Importe - dif;
                                                clon.Total = clon.Total - dif;
                                            }
                                        }
                                    }
                                }

                                // The amount assigned from the line grows by the piece total,
                                // which shrinks the remaining value used in the next ratio for
                                // this line.
                                d.TotalImporteDividido += clon.Total;
                                clon.OtrasConversiones = "";

                                // Each unit conversion configured for the article and used on the
                                // line rewrites the piece's conversion text; every call overwrites
                                // OtrasConversiones, so the text kept is from the last conversion
                                // that applies.
                                if (d.Articulo.Conversion1 != null)
                                {
                                    if (d.TotalConversion1 > 0)
                                        clon = ObtenerCantidadConversion(clon, 1);
                                }
                                if (d.Articulo.Conversion2 != null)
                                {
                                    if (d.TotalConversion2 > 0)
                                        clon = ObtenerCantidadConversion(clon, 2);
                                }
                                if (d.Articulo.Conversion3 != null)
                                {
                                    if (d.TotalConversion3 > 0)
                                        clon = ObtenerCantidadConversion(clon, 3);
                                }
                                if (d.Articulo.Conversion4 != null)
                                {
                                    if (d.TotalConversion4 > 0)
                                        clon = ObtenerCantidadConversion(clon, 4);
                                }

                                lstDetallesProcesados.Add(clon);
                            }
                        }
                    }
                
                // The new document starts as a JSON copy of the original, so customer, payment and
                // other header data carry over before the destination fields are set.
                Venta ventaNueva = Tools.ClonarJson<Venta>(v);
                ventaNueva.Empresa = new EmpresaDTO { Id = idEmpDestino };
                ventaNueva.Sucursal = new SucursalDTO { Id = idSucDestino };
                ventaNueva.TipoComprobanteVenta = new TipoComprobanteVenta { Id = idCompDestino };
                ventaNueva.Estado = true;
                ventaNueva.Serie = serieDestino;
                ventaNueva.FechaEmision = ventaNueva.HoraEmision = DateTime.Now;
                ventaNueva.Impreso = false;
                ventaNueva.UsuarioElabora = new UsuarioDTO { Id = int.Parse(sm.idUsuario) };
                // The integer issue date is the yyyyMMdd form of the issue date, for example
                // 20240305.
                ventaNueva.FechaEmisionEntero = int.Parse(ventaNueva.FechaEmision.Value.ToString("yyyyMMdd"));
                ventaNueva.UsuarioElaboraFecha = ventaNueva.UsuarioElaboraHora = DateTime.Now;
                ventaNueva.Detalle = lstDetallesProcesados;

                // The folio is requested for the destination company, branch, type and series.
                ventaNueva.Folio = ObtenerFolioFacturaGeneral(ventaNueva.Empresa.Id, ventaNueva.Sucursal.Id, ventaNueva.TipoComprobanteVenta.Id, ventaNueva.Serie, false);

                ventaNueva.Id = 0;
                // Header tax is the sum of the type "G" tax amounts of the group's lines.
                ventaNueva.TotalIvaTrasladadoSinFormula = ventaNueva.Detalle.Sum(P => P.Impuestos.Where(X => X.Tipo == "G").Sum(I => I.Importe));
                // The Copia fields and the divided flag record which document this one came from.
                ventaNueva.SucursalCopia = new SucursalDTO { Id = v.Sucursal.Id };
                ventaNueva.TipoComprobanteVentaCopia = new TipoComprobanteVenta { Id = v.TipoComprobanteVenta.Id };
                ventaNueva.SerieDocumentoCopia = v.Serie;
                ventaNueva.FolioDocumentoCopia = v.Folio;
                ventaNueva.EsComprobanteGeneradoDividido = true;

                ventaNueva.TextoComentario += "\n Copiado desde: " + v.Serie + v.Folio;

                // Ids are reset to 0 and the back-references repointed to the new document so the
                // detail and tax rows belong to it and not to the original.
                foreach (var det in ventaNueva.Detalle)
                {
                    det.Id = 0;
                    det.Venta = ventaNueva;
                    if (det.Impuestos != null)
                    {
                        foreach (VentaImpuesto impu in det.Impuestos)
                        {
                            impu.Id = 0;
                            impu.Detalle = det;
                        }
                    }
                }

                //Pagos de CXC
                if (ventaNueva.Pagos != null)
                {
                    foreach (VentaPago pagofd in ventaNueva.Pagos)
                    {
                        pagofd.Id = 0;
                        pagofd.Venta = ventaNueva;
                        // Every copied payment gets the full detail total of the new document as
                        // its amount.
                        pagofd.Importe = ventaNueva.Detalle.Sum(P => P.Total);
                    }
                }

                //Otros
                if (ventaNueva.Otros != null)
                {
                    foreach (VentaOtro otro in ventaNueva.Otros)
                    {
                        otro.Id = 0;
                        otro.Venta = ventaNueva;
                    }
                }

                var tc = serviciosTipoComprobanteVenta.ObtenerTipoComprobanteTraspaso(ventaNueva.TipoComprobanteVenta.Id);
                ventaNueva.TotalComprobante = ventaNueva.Total;

                // For documents whose type key is 30, the client's default CFDI use is read from
                // the clients table; a missing one (0 or less) stops the split with an exception.
                if (tc.Tipo.Clave == 30)
                {
                    var idUsoCfdi = (int)serviciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase),
                                                "select idUsoCFDI from tblClientes with(nolock) where id = " + ventaNueva.Cliente.Id);

                    if (idUsoCfdi > 0) ventaNueva.UsoCfdi = serviciosc_UsoCFDI.FindById(idUsoCfdi);
                    else
                        throw new Exception("El Ccliente: " + ventaNueva.Cliente.Nombre + " no tiene un Uso de CFDI predefinido.");
                }

                bool pdfPagos = false;
                bool cfdiEmision = true;
                bool manejaAduana = true;

                // Saved with CFDI issuing and customs handling on and payment PDF off.
                ventaNueva = Save(ventaNueva, false, null, pdfPagos, cfdiEmision, manejaAduana);

                // After saving, the series and folio record of the destination is updated with the
                // new document.
                var serieFolioDocumento = serviciosSerieFolioDocumento.ObtenerSerieFolioDocumentoConsulta(ventaNueva.Empresa.Id, ventaNueva.Sucursal.Id, ventaNueva.TipoComprobanteVenta.Id, ventaNueva.Serie);
                ActualizarSerieFolioDocumento(ventaNueva, serieFolioDocumento);

                lstComprobantesGenerados.Add(new DivisionComprobante
                {
                    Id = ventaNueva.Id,
                    SerieFolio = ventaNueva.Serie + ventaNueva.Folio,
                    Total = ventaNueva.Detalle.Sum(P => P.Total),
                    Json = JsonManager.ConvertObjectToJSON(ventaNueva)
                });

                idsProcesados += ventaNueva.Id + ",";
                foliosProcesados += ventaNueva.Folio + ",";

                // Evicting the saved document detaches it from the NHibernate session, so the
                // session stops tracking it while the next pass builds another clone.
                NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase).Evict(ventaNueva);

                // Pending quantity is what all working lines still have unassigned; any left
                // starts another pass with an empty group.
                var cantPendiente = lstDetallesPorProcesar.Sum(P => P.Cantidad1 - P.TotalDividido);
                if (cantPendiente > 0)
                    lstDetallesProcesados.Clear();
                else break;
            }

            if (!string.IsNullOrEmpty(idsProcesados))
                idsProcesados = idsProcesados.Substring(0, idsProcesados.Length - 1);

            //cuidado, comprobante original que se partió se debe de inactivar de inmediato bajo un nuevo estatus
            serviciosBaseDatos.ExecuteNonQuery("update tbldocumentosventasemitidos set dividido = 1 where id = " +  v.Id, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            //aplicar un grabar Bitácora
            IServiciosBitacora serviciosBitacora = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");
            // The log entry lists the folios produced, separated by commas, under the operation
            // name DividirComprobante.
            Bitacora bitacora = new Bitacora(v.Empresa.Id, sm.nombreEmpresa.ToString(), v.Sucursal.Id, sm.nombreSucursal.ToString(),
                                            int.Parse(sm.idUsuario.ToString()), sm.nombreUsuario.ToString(), "DividirComprobante",
                                            EnumTipoMovimiento.Alta, "Se dividió el comprobante " + v.Serie + v.Folio + " en los siguientes " + foliosProcesados.Replace("\r\n", ", "));
            serviciosBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString());

            return lstComprobantesGenerados;
        }


        /// <summary>
        /// Fills the line's conversion text with its quantity expressed in one of the article's
        /// alternate units, chosen by numConversion from 1 to 4, and returns the same line object.
        /// </summary>
        private VentaDetalle ObtenerCantidadConversion(VentaDetalle vd, int numConversion)
        {
            decimal totalConvertido = 0;
            string otrasconversiones = "";
            // Without an article the text stays empty and the line's conversion text is cleared.
            if (vd.Articulo != null)
            {
                switch (numConversion)
                {
                    case 1:
                        // The flag OpcionConversion1 picks multiplication or division by the
                        // conversion value, and the result is rounded to two decimals; 4.31034
                        // times 12 gives 51.72, and 4.31034 divided by 2 gives 2.16.
                        if (vd.Articulo.OpcionConversion1)
                            totalConvertido += Math.Round(vd.Cantidad1 * vd.Articulo.ValorConversion1, 2);
                        else
                            totalConvertido += Math.Round(vd.Cantidad1 / vd.Articulo.ValorConversion1, 2);
                        break;
                    case 2:
                        if (vd.Articulo.OpcionConversion1)
                            totalConvertido += Math.Round(vd.Cantidad1 * vd.Articulo.ValorConversion2, 2);
                        else
                            totalConvertido += Math.Round(vd.Cantidad1 / vd.Articulo.ValorConversion2, 2);
                        break;
                    case 3:
                        if (vd.Articulo.OpcionConversion1)
                            totalConvertido += Math.Round(vd.Cantidad1 * vd.Articulo.ValorConversion3, 2);
                        else
                            totalConvertido += Math.Round(vd.Cantidad1 / vd.Articulo.ValorConversion3, 2);
                        break;
                    case 4:
                        if (vd.Articulo.OpcionConversion1)
                            totalConvertido += Math.Round(vd.Cantidad1 * vd.Articulo.ValorConversion4, 2);
                        else
                            totalConvertido += Math.Round(vd.Cantidad1 / vd.Articulo.ValorConversion4, 2);
                        break;
                }
                // The text is the amount followed by the abbreviation of Conversion1, with a
                // trailing comma and space that the next step removes.
                otrasconversiones += string.Format("{0} {1}, ", totalConvertido, vd.Articulo.Conversion1.Abreviacion);

                // The string is never empty at this point, so the last two characters, the comma
                // and space, are always cut.
                if (!string.IsNullOrEmpty(otrasconversiones))
                    otrasconversiones = otrasconversiones.Substring(0, otrasconversiones.Length - 2);

            }
            vd.OtrasConversiones = otrasconversiones;

            return vd;
        }
    }
}
