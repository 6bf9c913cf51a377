/*
 * Builds a ticket-style markup string for one purchase and provides two query helpers, one for
 * accounts-payable balances and one for daily purchase reports. ObtenerTique loads the purchase
 * through FindById and copies company, branch, supplier, totals, currency and folio data into
 * local strings. It then appends <linea> elements in a fixed top-to-bottom order through
 * EscribirLineaTique. The private helpers pad and cut text into 56-character columns so that item
 * rows and total rows line up. ObtenerCompraCXPDetalle and ObtenerComprasDiariasSL resolve the
 * ServiciosBaseDatos service from the Spring context and run their queries in the transaction that
 * NHibernateHelper reports as current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Text;
using VelleLio.Base.View;
using VelleLio.CFD;
using System.Xml;
using System.Text.RegularExpressions;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using VelleLio.Base.Utils;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Clase ServiciosCompra
    /// </summary>
    public partial class ServiciosCompra : ServiciosBarraBotones<Compra, long>, IServiciosCompra
    {
        #region ObtenerTique

        /// <summary>
        /// Obtener el tique del cf
        /// </summary>
        /// <param name="idCompra">id del compra</param>
        /// <returns></returns>
        public String ObtenerTique(long idCompra)
        {
            // The converter is configured only when the purchase has a currency; its output feeds
            // the "SON:" amount-in-words line near the end of the ticket.
            ConvertirImporteALetras tmp = new ConvertirImporteALetras();

            // Both services are fetched by object name from the Spring context. The "as" casts
            // yield null when the registered object does not implement the interface, and
            // _ServiciosSerie is dereferenced later for the folio lookup, so it must be
            // registered.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCFD _ServiciosCFD = ctx.GetObject("ServiciosCFD") as IServiciosCFD;
            IServiciosSerieFolioComprobanteCompra _ServiciosSerie = ctx.GetObject("ServiciosSerieFolioComprobanteCompra") as IServiciosSerieFolioComprobanteCompra;

            // Stays empty when no purchase matches idCompra, so the method then returns an empty
            // string instead of a document.
            StringBuilder sb = new StringBuilder("");
            XmlDocument xDoc = new XmlDocument();

            // Every field string starts empty so that the later IsNullOrEmpty checks drop any
            // ticket part whose source data is missing.
            String sEmisorNombre = string.Empty;
            String sEmisorRfc = string.Empty;
            String sEmisorReferencia = string.Empty;

            String sEmpresaRFC = string.Empty;
            String sEmpresaTelefono = string.Empty;
            String sEmpresaReferencia = string.Empty;
            String sEmpresaLema = string.Empty;

            String sEmisorCalle = string.Empty;
            String sEmisorNumeroExterior = string.Empty;
            String sEmisorNumeroInterior = string.Empty;
            String sEmisorColonia = string.Empty;
            String sEmisorCiudad = string.Empty;
            String sEmisorMunicipio = string.Empty;
            String sEmisorEstado = string.Empty;
            String sEmisorPais = string.Empty;
            String sEmisorCodigoPostal = string.Empty;

            String sSucursalNombre = string.Empty;
            String sSucursalCalle = string.Empty;
            String sSucursalNoExterior = string.Empty;
            String sSucursalNoInterior = string.Empty;
            String sSucursalColonia = string.Empty;
            String sSucursalMunicipio = string.Empty;
            String sSucursalCiudad = string.Empty;
            String sSucursalEstado = string.Empty;
            String sSucursalPais = string.Empty;
            String sSucursalCodigoPostal = string.Empty;
            String sSucursalTelefono = string.Empty;

            String sProveedorCodigo = string.Empty;
            String sProveedorCURP = string.Empty;
            String sProveedorNombre = string.Empty;
            String sProveedorRFC = string.Empty;
            String sProveedorCalle = string.Empty;
            String sProveedorNoExterior = string.Empty;
            String sProveedorNoInterior = string.Empty;
            String sProveedorColonia = string.Empty;
            String sProveedorMunicipio = string.Empty;
            String sProveedorCiudad = string.Empty;
            String sProveedorEstado = string.Empty;
            String sProveedorPais = string.Empty;
            String sProveedorCodigoPostal = string.Empty;
            String sProveedorReferencia = string.Empty;

            String sArticuloCodigo = string.Empty;
            String sArticuloDescripcion = string.Empty;
            String sArticuloCantidad = string.Empty;
            String sArticuloValor = string.Empty;
            String sArticuloValorUnitario = string.Empty;

            String sTotalSubtotal = string.Empty;
            String sTotalDescuento = string.Empty;
            String sTotalTotal = string.Empty;
            String sTotalIvaTrasladado = string.Empty;
            String sTotalIepsTrasladado = string.Empty;
            String sTotalIvaRetenido = string.Empty;
            String sTotalIsrRetenido = string.Empty;
            String sImporteLetra = string.Empty;
            String sImporteLetraCentavos = string.Empty;
            String sTipoCambio = string.Empty;

            String sMetodoPago = string.Empty;
            String sCondicion = string.Empty;

            String sTipoMoneda = string.Empty;

            String ids = string.Empty;
            String sLeyendaFiscal = ids;
            String sNoAprobacion = ids;
            String sLeyendaVigencia = ids;
            String sLeyendaEstatus = ids;

            // FindById comes from the ServiciosBarraBotones base class; everything below runs only
            // for a found purchase.
            Compra compra = FindById(idCompra);
            if (compra != null)
            {
                String sSerie = compra.Serie;
                String sNoDocumento = compra.Folio.ToString();
                // Day-first format with a 12-hour clock and the current culture's AM/PM
                // designator.
                String sFechaHora = Convert.ToDateTime(compra.FechaEmision).ToString("dd/MM/yyyy hh:mm:ss tt").Trim().ToString();
                String sTipoDocumento = compra.TipoComprobanteCompra.Imprimir;

                #region Datos Generales

                // TextoComentario is printed at the very end of the ticket as the
                // conditions/observations line.
                sCondicion = compra.TextoComentario;

                //Sucursal
                sSucursalNombre = compra.Sucursal.Nombre;

                // Empresa and its Direccion are read here without a null check, so every purchase
                // must carry a company with an address.
                sEmpresaRFC = compra.Empresa.Rfc;
                sEmpresaTelefono = compra.Empresa.Direccion.Telefono;
                sEmpresaReferencia = compra.Empresa.Direccion.Internet;
                // Lema may be null; it is normalized to empty so the slogan line is skipped.
                sEmpresaLema = compra.Empresa.Lema != null ? compra.Empresa.Lema : "";
                
                sSucursalTelefono = compra.Sucursal.Direccion != null ? compra.Sucursal.Direccion.Telefono : "";

                #region Datos Emisor
                //sEMISOR
                sEmisorNombre = compra.Empresa.Nombre;
                // The balancing-group pattern removes every parenthesized group from the company
                // name, nested ones included, and keeps the spaces around it. For example,
                // "Abarrotes (Centro (Norte)) SA" becomes "Abarrotes  SA".
                if (!string.IsNullOrEmpty(sEmisorNombre))
                    sEmisorNombre = Regex.Replace(sEmisorNombre, @"\([^()]*(((?<Open>\()[^()]*)+((?<Close-Open>\))[^()]*)+)*(?(Open)(?!))\)", "");
                sEmisorRfc = compra.Empresa.Nombre;
                // Each issuer address field stays empty when the company has no Direccion, which
                // later suppresses the matching header lines.
                if (compra.Empresa.Direccion != null)
                {
                    sEmisorCalle = compra.Empresa.Direccion.Calle;
                    sEmisorNumeroExterior = compra.Empresa.Direccion.NumeroExterior;
                    sEmisorNumeroInterior = compra.Empresa.Direccion.NumeroInterior;
                    sEmisorColonia = compra.Empresa.Direccion.Colonia;
                    sEmisorCiudad = compra.Empresa.Direccion.Ciudad;
                    sEmisorMunicipio = compra.Empresa.Direccion.Municipio;
                    sEmisorEstado = compra.Empresa.Direccion.EstadoNombre;
                    sEmisorPais = compra.Empresa.Direccion.PaisNombre;
                    sEmisorCodigoPostal = compra.Empresa.Direccion.CodigoPostal.ToString();
                    sEmisorReferencia = compra.Empresa.Direccion.ReferenciaFormatoReporte;
                }
                #endregion Datos Emisor

                #region Datos Sucursal

                //LUGAR EXPEDICION
                if (compra.Sucursal.Direccion != null)
                {
                    sSucursalCalle = compra.Sucursal.Direccion.Calle;
                    sSucursalNoExterior = compra.Sucursal.Direccion.NumeroExterior;
                    sSucursalNoInterior = compra.Sucursal.Direccion.NumeroInterior;
                    sSucursalColonia = compra.Sucursal.Direccion.Colonia;
                    sSucursalCiudad = compra.Sucursal.Direccion.Ciudad;
                    sSucursalMunicipio = compra.Sucursal.Direccion.Municipio;
                    sSucursalEstado = compra.Sucursal.Direccion.EstadoNombre;
                    sSucursalPais = compra.Sucursal.Direccion.PaisNombre;
                    sSucursalCodigoPostal = compra.Sucursal.Direccion.CodigoPostal.ToString();
                }

                #endregion Datos Sucursal

                #region Datos Proveedor
                //RECEPTOR
                if (compra.Proveedor != null)
                {
                    // Clave and Curp are read only inside this null check; the code and CURP
                    // fragments are printed later only when they are non-empty.
                    sProveedorCodigo = compra.Proveedor.Clave.ToString();
                    sProveedorCURP = compra.Proveedor.Curp;
                }
                
                sProveedorNombre = compra.Proveedor.Nombre;
                // Rfc is trimmed before use, so it must be non-null.
                sProveedorRFC = compra.Proveedor.Rfc.Trim().ToString();
                if (compra.Proveedor.Direccion != null)
                {
                    sProveedorCalle = compra.Proveedor.Direccion.Calle;
                    sProveedorNoExterior = compra.Proveedor.Direccion.NumeroExterior;
                    sProveedorNoInterior = compra.Proveedor.Direccion.NumeroInterior;
                    sProveedorColonia = compra.Proveedor.Direccion.Colonia;
                    sProveedorCiudad = compra.Proveedor.Direccion.Ciudad;
                    sProveedorMunicipio = compra.Proveedor.Direccion.Municipio;
                    sProveedorEstado = compra.Proveedor.Direccion.EstadoNombre;
                    sProveedorPais = compra.Proveedor.Direccion.PaisNombre;
                    sProveedorCodigoPostal = compra.Proveedor.Direccion.CodigoPostal.ToString();
                    sProveedorReferencia = compra.Proveedor.Direccion.ReferenciaFormatoReporte;
                }

                #endregion Datos Proveedor

                #endregion Datos Generales

                #region Totales del Documento

                #region TOTALES DEL COMPROBANTE
                //TOTALES
                sTotalSubtotal = compra.TotalSubtotal.ToString();
                // Subtotal, discount and total are converted directly.
                sTotalDescuento = compra.TotalDescuento.ToString();
                sTotalTotal = compra.Total.ToString();
                // Each tax amount becomes empty when it is zero or negative, so its total line is
                // skipped later.
                sTotalIvaTrasladado = compra.TotalIvaTrasladado > 0 ? compra.TotalIvaTrasladado.ToString() : "";
                sTotalIepsTrasladado = compra.TotalIepsTrasladado > 0 ? compra.TotalIepsTrasladado.ToString() : "";
                sTotalIvaRetenido = compra.TotalIvaRetenido > 0 ? compra.TotalIvaRetenido.ToString() : "";
                sTotalIsrRetenido = compra.TotalIsrRetenido > 0 ? compra.TotalIsrRetenido.ToString() : "";


                if (compra.Moneda != null)
                {
                    // ApocoparUnoParteEntera is set before converting. Idioma 1 selects Spanish
                    // wording, and any other value selects English.
                    tmp.ApocoparUnoParteEntera = true;
                    if (compra.Moneda.Idioma == 1)
                        sImporteLetra = tmp.Espanol(compra.Total);
                    else
                        sImporteLetra = tmp.Ingles(compra.Total);

                    sImporteLetraCentavos = "00" + compra.Moneda.LeyendaCentavos;

                    sTipoCambio = compra.TipoCambio.ToString();
                    if (!string.IsNullOrEmpty(sTipoCambio))
                    {
                        sTipoCambio = "Tipo de Cambio: " + sTipoCambio;
                    }
                    // The currency type name drives the removal of "PESO"/"PESOS" from the amount
                    // in words when it equals "Extranjera".
                    sTipoMoneda = compra.Moneda.TipoMoneda.Nombre;
                }
                #endregion TOTALES DEL COMPROBANTE

                #endregion  Totales del Documento

                #region Datos Fiscales del Documento

                // This is fixed text that is never empty, so the payment-method line is always
                // printed.
                sMetodoPago = "Pago en una sola exhibición";

                // The series is looked up by company, branch, voucher type and series letter. The
                // folio range valid for the emission date and folio then supplies the approval
                // number. Both lookups must return an object, because their results are
                // dereferenced directly.
                SerieFolioComprobanteCompra Serie = _ServiciosSerie.ObtenerSeriePorEmpresaSucursal(compra.Empresa.Id, compra.Sucursal.Id, compra.TipoComprobanteCompra.Id, compra.Serie);
                FolioCompra Folio = _ServiciosSerie.ObtenerFolioVigente(Serie, Convert.ToDateTime(compra.FechaEmision), compra.Folio);
                sNoAprobacion = Folio.NoAprob.ToString();

                // Only scheme claves 50 and 90 add legends. Any other scheme leaves the validity,
                // fiscal and status legends empty, so those lines are skipped.
                switch (Serie.Esquema.Clave)
                {
                    // Scheme 50 fills all three legends, and the validity text ends with the folio
                    // range's VigDesde date in dd/MM/yyyy.
                    case 50:
                        //Recibo de Honorarios
                        sLeyendaVigencia = "Este comprobante tendrá una vigencia de dos años contados a partir de la fecha de aprobación de la asignación de folios, la cual es:" + Folio.VigDesde.ToString("dd/MM/yyyy");
                        sLeyendaFiscal += "La reproducción apócrifa de este comprobante constituye un delito en los términos de las disposiciones fiscales";
                        sLeyendaEstatus += "Efectos fiscales al pago";
                        break;
                    // Scheme 90 fills only the validity legend.
                    case 90:
                        //Recibo de Pago Cta. Cte.
                        sLeyendaVigencia += "Efectos fiscales al pago";
                        break;
                }
                #endregion Datos Fiscales del Documento

                #region COMIENZA CONTRUCCION DEL CFD DE TICKET
                //comienza contruccion del cfd de ticket
                sb.Append("<?xml version=*1.0* encoding=*utf-8* ?>");
                sb.Append("<Documento>");
                // sParrafo collects the pieces of one ticket line. Each block appends its line
                // only when something was collected and then resets the variable for the next
                // line.
                string sParrafo = string.Empty;

                #region EMISOR
                if (!string.IsNullOrEmpty(sEmisorNombre))
                {
                    sb.Append(EscribirLineaTique(sEmisorNombre, true, "center"));
                }

                if (!string.IsNullOrEmpty(sEmisorRfc))
                {
                    sParrafo = "R.F.C. " + sEmisorRfc;
                }

                if (!string.IsNullOrEmpty(sEmpresaRFC))
                {
                    sParrafo = sParrafo + ", C.U.R.P. " + sEmpresaRFC;
                }

                // The RFC line is printed only if at least one of the two values was present.
                if (!string.IsNullOrEmpty(sParrafo))
                    sb.Append(EscribirLineaTique(sParrafo, false, "center"));

                // The reset is required; otherwise the next address line would start with the RFC
                // text.
                sParrafo = string.Empty;

                if (!string.IsNullOrEmpty(sEmisorCalle))
                {
                    sParrafo = sEmisorCalle;
                }

                // Exterior and interior numbers are joined with a space; the colony follows after
                // a comma.
                if (!string.IsNullOrEmpty(sEmisorNumeroExterior))
                {
                    sParrafo = sParrafo  + " " + sEmisorNumeroExterior;
                }

                if (!string.IsNullOrEmpty(sEmisorNumeroInterior))
                {
                    sParrafo = sParrafo  + " " + sEmisorNumeroInterior;
                }

                if (!string.IsNullOrEmpty(sEmisorColonia))
                {
                    sParrafo = sParrafo + ", " + sEmisorColonia;
                }
                if (!string.IsNullOrEmpty(sParrafo))
                    sb.Append(EscribirLineaTique(sParrafo, false, "center"));

                sParrafo = string.Empty;

                // The city is printed only when it differs from the municipality, ignoring case,
                // so a place whose city and municipality match appears once. Both strings must be
                // non-null here.
                if (!sEmisorCiudad.ToUpper().Equals(sEmisorMunicipio.ToUpper()))
                {
                    if (!string.IsNullOrEmpty(sEmisorCiudad))
                    {
                        sParrafo = sEmisorCiudad + ", ";
                    }
                }
                if (!string.IsNullOrEmpty(sEmisorMunicipio))
                {
                    sParrafo = sParrafo + sEmisorMunicipio + ", ";
                }

                if (!string.IsNullOrEmpty(sEmisorEstado))
                {
                    sParrafo += sEmisorEstado;
                }

                if (!string.IsNullOrEmpty(sParrafo))
                    sb.Append(EscribirLineaTique(sParrafo, false, "center"));

                sParrafo = string.Empty;
                if (!string.IsNullOrEmpty(sEmisorPais))
                {
                    sParrafo = sEmisorPais;
                }

                // With an empty country the line starts with ", C.P.".
                if (!string.IsNullOrEmpty(sEmisorCodigoPostal))
                {
                    sParrafo = sParrafo + ", C.P. " + sEmisorCodigoPostal;
                }

                if (!string.IsNullOrEmpty(sParrafo))
                    sb.Append(EscribirLineaTique(sParrafo, false, "center"));

                sParrafo = string.Empty;
                // Telephone, web reference, address reference and slogan each get their own
                // centered line; only the slogan is bold.
                if (!string.IsNullOrEmpty(sEmpresaTelefono))
                {
                    sb.Append(EscribirLineaTique(sEmpresaTelefono, false, "center"));
                }

                if (!string.IsNullOrEmpty(sEmpresaReferencia))
                {
                    sb.Append(EscribirLineaTique(sEmpresaReferencia, false, "center"));
                }

                if (!string.IsNullOrEmpty(sEmisorReferencia))
                {
                    sb.Append(EscribirLineaTique(sEmisorReferencia, false, "center"));
                }

                if (!string.IsNullOrEmpty(sEmpresaLema))
                {
                    sb.Append(EscribirLineaTique(sEmpresaLema, true, "center"));
                }

                #endregion EMISOR

                // For branches that are not EsEmpDom, the place of issue comes from the branch
                // address and is right-aligned. Its pieces are joined directly with no separators.
                // This path reads Sucursal.Direccion.Ciudad and Municipio directly, so the branch
                // must have an address with both values set.
                if (!compra.Sucursal.EsEmpDom)
                {
                    // The branch city is dropped when it equals the municipality after trimming
                    // and ignoring case, so the municipality is not repeated.
                    if (compra.Sucursal.Direccion.Ciudad.Trim().ToString().ToUpper().Equals(compra.Sucursal.Direccion.Municipio.Trim().ToString().ToUpper()))
                        sSucursalCiudad = string.Empty;

                    sb.Append(EscribirLineaTique("Lugar de Expedición: " +
                        (!string.IsNullOrEmpty(sSucursalCalle) ? sSucursalCalle : string.Empty) +
                        (!string.IsNullOrEmpty(sSucursalNoExterior) ? sSucursalNoExterior : string.Empty) +
                        (!string.IsNullOrEmpty(sSucursalNoInterior) ? sSucursalNoInterior : string.Empty) +
                        (!string.IsNullOrEmpty(sSucursalColonia) ? sSucursalColonia : string.Empty) +
                        (!string.IsNullOrEmpty(sSucursalCiudad) ? sSucursalCiudad : string.Empty) +
                        (!string.IsNullOrEmpty(sSucursalMunicipio) ? sSucursalMunicipio : string.Empty) +
                        (!string.IsNullOrEmpty(sSucursalEstado) ? sSucursalEstado : string.Empty) +
                        (!string.IsNullOrEmpty(sSucursalCodigoPostal) ? sSucursalCodigoPostal : string.Empty) +
                        (!string.IsNullOrEmpty(sSucursalTelefono) ? sSucursalTelefono : string.Empty), false, "right"));
                }
                else
                {
                    // For EsEmpDom branches, the place of issue uses the company's city, falls
                    // back to its municipality when the city is empty, and is followed by the
                    // state.
                    string strCiudad = string.Empty;
                    if (string.IsNullOrEmpty(sEmisorCiudad))
                    {
                        strCiudad = sEmisorMunicipio;
                    }
                    else
                    {
                        strCiudad = sEmisorCiudad;
                    }
                    // The line is written when either part exists; with only the state, it reads
                    // "Lugar de Expedición: , " followed by the state.
                    if (!string.IsNullOrEmpty(strCiudad) || !string.IsNullOrEmpty(sEmisorEstado))
                    {
                        sb.Append(EscribirLineaTique("Lugar de Expedición: " +
                                (strCiudad) + ", " +
                                (sEmisorEstado)
                                , false, "right"));
                    }
                }
                #region DOCUMENTO, FECHA
                // An empty linea acts as a blank separator line on the ticket; the same call
                // recurs between sections.
                sb.Append(EscribirLineaTique("", false, "left"));
               // The series and folio are concatenated with no separator.
               sb.Append(EscribirLineaTique(sTipoDocumento + ":  " + sSerie + sNoDocumento, true, "right"));
                sb.Append(EscribirLineaTique("Fecha: " + sFechaHora, true, "right"));
                #endregion DOCUMENTO, FECHA
                #region PROVEEDOR
                // The supplier block is left-aligned, unlike the centered issuer header.
                sb.Append(EscribirLineaTique("Proveedor: ", true, "left"));

                if (!string.IsNullOrEmpty(sProveedorNombre))
                {
                    sb.Append(EscribirLineaTique(sProveedorNombre, false, "left"));
                }
                    
                if (!string.IsNullOrEmpty(sProveedorCalle))
                {
                    sParrafo = sProveedorCalle;
                }

                if (!string.IsNullOrEmpty(sProveedorNoExterior))
                {
                    sParrafo = sParrafo + " " + sProveedorNoExterior;
                }

                if (!string.IsNullOrEmpty(sProveedorNoInterior))
                {
                    sParrafo = sParrafo + " " + sProveedorNoInterior;
                }
                // The street line of the supplier follows the same collect-then-print pattern as
                // the issuer header.
                if (!string.IsNullOrEmpty(sParrafo))
                    sb.Append(EscribirLineaTique(sParrafo, false, "left"));

                sParrafo = string.Empty;
                if (!string.IsNullOrEmpty(sProveedorColonia))
                {
                    sb.Append(EscribirLineaTique(sProveedorColonia, false, "left"));
                }

                // Same city/municipality deduplication as the issuer, ignoring case.
                if (!sProveedorCiudad.ToUpper().Equals(sProveedorMunicipio.ToUpper()))
                {
                    if (!string.IsNullOrEmpty(sProveedorCiudad))
                    {
                        sParrafo = sProveedorCiudad + ", ";
                    }
                }
                if (!string.IsNullOrEmpty(sProveedorMunicipio))
                {
                    sParrafo = sParrafo + sProveedorMunicipio;
                }

                if (!string.IsNullOrEmpty(sProveedorEstado))
                {
                    sParrafo = sParrafo + ", " + sProveedorEstado;
                }
                if (!string.IsNullOrEmpty(sParrafo))
                    sb.Append(EscribirLineaTique(sParrafo, false, "left"));

                sParrafo = string.Empty;
                if (!string.IsNullOrEmpty(sEmisorPais))
                {
                    sParrafo = sEmisorPais;
                }

                if (!string.IsNullOrEmpty(sProveedorCodigoPostal))
                {
                    sParrafo = sParrafo + ", C.P. " + sProveedorCodigoPostal;
                }

                if (!string.IsNullOrEmpty(sParrafo))
                    sb.Append(EscribirLineaTique(sParrafo, false, "left"));

                sParrafo = string.Empty;
                // The RFC, CURP and supplier code share one line, with the code placed after a run
                // of spaces.
                if (!string.IsNullOrEmpty(sProveedorRFC))
                {
                    sParrafo = "R.F.C. " + sProveedorRFC;
                }

                if (!string.IsNullOrEmpty(sProveedorCURP))
                {
                    sParrafo = sParrafo + ", C.U.R.P. " + sProveedorCURP;
                }


                if (!string.IsNullOrEmpty(sProveedorCodigo))
                {
                    sParrafo = sParrafo + "                    Código: " + sProveedorCodigo;
                }

                if (!string.IsNullOrEmpty(sParrafo))
                    sb.Append(EscribirLineaTique(sParrafo, false, "left"));

                if (!string.IsNullOrEmpty(sProveedorReferencia))
                {
                    sb.Append(EscribirLineaTique(sProveedorReferencia, false, "left"));
                }

                #endregion PROVEEDOR

                sParrafo = string.Empty;

                // Column headings print only when there are detail rows. They use the same format
                // strings as EscribirLineaTiqueConceptos so headings align with the 56-character
                // item rows.
                if (compra.Detalle.Count > 0)
                {
                    sb.Append(EscribirLineaTique("", false, "left"));
                    sb.Append(EscribirLineaTique(string.Format("{0,-15}{1,-41}", Truncar("Código", 14), Truncar("Descripción", 40)), true, "left"));
                    sb.Append(EscribirLineaTique(string.Format("{0,-7}{1,-18}{2,9}{3,11}{4,11}", string.Empty, string.Empty, Truncar("Cantidad", 8), Truncar("Precio", 10), Truncar("Importe", 10)), true, "left"));
                }

                #region CONCEPTOS
                // Each detail produces two ticket lines. The first holds the code and description.
                // The second leaves the first two columns blank and shows the quantity, PrecioBase
                // in the price column and Subtotal in the amount column. Both amounts use
                // "#,##0.00"; for example, 1234.5 becomes "1,234.50".
                foreach (CompraDetalle detalle in compra.Detalle)
                {
                    sArticuloCodigo = detalle.Articulo.Clave;
                    sArticuloDescripcion = detalle.Descripcion;
                    decimal fArticuloValorUnitario = detalle.Subtotal;
                    sArticuloValorUnitario = fArticuloValorUnitario.ToString("#,##0.00");
                    sArticuloCantidad = detalle.Cantidad1.ToString();
                    decimal fArticuloValor = detalle.PrecioBase;
                    sArticuloValor = fArticuloValor.ToString("#,##0.00");
                    sb.Append(EscribirLineaTique(EscribirLineaTiqueConceptos(sArticuloCodigo, sArticuloDescripcion, sArticuloCantidad, sArticuloValor, sArticuloValorUnitario, 1), false, "left"));
                    sb.Append(EscribirLineaTique(EscribirLineaTiqueConceptos(string.Empty, string.Empty, sArticuloCantidad, sArticuloValor, sArticuloValorUnitario, 2), false, "left"));
                }

                // A blank line closes the item list only when items were printed.
                if (compra.Detalle.Count > 0)
                {
                    sb.Append(EscribirLineaTique("", false, "left"));
                }
                #endregion CONCEPTOS
                #region TOTALES

                // Amounts are parsed back from their text and reformatted with thousands
                // separators and two decimals. This relies on ToString and Convert.ToDecimal using
                // the same culture.
                if (!string.IsNullOrEmpty(sTotalSubtotal))
                {
                    decimal fTotalSubtotal = Convert.ToDecimal(sTotalSubtotal);
                    sb.Append(EscribirLineaTique(EscribirLineaTiqueTotal("Subtotal", fTotalSubtotal.ToString("#,##0.00")), false, "left"));
                }
                if (!string.IsNullOrEmpty(sTotalDescuento))
                {
                    sb.Append(EscribirLineaTique(EscribirLineaTiqueTotal("Descuento", Convert.ToDecimal(sTotalDescuento).ToString("#,##0.00")), false, "left"));
                }

                // Scans every tax of every detail: type "T" marks a 0% IVA and type "E" marks an
                // exempt IVA. These flags matter only when no IVA was transferred.
                bool bTotalIVA0 = false;
                bool bTotalIVAExento = false;
                foreach (CompraDetalle compradetalle in compra.Detalle)
                {
                    foreach (CompraImpuesto cfdiimpuesto in compradetalle.Impuestos)
                    {
                        switch (cfdiimpuesto.Tipo)
                        {
                            case "T":
                                bTotalIVA0 = true;
                                break;
                            case "E":
                                bTotalIVAExento = true;
                                break;
                        }
                    }
                }

                // At most one IVA line is printed. A positive transferred IVA is labeled 16%.
                // Otherwise a 0% line takes precedence over an exempt line when both kinds occur,
                // and either one shows 0.00.
                if (!string.IsNullOrEmpty(sTotalIvaTrasladado))
                {
                    sb.Append(EscribirLineaTique(EscribirLineaTiqueTotal("IVA 16%", Convert.ToDecimal(sTotalIvaTrasladado).ToString("#,##0.00")), false, "left"));
                }
                else if (bTotalIVA0)
                {
                    sb.Append(EscribirLineaTique(EscribirLineaTiqueTotal("IVA 0%", Convert.ToDecimal(0).ToString("#,##0.00")), false, "left"));
                }
                else if (bTotalIVAExento)
                {
                    sb.Append(EscribirLineaTique(EscribirLineaTiqueTotal("IVA Exento", Convert.ToDecimal(0).ToString("#,##0.00")), false, "left"));
                }

                // IEPS, retained ISR and retained IVA each print only when their amount was
                // positive.
                if (!string.IsNullOrEmpty(sTotalIepsTrasladado))
                {
                    sb.Append(EscribirLineaTique(EscribirLineaTiqueTotal("IEPS", Convert.ToDecimal(sTotalIepsTrasladado).ToString("#,##0.00")), false, "left"));
                }

                if (!string.IsNullOrEmpty(sTotalIsrRetenido))
                {
                    sb.Append(EscribirLineaTique(EscribirLineaTiqueTotal("ISR Retenido", Convert.ToDecimal(sTotalIsrRetenido).ToString("#,##0.00")), false, "left"));
                }

                if (!string.IsNullOrEmpty(sTotalIvaRetenido))
                {
                    sb.Append(EscribirLineaTique(EscribirLineaTiqueTotal("IVA Retenido", Convert.ToDecimal(sTotalIvaRetenido).ToString("#,##0.00")), false, "left"));
                }

                // Total always prints, because its text was set unconditionally.
                if (!string.IsNullOrEmpty(sTotalTotal))
                {
                    sb.Append(EscribirLineaTique(EscribirLineaTiqueTotal("Total", Convert.ToDecimal(sTotalTotal).ToString("#,##0.00")), false, "left"));
                }
                #endregion TOTALES
                #region IMPORTE EN LETRAS
                // For currencies of type "Extranjera", the words "PESOS " and "PESO " are removed
                // from the converter output.
                if (!string.IsNullOrEmpty(sTipoMoneda))
                {
                    if (sTipoMoneda.Equals("Extranjera"))
                    {
                        sImporteLetra = sImporteLetra.Replace("PESOS ", "");
                        sImporteLetra = sImporteLetra.Replace("PESO ", "");
                    }
                }
                if (!string.IsNullOrEmpty(sImporteLetra))
                {
                    if (!string.IsNullOrEmpty(sImporteLetraCentavos))
                    {
                        // Length - (Length - IndexOf("/") + 2) simplifies to IndexOf("/") - 2. The
                        // text is therefore cut just before the two characters preceding the first
                        // slash, and the cents suffix is appended. For example, a slash at index
                        // 30 keeps characters 0 through 27. This requires a slash at index 2 or
                        // later.
                        sImporteLetra = sImporteLetra.Substring(0, sImporteLetra.Length - (sImporteLetra.Length - sImporteLetra.IndexOf("/") + 2)) + sImporteLetraCentavos;
                    }
                    sb.Append(EscribirLineaTique("", false, "left"));
                    sb.Append(EscribirLineaTique("SON: " + sImporteLetra, false, "left"));
                    // The exchange-rate line follows the amount in words and is blank when no rate
                    // text was set.
                    sb.Append(EscribirLineaTique(sTipoCambio, false, "left"));
                    sb.Append(EscribirLineaTique("", false, "left"));
                }
                #endregion IMPORTE EN LETRAS
                #region METODO DE PAGO
                // The payment method, validity, fiscal and status legends are centered and bold,
                // in that order.
                if (!string.IsNullOrEmpty(sMetodoPago))
                {
                    sb.Append(EscribirLineaTique(sMetodoPago, true, "center"));
                }
                #endregion METODO DE PAGO
                #region VIGENCIA
                if (!string.IsNullOrEmpty(sLeyendaVigencia))
                {
                    sb.Append(EscribirLineaTique(sLeyendaVigencia, true, "center"));
                }
                #endregion VIGENCIA
                #region LEYENDAS FISCALES
                if (!string.IsNullOrEmpty(sLeyendaFiscal))
                {
                    sb.Append(EscribirLineaTique(sLeyendaFiscal, true, "center"));
                }
                #endregion LEYENDAS FISCALES
                #region LEYENDA TERMINO PAGO
                if (!string.IsNullOrEmpty(sLeyendaEstatus))
                {
                    sb.Append(EscribirLineaTique(sLeyendaEstatus, true, "center"));
                }
                #endregion LEYENDA TERMINO PAGO
                #region NUM APROBACION FOLIO
                // A blank line always precedes the approval number, which prints when the folio
                // lookup produced non-empty text.
                sb.Append(EscribirLineaTique("", false, "left"));
                if (!string.IsNullOrEmpty(sNoAprobacion))
                {
                    if (!string.IsNullOrEmpty(sNoAprobacion))
                    {
                        sParrafo = "No. de Aprobación: " + sNoAprobacion;
                    }
                    sb.Append(EscribirLineaTique(sParrafo, false, "left"));
                    sParrafo = string.Empty;
                }
                #endregion NUM APROBACION FOLIO
                //Condicion/Observaciones
                if (!string.IsNullOrEmpty(sCondicion))
                {
                    // Observations come last, after a blank line, and are centered.
                    sb.Append(EscribirLineaTique("", false, "left"));
                    sb.Append(EscribirLineaTique(sCondicion, false, "center"));
                }
                // The closing tag is written only inside the found-purchase branch, together with
                // the opening tag.
                sb.Append("</Documento>");
                #endregion FIN CONTRUCCION DEL CFD DE TICKET
            }
            // Returns the accumulated markup, or an empty string when no purchase was found.
            return sb.ToString();
        }

        #endregion ObtenerTique

        #region Metodos de ayuda Ticket

        /// <summary>
        /// Wraps one text in a &lt;linea&gt; element with underline fixed at 0, the given
        /// alignment, and bold written as 1 or 0. The text is inserted as is.
        /// </summary>
        private static string EscribirLineaTique(string strDato, bool bBold = false, string strAlign = "left")
        {
            int iCursiva = 0;
            if (bBold)
                iCursiva = 1;
            return "<linea underline=*0* align=*" + strAlign + "* bold=*" + (iCursiva.ToString()) + "*>" + strDato + "</linea>";
        }

        /// <summary>
        /// Builds one of the two fixed-width rows of an item. iRenglon 1 pads the code to 15 and
        /// the description to 41, for 56 characters. Any other value gives columns of 7 and 18
        /// left-aligned and 9, 11 and 11 right-aligned, also 56 characters. Cutting each value to
        /// one less than its width keeps at least one space between columns; for example, a
        /// 20-character code prints its first 14 characters and a space.
        /// </summary>
        private static string EscribirLineaTiqueConceptos(string strCodigo, string strDescripcion, string strCantidad, string strPrecio, string strImporte, int iRenglon = 1)
        {
            if (iRenglon.Equals(1))
            {
                return string.Format("{0,-15}{1,-41}",
                                Truncar(strCodigo, 14),
                                Truncar(strDescripcion, 40));
            }
            else
                return string.Format("{0,-7}{1,-18}{2,9}{3,11}{4,11}",
                           Truncar(strCodigo, 6),
                                Truncar(strDescripcion, 17),
                                Truncar(strCantidad, 8),
                                Truncar(strPrecio, 10),
                                Truncar(strImporte, 10));
        }

        // Método que crea la linea de total usada para ticket
        private static string EscribirLineaTiqueTotal(string strDescripcion, string strImporte)
        {
            // Right-aligns the label in a width of its length plus 28, so 28 spaces precede it.
            // The amount is then right-aligned in the remaining 28 minus label length. For "Total"
            // and "1,234.50" this gives 28 spaces, "Total", 15 spaces and the amount, 56
            // characters in all. A label longer than 28 makes the second width negative, which
            // left-aligns the amount.
            int ancho = strDescripcion.Length + 28;
            int relleno = 28 - strDescripcion.Length;
            return string.Format("{0," + ancho + "}{1," + relleno + "}", strDescripcion, strImporte);
        }

        /// <summary>
        /// Cuts the text to at most iLength characters and returns shorter text unchanged. The
        /// source must be non-null, because Length is read directly.
        /// </summary>
        private static string Truncar(string strSource, int iLength)
        {
            if (strSource.Length > iLength)
            {
                strSource = strSource.Substring(0, iLength);
            }
            return strSource;
        }
        #endregion

        /// <summary>
        /// método que regresa un objeto de compra detalle con información requerida
        /// </summary>
        /// <param name="idEmpresa">Empresa</param>
        /// <param name="idSucursal">Sucursal</param>
        /// <param name="idProveedor">Proveedor</param>
        /// <param name="facturaProveedor">Factura Proveedor</param>
        /// <returns></returns>
        public CompraCXPDetalle ObtenerCompraCXPDetalle(int idEmpresa, int idSucursal, int idProveedor, string facturaProveedor)
        {
            // Resolves the database service by name and runs both queries inside the transaction
            // NHibernateHelper reports as current.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _ServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // A new object is returned even when nothing matches. In that case Total is 0 and
            // Serie and Folio keep their default values.
            CompraCXPDetalle nuevo = new CompraCXPDetalle();

            // A null invoice number is treated as empty, and single quotes are doubled so the
            // value stays inside the SQL string literal it is concatenated into.
            string facturaFiltro = (facturaProveedor ?? string.Empty).Replace("'", "''");

            //obtenermos el total
            decimal total = (decimal)_ServiciosBaseDatos.ExecuteScalar(transaction, "select isnull((select sum(isnull(det.importeAbono,0)) - sum(isnull(det.importeCargo,0)) from tblMovimientosCXPDetalle det inner join tblMovimientosCXP cxp on cxp.id = det.idMovimientoCXP where rtrim(ltrim(isnull(facturaProveedor,''))) = '" + facturaFiltro + "' and det.idProveedor = " + idProveedor + " and cxp.idEmpresa = " + idEmpresa + " and idSucursal = " + idSucursal + "),0)");

            //obtenemos la serie y el folio

            System.Data.DataTable dt = _ServiciosBaseDatos.ObtenerDataTable(transaction, "select top 1 isnull(det.docuSerie,''), det.docuNumero from tblMovimientosCXPDetalle det inner join tblMovimientosCXP cxp on cxp.id = det.idMovimientoCXP where det.cargoAbono = 'A' and ltrim(rtrim(isnull(facturaProveedor,''))) = '" + facturaFiltro + "' and det.idProveedor = " + idProveedor + " and cxp.idEmpresa = " + idEmpresa + " and idSucursal = " + idSucursal);

            //validamos si encontro el registro correspondiente
            if (dt.Rows.Count > 0)
            {
                // Series and folio come from the first abono ("A") row found with the same
                // filters. A null series is returned as empty through isnull, and docuNumero must
                // unbox to long.
                nuevo.Serie = dt.Rows[0][0].ToString();
                nuevo.Folio = (long)dt.Rows[0][1];
            }

            // The total is the sum of abono amounts minus the sum of cargo amounts for this
            // supplier invoice in this company and branch, with the invoice compared after
            // trimming spaces. The outer isnull gives 0 when no row matches; for example, abonos
            // of 1,000 and cargos of 400 give 600.
            nuevo.Total = total;

            return nuevo;
        }

        /// <summary>
        /// obtiene la informacion para el reporte de compras diarias
        /// </summary>
        /// <param name="fechaInicio"></param>
        /// <param name="fechaFin"></param>
        /// <param name="sbWhere"></param>
        /// <param name="sbOrderBy"></param>
        /// <param name="parametros"></param>
        /// <param name="monedaNacional"></param>
        /// <returns>Devuelve la información del reporte de comprasDiariasSI</returns>
        public IList<object> ObtenerComprasDiariasSL(string fechaInicio, string fechaFin, StringBuilder sbWhere, StringBuilder sbOrderBy, string[] parametros, bool monedaNacional = false)
        {
            // The database service and transaction are used only for the two profile queries
            // below.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _ServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // Reads the current user's profile restrictions: a list of voucher-type claves and a
            // list of purchase series, each empty when unset.
            String tiposPerfil = (string)_ServiciosBaseDatos.ExecuteScalar(transaction, "select isnull(tiposComprobantesCompra,'') from tblPerfiles as p where p.id  = (select idPerfil from tblUsuarios as u where u.id =" + sm.idUsuario + ")");
            String seriesPerfil = (string)_ServiciosBaseDatos.ExecuteScalar(transaction, "select isnull(seriesCompra,'') from tblPerfiles as p where p.id  = (select idPerfil from tblUsuarios as u where u.id =" + sm.idUsuario + ")");

            String where = "";
            // A non-empty type list becomes a condition prefix ending in "and ". For example,
            // "1,3" gives " c.TipoComprobanteCompra.Clave in( 1,3 ) and ".
            if (!string.IsNullOrEmpty(tiposPerfil))
            {
                where = " c.TipoComprobanteCompra.Clave in( " + tiposPerfil + " ) and ";
            }

            // si la consulta es <> de Ventas por categoria, se ejecuta la forma normal
            IList<object> listaCompras = new List<object>();
            // parametros[3] equal to "5" or "6" selects the per-category report; any other value
            // runs the regular daily report. The category path reads indexes 3 to 5 and the
            // regular path reads up to index 13, so the array must be long enough for the chosen
            // path.
            if (parametros.GetValue(3).ToString() == "5" || parametros.GetValue(3).ToString() == "6")
            {
                // Every ORDER BY key uses this ascending direction.
                string sTipoOrden = "asc";


                // Dates are read by position: characters 0–3 give the year, 5–6 the month and 8–9
                // the day. The strings therefore need a year-month-day layout with one-character
                // separators; otherwise Convert or DateTime throws.
                DateTime fInicio = new DateTime(Convert.ToInt32(fechaInicio.Substring(0, 4)), Convert.ToInt32(fechaInicio.Substring(5, 2)), Convert.ToInt32(fechaInicio.Substring(8, 2)));
                DateTime fFin = new DateTime(Convert.ToInt32(fechaFin.Substring(0, 4)), Convert.ToInt32(fechaFin.Substring(5, 2)), Convert.ToInt32(fechaFin.Substring(8, 2)));

                string sVendedor = "";
                string sCliente = "";

                // parametros[5] picks the grouping field. "2" passes the supplier clave as
                // sCliente and "3" passes the vendor clave as sVendedor; other values leave both
                // empty.
                switch (parametros.GetValue(5).ToString().Trim())
                {
                    case "2":
                        sCliente = "c.Proveedor.Clave";
                        break;
                    case "3":
                        sVendedor = "c.Vendedor.Clave";
                        break;
                }

                //Imprimir los registros que solo han sido agrupados
                sbOrderBy = new StringBuilder();
                // The caller's ORDER BY is replaced by one built here.
                sbOrderBy.Append(" order by ");

                //Ordenar por sucursal
                if (parametros.GetValue(4).ToString().Trim() == "1")
                {
                    // parametros[4] equal to "1" puts company and branch first in the sort.
                    sbOrderBy.Append(string.Format("{0} {1}, {2} {1}, ", "c.Empresa.Clave", sTipoOrden, "c.Sucursal.Clave"));
                }

                //ordenar por vendedor
                if (parametros.GetValue(5).ToString().Trim() == "3")
                {
                    // The vendor key comes before the category keys, while the supplier key comes
                    // after them.
                    sbOrderBy.Append(string.Format("{0} {1}, ", "c.Vendedor.Clave", sTipoOrden));
                }

                // The cc and ca claves are always part of the sort.
                sbOrderBy.Append(string.Format("{0} {1}, ", "cc.Clave", sTipoOrden));
                sbOrderBy.Append(string.Format("{0} {1}, ", "ca.Clave", sTipoOrden));

                //ordenar por cliente
                if (parametros.GetValue(5).ToString().Trim() == "2")
                {
                    sbOrderBy.Append(string.Format("{0} {1}, ", "c.Proveedor.Clave", sTipoOrden));
                }

                // The article clave is always the last key and the only one without a trailing
                // comma. For example, parametros[4]="1" and [5]="2" produce " order by
                // c.Empresa.Clave asc, c.Sucursal.Clave asc, cc.Clave asc, ca.Clave asc,
                // c.Proveedor.Clave asc, cd.Articulo.Clave asc ".
                sbOrderBy.Append(string.Format("{0} {1} ", "cd.Articulo.Clave", sTipoOrden));

                // The category query receives the parsed dates, the caller's filter, the new
                // ordering, the grouping fields and the trimmed parametros[4].
                listaCompras = _DAO.obtenerComprasDiarasCategoria(fInicio, fFin, sbWhere.ToString(), sbOrderBy.ToString(), sVendedor, sCliente, parametros.GetValue(4).ToString().Trim());
            }
            else
            {
                // The regular report keeps the caller's ORDER BY and passes the date strings
                // unparsed, together with parametros[13], the grouping option, the
                // national-currency flag and the profile restriction prefix.
                listaCompras = _DAO.ObtenerComprasDiarias(fechaInicio, fechaFin, sbWhere.ToString(), sbOrderBy.ToString(),
                                                          parametros.GetValue(13).ToString(),
                                                          parametros.GetValue(5).ToString().Trim(), monedaNacional,
                                                          where);
            }


            // Returns whichever list the chosen DAO call produced.
            return listaCompras;
        }
    }
}
