/*
 * Adds two credit-note operations to the partial ServiciosVenta service.
 * ProcesoGenerarNotasCredito takes a comma-separated list of sale ids, creates an automatic credit
 * note for the first non-empty id, updates its stored properties, then renders its PDF and emails
 * it with its XML to the customer's contacts. GenerarNotaCreditoAutomaticaProntoPago builds a
 * prompt-payment credit note from parallel pipe-separated series, folios and amounts. It resolves
 * its services from the Spring context, checks configuration, builds one detail line per invoice
 * with VAT split out of the amount, and hands everything to ParametrizarVenta and Save. Last, it
 * flags the matching receivable charge rows inside the current transaction.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.View;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta : ServiciosBarraBotones<SuperADMINISTRADOR.Core.Venta, long>, IServiciosVenta
    {
        #region Metodos

        /// <summary>
        /// Only the first non-empty id is processed, because the return sits inside the loop; empty
        /// entries such as the leading one in ",57" are skipped. An empty or all-empty list returns
        /// "". A non-numeric id makes long.Parse throw before any note is created.
        /// </summary>
        public string ProcesoGenerarNotasCredito(int idEmpresa, int idSucursal, string idsVentas, string comentarioGlobal = "", int idUsoCfdi = 0, int idTipoRelacionSat = 0)
        {
            string[] listaIds = idsVentas.Split(',');
            foreach (string itemId in listaIds)
            {
                if (!string.IsNullOrEmpty(itemId))
                {
                    var venta = this.GenerarNotaCreditoAutomatica(idEmpresa, idSucursal, long.Parse(itemId), comentarioGlobal, idUsoCfdi, idTipoRelacionSat);
                    // The PDF path is rooted at
                    // Archivos\{idBaseDatos}\{empresa}\{sucursal}\CFD\Almacen\Emitidos, then a
                    // yyyy\MM\dd folder from the emission date, then issuer RFC, serie+folio and
                    // customer RFC joined by underscores. Only its XML variant is used below.
                    // FechaEmision.Value throws if the note has no emission date.
                    string pathSalida = string.Format("Archivos\\{0}\\{1}\\{2}\\CFD\\Almacen\\Emitidos\\{3}\\{4}\\{5}\\{6}_{7}_{8}.PDF", this.sm.idBaseDatos, idEmpresa, idSucursal, venta.FechaEmision.Value.Year.ToString("0000"), venta.FechaEmision.Value.Month.ToString("00"), venta.FechaEmision.Value.Day.ToString("00"), venta.Empresa.Rfc, venta.Serie + venta.Folio, venta.Cliente.Rfc);

                    //Actualizamos el Link del PDF
                    ActualizaPropiedadesVenta(venta.Id, "", 0);

                    #region Enviar Notifiacion de Nota de Credito por correo
                    // Every exception in the notification block is swallowed, so a missing file,
                    // an SMTP error or a failed lookup never stops the method from returning the
                    // new note's identifiers.
                    try
                    {
                        var contextoSpring = ContextRegistry.GetContext();
                        IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)contextoSpring.GetObject("ServiciosEmpresa");
                        IServiciosCliente serviciosCliente = (IServiciosCliente)contextoSpring.GetObject("ServiciosCliente");
                        IServiciosConfiguracionGlobal serviciosConfiguracionGlobal = (IServiciosConfiguracionGlobal)contextoSpring.GetObject("ServiciosConfiguracionGlobal");
                        ConfiguracionSMTP smtpConfiguracion = serviciosConfiguracionGlobal.ObtenerSMTPSettings(idEmpresa, idSucursal, false);

                        //Creamos un documento temporal para conservar la serie y folio
                        string namePDFTMP = "";
                        string idConfigImpresoraClienteCorreos = "";
                        // Renders the note and returns a path relative to the application base
                        // with no extension; the next line prefixes BaseDirectory and appends
                        // ".pdf".
                        string reportpath = ImprimirDocumentoVenta(venta, true, false, false, false, false, true, false, namePDFTMP, false, false, idConfigImpresoraClienteCorreos, false, false, false);
                        reportpath = AppDomain.CurrentDomain.BaseDirectory + reportpath + ".pdf";
                        // The XML sits beside the stored PDF with the same name; pathSalida always
                        // ends in ".PDF", so the second Replace is the one that produces the
                        // ".xml" name.
                        string rutaXml = AppDomain.CurrentDomain.BaseDirectory + pathSalida.Replace(".pdf", ".xml").Replace(".PDF", ".xml");

                        //Datos para el mensaje
                        string cliente_mail = serviciosCliente.ObtenerCuentasCorreoContactosCliente(venta.Cliente.Id);
                        // Passed to CorreoElectronico.Enviar, alongside the SMTP sender name.
                        string empresaNombre = serviciosEmpresa.ObtenerNombreEmpresa(idEmpresa);

                        // The contact list is a comma-separated string; when it is null or empty
                        // no recipients exist and no mail is sent.
                        string[] listaCorreos;
                        if (!string.IsNullOrEmpty(cliente_mail))
                            listaCorreos = cliente_mail.Split(',');
                        else listaCorreos = null;


                        if (listaCorreos != null)
                        {
                            var attachFiles = new List<System.Net.Mail.Attachment>();
                            string subject = "NOTA DE CRÉDITO " + venta.Serie + venta.Folio;
                            VelleLio.Base.Handlers.PathSettings velleLioSettings = (VelleLio.Base.Handlers.PathSettings)System.Configuration.ConfigurationManager.GetSection("pathSettings");
                            StringBuilder mensaje = new StringBuilder("");
                            mensaje.AppendFormat("<html><head><title></title></head><body><p><span>Anexamos la Nota de Crédito con Serie y Folio: {0}.</span></p><p><span>En caso de no poder visualizar PDF descargue (downloads) Adobe Reader de <a href=\"http://www.adobe.com/\" target=\"_blank\">www.adobe.com</a> (gratuito).</span></p></body></html>", venta.Serie + venta.Folio);
                            // The PDF and XML are both attached, and any failure creating an
                            // attachment is caught by the catch below.
                            attachFiles.Add(new System.Net.Mail.Attachment(reportpath));
                            attachFiles.Add(new System.Net.Mail.Attachment(rutaXml));
                            // Sender, port, SSL flag and credentials all come from the SMTP
                            // settings read above for this company and branch.
                            CorreoElectronico.Enviar(smtpConfiguracion.Correo, smtpConfiguracion.Nombre, smtpConfiguracion.Puerto, smtpConfiguracion.SSL, smtpConfiguracion.Usuario, smtpConfiguracion.Contrasena, listaCorreos, subject, mensaje.ToString(), attachFiles, empresaNombre, null, false);
                        }
                    }
                    catch { }
                    #endregion
                    // Result is "serie|folio|id", for example serie "NC", folio 125 and id 987
                    // give "NC|125|987".
                    return string.Format("{0}|{1}|{2}", venta.Serie, venta.Folio, venta.Id);
                }
            }
            return "";
        }

        /// <summary>
        /// series, folios and importes are parallel lists split on '|', for example "A|B", "10|11"
        /// and "116.00|58.00", one entry per invoice that earned the bonus. The loops run over the
        /// folio count, so a shorter series or amount list throws IndexOutOfRangeException. Amounts
        /// are parsed with decimal.Parse in the current culture. Throws when configuration,
        /// customer, print series or bonus article cannot be found.
        /// </summary>
        public Venta GenerarNotaCreditoAutomaticaProntoPago(int idEmpresa, int idSucursal, string series, string folios, string importes, string strFechaEmision, string strHoraEmision, int iIdUsoCfdi, int iIdTipoRelacionSat, string uuidsRelacionados)
        {
            var context = ContextRegistry.GetContext();
            var serviciosCliente = (IServiciosCliente)context.GetObject("ServiciosCliente");
            var serviciosCuentaVenta = (IServiciosCuentaVenta)context.GetObject("ServiciosCuentaVenta");
            var serviciosMoneda = (IServiciosMoneda)context.GetObject("ServiciosMoneda");
            var serviciosMovimientoCXC = (IServiciosMovimientoCXC)context.GetObject("ServiciosMovimientoCXC");
            var serviciosConfiguracionNotaCreditoAutomatica = (IServiciosConfiguracionNotaCreditoAutomatica)context.GetObject("ServiciosConfiguracionNotaCreditoAutomatica");
            var serviciosBaseDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            var serviciosTipoComprobanteVenta = (IServiciosTipoComprobanteVenta)context.GetObject("ServiciosTipoComprobanteVenta");
            var serviciosSerieFolioDocumento = (IServiciosSerieFolioDocumento)context.GetObject("ServiciosSerieFolioDocumento");
            var serviciosArticuloServicio = (IServiciosArticuloServicio)context.GetObject("ServiciosArticuloServicio");
            var serviciosArticuloImpuestoAplicable = (IServiciosArticuloImpuestoAplicable)context.GetObject("ServiciosArticuloImpuestoAplicable");

            // The session's current transaction is reused for the settings reads and the final
            // UPDATE statements, so those statements join whatever transaction is open on the
            // current database.
            SqlTransaction tran = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            
            // The configuration supplies the voucher type, the series and the receivable account
            // used for the new note.
            ConfiguracionNotaCreditoAutomatica configuracion = serviciosConfiguracionNotaCreditoAutomatica.ObtenerConfiguracion(idEmpresa, idSucursal);
            if (configuracion == null)
            {
                throw new Exception("No se ha definido la configuración de la Serie de Notas de Crédito");
            }

            Venta nuevaNotaCredito = new Venta();
            string[] listaFolios = folios.Split('|');
            string[] listaSeries = series.Split('|');
            string[] listaImportes = importes.Split('|');

            // The customer is resolved only from the first invoice; the other invoices are not
            // checked against it. An id of 0 means no matching receivable movement.
            int idCliente = serviciosMovimientoCXC.ObtenerIdClientePorComprobante(idEmpresa, idSucursal, listaSeries[0], long.Parse (listaFolios[0]));
            if (idCliente == 0)
            {
                throw new Exception("No se ha generado la Nota de Crédito, no se encontró el Cliente.");
            }
            var cliente = serviciosCliente.FindByIdDTO(idCliente);
            // Print settings for this voucher type and series; ImprimirPagare and
            // ImprimirObservaciones are later passed into ParametrizarVenta.
            var serieFolioDocumentoImpresion = serviciosSerieFolioDocumento.ObtenerSerieFolioDocumentoImpresion(idEmpresa, idSucursal, configuracion.IdTipoComprobante, configuracion.Serie);

            if (serieFolioDocumentoImpresion == null)
            {
                throw new VelleLioException("No se encontró información de Series y Folios.", 0, "");
            }
            else
            {
                IList<VentaPago> listaPagos = new List<VentaPago>();
                IList<VentaAfecta> listaAfectas = new List<VentaAfecta>();
                //Rellenar otros
                nuevaNotaCredito.Otros = new List<VentaOtro>()
                {
                    new VentaOtro(){ Etiqueta = "Otro 1", Tipo = 1, Valor = ""}
                    ,new VentaOtro(){ Etiqueta = "Otro 2", Tipo = 1, Valor = ""}

                };
                //Rellenar detalle
                nuevaNotaCredito.Detalle = new List<VentaDetalle>();

                decimal totalNota = 0;
                nuevaNotaCredito.VentaAfecta = new List<VentaAfecta>();
                // Records each invoice as an affected document and sums the amounts, for example
                // 116.00 + 58.00 gives totalNota 174.00.
                for (int i = 0; i < listaFolios.Count(); i++)
                {
                    nuevaNotaCredito.VentaAfecta.Add(new VentaAfecta(){Serie = listaSeries[(i)], Folio = long.Parse(listaFolios[i]), Importe = decimal.Parse(listaImportes[i])});
                    totalNota += decimal.Parse(listaImportes[i]);
                }

                //rellenar Pagos
                nuevaNotaCredito.Pagos = new List<VentaPago>()
                {
                    new VentaPago()
                        {
                            // A single payment covers the whole note, using the customer's own
                            // payment form and method and due today.
                            Condicion = new FormaPago() { Id = cliente.FormaPago.Id },
                            Importe = totalNota,
                            Metodo = new MetodoPago() { Id = cliente.MetodoPago.Id},
                            Vencimiento = DateTime.Today
                        }
                };
              
                // This setting holds the key of the article used as the bonus concept; a null or
                // empty value aborts before anything is saved.
                var vidConfiguracionArticuloPagos = serviciosBaseDatos.ObtenerDiversos(idEmpresa, idSucursal, "DiversosVentasNoNotasCreditoArticulo", tran);
                string configuracionArticuloPagos = "";
                if (vidConfiguracionArticuloPagos != null)
                {
                    configuracionArticuloPagos = vidConfiguracionArticuloPagos.ToString();
                }
                if (string.IsNullOrEmpty(configuracionArticuloPagos))
                {
                    throw new VelleLioException("No se encontró la configuración para el Artículo de bonificación.", 0, "");
                }
                var articuloPagos = serviciosArticuloServicio.BuscarArticuloPorEmpresaSucursal(configuracionArticuloPagos, idEmpresa, idSucursal);

                if (articuloPagos == null)
                {
                    throw new VelleLioException("El Artículo configurado para bonificaciones por pronto pago no existe.", 0, "");
                }

                // Convert.ToBoolean accepts "True" or "False" in any case; any other text throws
                // FormatException.
                var utilizaListaPreciosObj = serviciosBaseDatos.ObtenerDiversos(idEmpresa, idSucursal, "UtilizaListadePrecio", tran);
                var utilizaListaPrecios = false;
                if (utilizaListaPreciosObj != null)
                {
                    if (Convert.ToBoolean(utilizaListaPreciosObj.ToString()))
                    {
                        utilizaListaPrecios = true;
                    }
                }

                for (int i = 0; i < listaFolios.Count(); i++)
                {
                    var articuloImpuestoAplicable = default(ArticuloImpuestoAplicable);
                    decimal precioSinImpuesto = 0;
                    decimal impuesto = 0;
                    // With price lists in use and a list tax assigned to the article, that tax
                    // record is used; otherwise the tax applicable to the article at the current
                    // moment.
                    if (utilizaListaPrecios && articuloPagos.ImpuestoLista.Id > 0)
                    {
                        articuloImpuestoAplicable = serviciosArticuloImpuestoAplicable.FindById(articuloPagos.ImpuestoLista.Id);
                    }
                    else
                    {
                        articuloImpuestoAplicable = serviciosArticuloServicio.ObtenerArticuloImpuestoAplicable(articuloPagos.Id, DateTime.Now);
                    }
                    if (articuloImpuestoAplicable != null)
                    {
                        // Only when VAT is included in the price is the amount split. For example,
                        // with a 16 rate, 100.00 / 1.16 = 86.2069, rounded to 86.21, and the tax
                        // is 100.00 - 86.21 = 13.79, so the parts always add back to the amount.
                        // Otherwise both stay 0 while the line Total keeps the full amount.
                        if (articuloImpuestoAplicable.IVATrasladado != null && articuloImpuestoAplicable.IVATrasladadoIncluidoPrecio)
                        {
                            precioSinImpuesto = Math.Round(decimal.Parse(listaImportes[i]) / (1 + (articuloImpuestoAplicable.IVATrasladado.Tasa / 100)), 2);
                            impuesto = Math.Round(decimal.Parse(listaImportes[i]) - precioSinImpuesto, 2);
                        }
                    }
                    // Each line is one unit of the bonus article, with the invoice's serie and
                    // folio appended to its description so the note shows which invoice it
                    // credits.
                    nuevaNotaCredito.Detalle.Add(
                        new VentaDetalle()
                        {
                            Articulo = new ArticuloDTO() { Id = articuloPagos.Id, Clave = articuloPagos.Clave, NombreCorto = articuloPagos.NombreCorto, Nombre = articuloPagos.Nombre },
                            Descripcion = articuloPagos.Nombre + string.Format(" FACTURA {0}{1}", listaSeries[i], listaFolios[i]),
                            CodigoBarra = articuloPagos.Clave,
                            Cantidad1 = 1,
                            DescuentoUnidadMedida1 = 0,
                            UnidadMedida1 = new UnidadMedida() { Id = articuloPagos.UnidadMedidaUno.Id },
                            UnidadMedida1Nombre = articuloPagos.UnidadMedidaUno.Nombre,
                            SubTotalCompleto = Math.Round(precioSinImpuesto, 2),
                            PrecioBase = Math.Round(precioSinImpuesto, 2),
                            DescuentoGlobalProrrateado = 0,
                            Subtotal = precioSinImpuesto,
                            Total = decimal.Parse(listaImportes[i])
                        }
                    );
                    //rellenar impuestos
                    nuevaNotaCredito.Detalle[i].Impuestos = new List<VentaImpuesto>();
                    // Detalle was created empty before this loop, so index i is the line just
                    // added for this invoice.
                    nuevaNotaCredito.Detalle[i].Impuestos.Add(
                        new VentaImpuesto()
                        {
                            Base = precioSinImpuesto,
                            IdImpuesto = 1,
                            Impuesto = articuloImpuestoAplicable.IVATrasladado.ImpuestoTipo,
                            ImpuestoId = articuloImpuestoAplicable.IVATrasladado.Id,
                            IncluidoEnPrecio = articuloImpuestoAplicable.IVATrasladadoIncluidoPrecio,
                            Numero = 1,
                            Tipo = "G",
                            Importe = impuesto,
                            NombreImpuesto = articuloImpuestoAplicable.IVATrasladado.Nombre,
                            Tasa = articuloImpuestoAplicable.IVATrasladado.Tasa
                        }
                    );
                }

        
                // The receivable account id resolved here is what ParametrizarVenta receives in
                // the customer payment-method position.
                var cuentaVenta = new CuentaVenta() { Id = serviciosCuentaVenta.ObtenerIdCuentaVentaCXC(configuracion.IdCuentaCXC) };
                //Rellenar informacion de la venta
                #region Ajuste en Venta
                string msjValidacion = "";
                int idCodigoCFDIAmortizacion = 0;
                int idCodigoQR = 0;
                int idClienteFormaPago = 0;
                int idClienteMetodoPago = cuentaVenta.Id;
                // The affected invoices are converted to the array form ParametrizarVenta expects
                // and passed as aGrupoCodigoQR.
                Array[] aGrupoCodigoQR = ConvertirVentaAfectaEnArray(nuevaNotaCredito.VentaAfecta);
                int iIdCuentaCXC = configuracion.IdCuentaCXC;
                bool bTomarPrecioDeLista = false;
                int idUsoCfdi = iIdUsoCfdi;
                int idTipoRelacionSat = iIdTipoRelacionSat;
                string sUuidsRelacionados = uuidsRelacionados;
                // ParametrizarVenta builds a fresh Venta from the converted arrays and replaces
                // nuevaNotaCredito, so the payment, detail and other lists reach the saved note
                // only through those arrays. The folio comes from ObtenerFolioFacturaGeneral for
                // the configured series, the seller is the session user, and emission date and
                // time come from the string arguments.
                nuevaNotaCredito = ParametrizarVenta
                    (0L
                    , cliente.Id // Id cliente
                    , 0
                    , 0
                    , 0m
                    , 0
                    , ""
                    , configuracion.IdTipoComprobante            //IdTipo
                    , idEmpresa            //IdEmpresa
                    , null
                    , ObtenerFolioFacturaGeneral(idEmpresa, idSucursal, configuracion.IdTipoComprobante, configuracion.Serie,false)            //IdFolio
                    , serviciosMoneda.ObtenerPrimerMoneda()
                    , configuracion.Serie                      //Serie
                    , idSucursal                       //IdSucursal
                    , ""                      //idTicket
                    , 0m                      //cotizadoUsd
                    , 0                      //listaDePrecioId
                    , int.Parse(sm.idUsuario.ToString())                      //idVendedor
                    , null                      //fechaEmision
                    , strFechaEmision
                    , strHoraEmision
                    , ConvertirVentaPagoEnArray(nuevaNotaCredito.Pagos)
                    , ConvertirVentaDetalleEnArray(nuevaNotaCredito.Detalle)
                    , ConvertirVentaOtroEnArray(nuevaNotaCredito.Otros)
                    , serieFolioDocumentoImpresion.ImprimirPagare
                    , serieFolioDocumentoImpresion.ImprimirObservaciones
                    , false
                    , ""
                    , null
                    , ""
                    , null
                    , ""
                    , 0         //tipo doc identificacion
                    , ""                      //num doc identificacion
                    , null
                    , null
                    , 1
                    , 0m
                    , new Array[10]
                    , 0
                    , 0
                    , 0
                    , 0
                    , 1
                    , 0
                    , ""
                    , null
                    , 0
                    , null
                    , ""
                    , ""
                    , 0
                    , 0
                    , 0
                    , ""
                    , ""
                    , ""
                    , 0m
                    , 0m
                    , 0m
                    , 0m
                    , 0m
                    , ""
                    , 0L
                    , msjValidacion
                    , idCodigoCFDIAmortizacion
                    , false
                    , true
                    , false
                    , 0
                    , 0
                    , 0m
                    , ""
                    , false
                    , idCodigoQR
                    , idClienteFormaPago
                    , 0m
                    , 0m
                    , idClienteMetodoPago
                    , ""
                    , ""
                    , 0L
                    , iIdCuentaCXC
                    , 0
                    , 0
                    , ""
                    , aGrupoCodigoQR
                    , true
                    , ""
                    , 0
                    , ""
                    , ""
                    , true
                    , ""
                    , ""
                    , false
                    , ""
                    , 0m
                    , 0m
                    , 0
                    , false
                    , false
                    , 0
                    , 0
                    , ""
                    , ""
                    , ""
                    , ""
                    , ""
                    , 0
                    , ""
                    , null
                    , ""
                    , ""
                    , ""
                    , 0
                    , ""
                    , 1
                    , 0
                    , 0
                    , 0
                    , ""
                    , 0L
                    , false
                    , false
                    , false
                    , false
                    , ""
                    , true
                    , 0
                    , 0
                    , 0
                    , bTomarPrecioDeLista
                    , 0
                    , 0
                    , ""
                    , ""
                    , 0
                    , 0
                    , true
                    , ""
                    , 0
                    , 0
                    , false
                    , 0L
                    , ""
                    , false
                    , 0
                    , false
                    , 0
                    , false
                    , 0
                    , 0m
                    , 0
                    , 0
                    , false
                    , false
                    , ""
                    , 0L
                    , 0
                    , ""
                    , ""
                    , ""
                    , ""
                    , 0
                    , 0
                    , 0
                    , ""
                    , 0
                    , idUsoCfdi
                    , idTipoRelacionSat
                    , ""
                    , false
                    , false
                    , ""
                    , false
                    , ""
                    , sUuidsRelacionados
                    , 0
                    , null
                    , false
                    , ""
                    , 0m
                    , 0m
                    , 0
                    , ""
                    , ""
                    , null
                    , 0
                    , false
                    , ""
                    , false
                    , 0m
                    , ""
                    , ""
                    , false
                    , false
                    , false
                    , ""
                    , ""
                    , ""
                    , ""
                    , 0L
                    , false
                    , ""
                    , 1
                    , 0
                    , ""
                    , 0
                    , ""
                    , ""
                    , false
                    , false
                    , 0m
                    , 0
                    , ""
                    );

                // Lines whose pre-discount base price was left at 0 get their base price, since
                // this note applies no discounts.
                foreach (VentaDetalle vd in nuevaNotaCredito.Detalle)
                {
                    if (vd.PrecioBaseAntesDescuento == 0)
                    {
                        vd.PrecioBaseAntesDescuento = vd.PrecioBase;
                    }
                }
                nuevaNotaCredito.TipoPago = 1;
                nuevaNotaCredito.EsVistaPrevia = false;
                nuevaNotaCredito.EsVentaGlobal = false;
                nuevaNotaCredito.TipoNotaCredito = 1;
                bool omitirMinimos = false;
                bool permitirPrecioUnitarioCeroUUID = true;
                #endregion
                // Persists the note; the returned instance replaces the local one and is what the
                // method returns. If Save throws, no receivable row is flagged below.
                nuevaNotaCredito = this.Save(nuevaNotaCredito, false, null, omitirMinimos, permitirPrecioUnitarioCeroUUID);

                //marcar la bonificacion por pronto pago como utilizada
                for (int i = 0; i < listaFolios.Count(); i++)
                {
                    // Marks each invoice's charge row as having its prompt-payment bonus
                    // generated. Single quotes in the serie are doubled and the folio is re-parsed
                    // as long, so only a number is placed in the statement.
                    string sqlUpdate = string.Format("UPDATE tblMovimientosCXCDetalle with(rowlock) set bonificacionProntoPagoGenerada = 1 where cargoAbono = 'C' and docuserie = '{0}' and docunumero = {1} ", listaSeries[(i)].Replace("'", "''"), long.Parse(listaFolios[i]));
                    serviciosBaseDatos.ExecuteNonQuery(sqlUpdate, tran);
                }
                return nuevaNotaCredito;
            }
        }
        #endregion
    }
}
