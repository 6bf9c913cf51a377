/*
 * Builds the printable report for a purchase document and returns where the generated file sits.
 * ImprimirDocumentoCompra resolves its collaborators by name from the Spring context and reads
 * per-company, per-branch switches through ObtenerDiversos. It fills the entity with issuer,
 * supplier, consignee and branch data, then builds per-line rows, tax transfer and withholding
 * lists and an addenda object. The addenda is serialized to XML and passed with many scalar fields
 * to GenerarEsquema10 or GenerarEsquema10Razonado. Only a series whose scheme key is 10 produces a
 * file. The entity is changed along the way (Impreso, TextoComentario, line descriptions, report
 * name and path), so callers see those changes after the call returns.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Handlers;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using CFDException = VelleLio.CFD.CFDException;
using t_Ubicacion = VelleLio.CFD.Core.t_Ubicacion;
using Addenda = VelleLio.CFD.Core.Addendas.VelleLio;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCompra : ServiciosBarraBotones<Compra, long>, IServiciosCompra
    {
        #region Imprimir

        /// <summary>
        /// Only some parameters steer this body. esRazonado together with a non-empty razones
        /// selects the reasoned generator. esEnviarCorreo bypasses the print-once lock, clears
        /// razones and makes the result absolute. cargosExtrasSubtotales and imprimirComoInventario
        /// change how amounts are chosen for inventory-type documents. noManejaCosto selects the
        /// series' second format, and esAvisoPago with fechaAviso turns the print into a payment
        /// notice. The return value is the generated report's path, or an empty one when no report
        /// was produced.
        /// </summary>
        public string ImprimirDocumentoCompra(Compra oEntity, bool bEsUpdate = false,
            bool bEjecutarEsquema = false, bool bValidarCSD = true, bool esRazonado = false, string razones = "",
            bool esEnviarCorreo = false, bool cargosExtrasSubtotales = false, bool imprimirComoInventario = true,
            bool noManejaCosto = false, bool esAvisoPago = false, string fechaAviso = "")
        {
            // Each collaborator is looked up by its registered object name on every call and cast
            // to its interface. The names must match the container configuration exactly. If an
            // object registered under one of these names does not implement the interface, the
            // cast throws InvalidCastException before any printing work starts, so a bad
            // registration fails the whole call early rather than halfway.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSucursal iServiciosSucursal =
                (IServiciosSucursal) ctx.GetObject("ServiciosSucursal");
            IServiciosArticuloServicio serviciosArticuloServicio =
                (IServiciosArticuloServicio) ctx.GetObject("ServiciosArticuloServicio");
            IServiciosBaseDatos serviciosBaseDatos =
                (IServiciosBaseDatos) ctx.GetObject("ServiciosBaseDatos");
            IServiciosCFD serviciosCFD =
                (IServiciosCFD) ctx.GetObject("ServiciosCFD");
            IServiciosSerieFolioComprobanteCompra serviciosSerieFolioComprobante =
                (IServiciosSerieFolioComprobanteCompra) ctx.GetObject("ServiciosSerieFolioComprobanteCompra");
            IServiciosEmpresa serviciosEmpresa =
                (IServiciosEmpresa) ctx.GetObject("ServiciosEmpresa");
            IServiciosConductoEntrega serviciosConducto =
                (IServiciosConductoEntrega) ctx.GetObject("ServiciosConductoEntrega");
            IServiciosConsignadoA serviciosConsignadoA =
                (IServiciosConsignadoA) ctx.GetObject("ServiciosConsignadoA");
            IServiciosProveedor serviciosProveedor =
                (IServiciosProveedor) ctx.GetObject("ServiciosProveedor");
            IServiciosFormaPago serviciosFormaPago =
                (IServiciosFormaPago) ctx.GetObject("ServiciosFormaPago");
            IServiciosMetodoPago serviciosMetodoPago =
                (IServiciosMetodoPago) ctx.GetObject("ServiciosMetodoPago");
            IServiciosMoneda serviciosMoneda =
                (IServiciosMoneda) ctx.GetObject("ServiciosMoneda");
            IServiciosTipoCambio serviciosTipoCambio =
                (IServiciosTipoCambio) ctx.GetObject("ServiciosTipoCambio");
            IServiciosTipoComprobanteCompra serviciosTipoComprobanteCompra =
                (IServiciosTipoComprobanteCompra) ctx.GetObject("ServiciosTipoComprobanteCompra");
            IServiciosUsuario serviciosUsuario =
                (IServiciosUsuario) ctx.GetObject("ServiciosUsuario");
            IServiciosTractor serviciosTractor =
                (IServiciosTractor) ctx.GetObject("ServiciosTractor");
            IServiciosRemolque serviciosRemolque =
                (IServiciosRemolque) ctx.GetObject("ServiciosRemolque");
            IServiciosConfiguracionGlobal
                serviciosConfiguracionGlobal =
                    (IServiciosConfiguracionGlobal)
                        ctx.GetObject("ServiciosConfiguracionGlobal");
            IServiciosPerfil serviciosPerfil =
                (IServiciosPerfil) ctx.GetObject("ServiciosPerfil");
            IServiciosOrigenDestino iServiciosOrigenDestino =
                (IServiciosOrigenDestino) ctx.GetObject("ServiciosOrigenDestino");
            IServiciosMovimientoInventario serviciosMovimientosInventario =
                (IServiciosMovimientoInventario) ctx.GetObject("ServiciosMovimientoInventario");
            IServiciosc_FormaPago serviciosFormaPagoSAT =
                (IServiciosc_FormaPago) ctx.GetObject("Serviciosc_FormaPago");
            IServiciosc_UsoCFDI serviciosUsoCFDI =
                (IServiciosc_UsoCFDI) ctx.GetObject("Serviciosc_UsoCFDI");

            // The SessionManager instance supplies idUsuario, used for the reprint permission
            // check, and idBaseDatos, which becomes the first folder of the logo path built
            // further down.
            var manager = new SessionManager();
            var tipoComprobanteCompra = new TipoComprobanteCompra();
            // This transaction is obtained once and shared by most raw SQL reads below: tax keys,
            // article names, vehicle consumption sums and extra-charge settings. Their results
            // therefore reflect the same open unit of work as the rest of the request, including
            // changes it has not committed yet.
            SqlTransaction currentTransaction =
                NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // The series record drives the template file, logo, slogan, observations, tax rate,
            // scheme key and page size. It can be null. A null series sets the scheme key to 99,
            // which skips report generation entirely, so everything inside the scheme-10 branch
            // may dereference serieFolio freely.
            var serieFolio = serviciosSerieFolioComprobante.ObtenerSerieFolioComprobante(oEntity.Empresa.Id,
                oEntity.Sucursal.Id, oEntity.TipoComprobanteCompra.Id, oEntity.Serie);

            #region declaracion de variables

            // These accumulators build the payment-notice columns: the distinct supplier invoices,
            // one source folio per invoice, per-invoice totals and the grand total.
            // facturaAnterior remembers the last invoice seen, so repeats in a sorted list are
            // emitted once.
            string facturasProveedorAP = "";
            string foliosContraRecibo = "";
            string importesContraRecibo = "";
            string totalContraRecibo = "";
            string facturaAnterior = "";
            string datosbancarios = "";
            // usuarioActivo holds the numeric id of the current user. It is filled from the
            // session manager just below and is only read by the reprint permission check.
            int usuarioActivo = 0;
            // iTipoComprobante stays 0 unless the series scheme is 60 or 70. It is passed
            // positionally to the report generator as the document effect id.
            var iTipoComprobante = 0;
            // resultado is the method's return value. It stays empty when no report is generated
            // for the series.
            string resultado = "";

            #endregion

            // idUsuario is converted through its string form. A value that is not a plain integer
            // makes int.Parse throw before any printing work starts.
            usuarioActivo = int.Parse(manager.idUsuario.ToString());
            // This document-type record is read separately from oEntity.TipoComprobanteCompra.
            // Later code reads its AsignarDatosBancarioProv flag and its Tipo.Clave to decide bank
            // data and the visibility of prorrateable lines.
            tipoComprobanteCompra = obtenerTipoComprobanteCompra(oEntity.TipoComprobanteCompra.Id);
            // The entity may arrive carrying only the type Id. A zero Clave or a missing Tipo
            // means the type was not loaded, so it is fetched by Id and replaced. Many later
            // checks read TipoComprobanteCompra.Tipo.Clave without a null guard and depend on this
            // reload.
            if (oEntity.TipoComprobanteCompra.Clave == 0 || oEntity.TipoComprobanteCompra.Tipo == null)
            {
                TipoComprobanteCompra tipocomprobante =
                    serviciosTipoComprobanteCompra.FindById(oEntity.TipoComprobanteCompra.Id);
                oEntity.TipoComprobanteCompra = tipocomprobante;
            }
            // For a payment notice, fechaAviso carries the notice date, optionally followed by '-'
            // and a bank account. Only the text before the first '-' is parsed as the emission
            // date, with the current culture, so the date part must not contain '-' itself.
            if (esAvisoPago)
            {
                oEntity.FechaEmision = DateTime.Parse(fechaAviso.Split('-')[0]);
                // When a second segment exists, it becomes CuentaBancoProveedor. The EsEvmevia
                // branch later prints it in each concept's CampoCatorce.
                if (fechaAviso.Split('-').Length > 1) oEntity.CuentaBancoProveedor = fechaAviso.Split('-')[1];
            }

            #region imprimir una vez

            // Printing is allowed by default. When the "print once" setting exists, its boolean is
            // inverted: a stored "True" means the document may only be printed once.
            bool puedeImprimir = true;
            // ObtenerDiversos looks up one configuration row by field name, company and branch.
            // The code treats a null result as "not configured" and keeps the default. The same
            // three-key lookup pattern repeats for every switch in this method.
            ConfiguracionGlobal diversosImprimirUnaVez =
                serviciosConfiguracionGlobal.ObtenerDiversos(new[] {"Campo", "Empresa.Id", "Sucursal.Id"},
                    new object[] {"DiversosComprasImprimirUnaVez", oEntity.Empresa.Id, oEntity.Sucursal.Id});
            if (diversosImprimirUnaVez != null)
            {
                // bool.Parse accepts only "True" or "False", ignoring case and surrounding white
                // space. Any other stored text throws FormatException, which escapes through the
                // outer handler as an unhandled error.
                puedeImprimir = !bool.Parse(diversosImprimirUnaVez.Valor);
            }

            // The lock applies only to real prints: sending by mail never blocks and never marks
            // the document as printed.
            if (!puedeImprimir && !esEnviarCorreo)
            {
                // A document already flagged as printed may be printed again only if
                // obtenerImprimirComprobantes grants the current user reprint rights. Otherwise
                // the call stops with a user-facing message.
                if (oEntity.Impreso && !obtenerImprimirComprobantes(usuarioActivo))
                {
                    throw new VelleLioException("El Comprobante ya fue impreso.");
                }
                else
                {
                    // Only the in-memory entity is flagged here. The flag must be kept by whatever
                    // persists the entity after this method returns.
                    oEntity.Impreso = true;
                }
            }

            #endregion

            // When configured, this switch copies its boolean onto the entity, so the template can
            // hide the supplier code. The default comes from the entity itself when the row is
            // missing.
            ConfiguracionGlobal diversosComprasNoImprimirCodigoProvedor =
                serviciosConfiguracionGlobal.ObtenerDiversos(new[] {"Campo", "Empresa.Id", "Sucursal.Id"},
                    new object[] {"DiversosComprasNoImprimirCodigoProvedor", oEntity.Empresa.Id, oEntity.Sucursal.Id});
            if (diversosComprasNoImprimirCodigoProvedor != null)
            {
                oEntity.NoImprimirCodigoProveedor = bool.Parse(diversosComprasNoImprimirCodigoProvedor.Valor);
            }

            string formatoImpresion = serieFolio != null ? serieFolio.FormatoImpresion : string.Empty;
            // observaciones defaults to empty. It reaches the addenda only when the series also
            // has ImprimirObservaciones set.
            string observaciones = "";
            if (serieFolio != null)
            {
                if (serieFolio.Observaciones != null)
                    observaciones = serieFolio.Observaciones;
            }

            // A non-empty list of copied document ids is turned into series-folio text. That text
            // is later printed as "Comp. Copiados:" in the other-conditions block.
            if (!string.IsNullOrEmpty(oEntity.IdsComprobantesCopiados))
            {
                oEntity.SerieFoliosCopiados = obtenerSerieFoliosCopias(oEntity.IdsComprobantesCopiados);
            }


            // Bank details are appended to TextoComentario as an HTML table. This happens only
            // when the document type asks for supplier bank data and the entity's type key is 10.
            // The table reaches the template through ComentarioGlobal.
            if (tipoComprobanteCompra.AsignarDatosBancarioProv)
            {
                if (oEntity.TipoComprobanteCompra.Clave == 10)
                {
                    // The bank data string uses '|' between rows and ',' between cells. For
                    // example "B1,111,222|B2,333" yields two table rows: the first with three
                    // cells, the second with two. Cells after the third are ignored.
                    datosbancarios = obtenerDatosBancosProveedor(oEntity.Proveedor.Id);
                    oEntity.TextoComentario += "<font size=2>Datos Bancarios:</font> ";
                    oEntity.TextoComentario += "<TABLE BORDER = 1 width=600> ";
                    oEntity.TextoComentario += "<tbody>";
                    // The string is split again on every pass and for every cell. An empty string
                    // still yields one row holding a single empty cell, so the table is never
                    // empty.
                    for (int x = 0; x < datosbancarios.Split('|').Count(); x++)
                    {
                        oEntity.TextoComentario += ("<tr><TD WIDTH=200> <font size=2>" +
                                                    datosbancarios.Split('|')[x].Split(',')[0].ToString() +
                                                    "</font></TD> " +
                                                    (
                                                        datosbancarios.Split('|')[x].Split(',').Count() > 1
                                                            ? " <TD WIDTH=200> <font size=2>" +
                                                              datosbancarios.Split('|')[x].Split(',')[1].ToString() +
                                                              "</font></TD> "
                                                            : ""
                                                    ) +
                                                    (
                                                        datosbancarios.Split('|')[x].Split(',').Count() > 2
                                                            ? " <TD WIDTH=200> <font size=2>" +
                                                              datosbancarios.Split('|')[x].Split(',')[2].ToString() +
                                                              "</font></TD> "
                                                            : ""
                                                    ) +
                                                    " </tr>");
                    }

                    // Closing tags are appended after the loop, so the markup stays well formed
                    // for any row count, including a single empty row.
                    oEntity.TextoComentario += "</tbody>";
                    oEntity.TextoComentario += "</TABLE> ";
                }
            }


            // rutaReporte stays empty unless a scheme-10 report is generated. It becomes the
            // relative URL of the output and is the basis for the return value.
            string rutaReporte = string.Empty;
            string tipoEntrega = string.Empty;
            // The purchase formats (Web.config's RutaCompras) and the printed documents (RutaDoctosEmitidos) are
            // folders of the application, as the sales and cheque prints find them.
            string rutaCompras = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Archivos", "Compras") + Path.DirectorySeparatorChar;

            // For two specific company names, inventory-style printing is forced off whatever the
            // caller passed. This changes unit prices, line amounts, tax amounts and which
            // prorrateable lines show.
            if (sm.nombreEmpresa == "EMPRESA ALFA EJEMPLO" || sm.nombreEmpresa == "NOMBRE PERSONA EJEMPLO")
            {
                imprimirComoInventario = false;
            }

            // Any VelleLioException raised in this block is caught below and rethrown as a new
            // exception holding only its message.
            try
            {
                // porcenIva is 0 when there is no series or the series has no tax. It is passed
                // through to the generator.
                decimal porcenIva = serieFolio != null && serieFolio.Impuesto != null ? serieFolio.Impuesto.Tasa : 0;
                // The sentinel 99 for a missing series guarantees that the scheme-10 branch below
                // always has a non-null serieFolio.
                int tipoEsquema = serieFolio == null ? 99 : serieFolio.Esquema.Clave;
                // Only scheme key 10 builds a report. Any other key falls through, leaving
                // rutaReporte empty, so the call returns an empty path (or just the base directory
                // when mailing).
                if (tipoEsquema != 10)
                {
                    //Esquemas propios, no son CFD, CFDI, etc
                }
                else
                {
                    // The issuer record supplies the address, name, RFC and CURP printed as
                    // emitter. Its RFC is copied onto the entity first, because the
                    // internal-transfer receptor below reuses oEntity.Empresa.Rfc.
                    Empresa empresaEmision = serviciosEmpresa.ObtenerEmpresaComoEmisorCFD(oEntity.Empresa.Id, false);

                    oEntity.Empresa.Rfc = empresaEmision.Rfc;
                    // The consignee is reloaded by Id so that its address and RFC are complete
                    // before they are copied onto the entity.
                    var oConsignadoA = oEntity.ConsignadoA != null
                        ? serviciosConsignadoA.ObtenerConsignadoA(oEntity.ConsignadoA.Id)
                        : null;
                    // The receptor ends in one of three states. With a supplier Id above zero it
                    // is loaded from the database. With a supplier Id of zero or less, the
                    // entity's supplier is cleared and the receptor stays null. With no supplier
                    // at all, a synthetic receptor is built.
                    Proveedor receptor = null;
                    if (oEntity.Proveedor != null)
                    {
                        if (oEntity.Proveedor.Id > 0)
                        {
                            receptor = serviciosProveedor.ObtenerProveedorComoReceptor(oEntity.Proveedor.Id);
                        }
                        else
                        {
                            // Clearing the supplier makes every later "Proveedor == null" test
                            // true. This includes the placeholder supplier address block and the
                            // empty Receptor in the addenda. The receptor name and RFC passed to
                            // the generator become empty strings.
                            oEntity.Proveedor = null;
                        }
                    }
                    else
                    {
                        // The synthetic receptor is used for documents without a supplier. Its
                        // values go to the generator but are never copied onto the entity.
                        receptor = new Proveedor();
                        // Under EsEvmevia() or one company name, the receptor gets a generic
                        // foreign-supplier label and the literal RFC shown. Otherwise it is
                        // treated as a transfer between branches.
                        if (EsEvmevia() || sm.nombreEmpresa == "EMPRESA BETA EJEMPLO")
                        {
                            receptor.Nombre = "Proveedor Extranjero";
                            receptor.Rfc = "XEXX010101000";
                        }
                        else
                        {
                            // In the transfer case the company's own RFC is reused. The name reads
                            // origin then destination; for example branches "Centro" and "Norte"
                            // give "De: Centro\nA: Norte". Without a destination branch the second
                            // line stays "A: ".
                            receptor.Rfc = oEntity.Empresa.Rfc;
                            receptor.Nombre = "De: " + oEntity.Sucursal.Nombre + "\nA: " +
                                              (oEntity.SucursalDestino != null ? oEntity.SucursalDestino.Nombre : "");
                            receptor.Direccion = oEntity.Sucursal.Direccion;
                        }
                    }

                    // When EsEmpDom is false, the branch's own address is loaded and attached to
                    // the entity. When it is true, the branch keeps whatever address it had, and
                    // the expedition-address fields below stay empty.
                    var sucursalDTO = iServiciosSucursal.ObtenerSucursalDTOById(oEntity.Sucursal.Id);
                    Direccion direccionSucursal = null;
                    if (!sucursalDTO.EsEmpDom)
                    {
                        direccionSucursal = iServiciosSucursal.ObtenerSucursalDireccion(new Sucursal {Id = oEntity.Sucursal.Id});
                        oEntity.Sucursal.Direccion = direccionSucursal;
                    }

                    // The issuer's data overwrites the entity's company. Logo file name and slogan
                    // come from the series, not the company, so two series of one company can
                    // print different logos.
                    if (empresaEmision != null)
                    {
                        oEntity.Empresa.Direccion = empresaEmision.Direccion;
                        oEntity.Empresa.Nombre = empresaEmision.Nombre;
                        oEntity.Empresa.Rfc = empresaEmision.Rfc;
                        oEntity.Empresa.NombreLogotipo = serieFolio.NombreLogotipo;
                        oEntity.Empresa.Curp = empresaEmision.Curp;
                        oEntity.Empresa.Lema = serieFolio.Lema;
                    }

                    // Only address, name and RFC are copied. Other consignee data, such as
                    // contacts, stays as the entity already had it.
                    if (oConsignadoA != null)
                    {
                        oEntity.ConsignadoA.Direccion = oConsignadoA.Direccion;
                        oEntity.ConsignadoA.Nombre = oConsignadoA.Nombre;
                        oEntity.ConsignadoA.RFC = oConsignadoA.RFC;
                    }

                    // The loaded receptor is copied into the entity only when the entity still has
                    // a supplier, which is true exactly when it was loaded by a positive Id. The
                    // synthetic receptor is not copied.
                    if (receptor != null)
                    {
                        if (oEntity.Proveedor != null)
                        {
                            oEntity.Proveedor.Direccion = receptor.Direccion;
                            oEntity.Proveedor.Nombre = receptor.Nombre;
                            oEntity.Proveedor.Rfc = receptor.Rfc;
                            oEntity.Proveedor.Clave = receptor.Clave;
                            oEntity.Proveedor.Curp = receptor.Curp;
                        }
                    }

                    // The branch name and EsEmpDom from the DTO are copied onto the entity's
                    // branch. Later code reads them through oEntity.Sucursal and through
                    // sucursalDTO after its reassignment.
                    if (sucursalDTO != null)
                    {
                        oEntity.Sucursal.Nombre = sucursalDTO.Nombre;
                        oEntity.Sucursal.EsEmpDom = sucursalDTO.EsEmpDom;
                    }

                    // These locals are passed by position to the generator. Several keep their
                    // initial values in this method, such as metodoPago, condicionesPago,
                    // cuentaPago, especifExtra, cantidadR, textoConceptos and nombreArch.
                    var folio = string.Empty;
                    // fecha starts as the current time but is always replaced by the emission date
                    // before it is used.
                    var fecha = DateTime.Now;
                    long comprobanteImpreso = 0;
                    long comprobanteFuente = 0;
                    var metodoPago = 0;
                    iTipoComprobante = 0;
                    var subTotal = 0m;
                    var total = 0m;
                    var descuento = 0m;
                    // temporal accumulates extra-charge amounts, scaled per ton where a charge
                    // asks for it. It is passed to the generator as its last numeric argument.
                    var temporal = 0m;
                    var condicionesPago = string.Empty;
                    var cuentaPago = string.Empty;
                    var ordenCompraProveedor = string.Empty;
                    var sFechaVencimiento = string.Empty;
                    var serieCsd = string.Empty;
                    var formaPago = string.Empty;
                    var calleEmisor = string.Empty;
                    var municipioEmisor = string.Empty;
                    var estadoEmisor = string.Empty;
                    var paisEmisor = string.Empty;
                    var noExtEmisor = string.Empty;
                    var noIntEmisor = string.Empty;
                    var coloniaEmisor = string.Empty;
                    var localidadEmisor = string.Empty;
                    var referenciaEmisor = string.Empty;
                    var cpEmisor = string.Empty;
                    var internetEmisor = string.Empty;
                    var telefonoEmisor = string.Empty;
                    var curpEmisor = string.Empty;
                    var calleProveedor = string.Empty;
                    var municipioProveedor = string.Empty;
                    var estadoProveedor = string.Empty;
                    var paisProveedor = string.Empty;
                    var noExtProveedor = string.Empty;
                    var noIntProveedor = string.Empty;
                    var coloniaProveedor = string.Empty;
                    var localidadProveedor = string.Empty;
                    var referenProveedor = string.Empty;
                    var cpProveedor = string.Empty;
                    var curpReceptor = string.Empty;
                    var calleSucursal = string.Empty;
                    var municipioSucursal = string.Empty;
                    var estadoSucursal = string.Empty;
                    var paisSucursal = string.Empty;
                    var noExtSucursal = string.Empty;
                    var noIntSucursal = string.Empty;
                    var coloniaSucursal = string.Empty;
                    var localidadSucursal = string.Empty;
                    var referenSucursal = string.Empty;
                    var cpSucursal = string.Empty;
                    var telefonoSucursal = string.Empty;
                    var rfcConsig = string.Empty;
                    var nombreConsig = string.Empty;
                    var calleConsig = string.Empty;
                    var municipioConsig = string.Empty;
                    var estadoConsig = string.Empty;
                    var paisConsig = string.Empty;
                    var noExtConsig = string.Empty;
                    var noIntConsig = string.Empty;
                    var coloniaConsig = string.Empty;
                    var localidadConsig = string.Empty;
                    var referenConsig = string.Empty;
                    var cpConsig = string.Empty;
                    var etiquetaOperador = string.Empty;
                    var valorOperador = string.Empty;
                    var etiquetaTractor = string.Empty;
                    var valorTractor = string.Empty;
                    var etiquetaRemolque = string.Empty;
                    var valorRemolque = string.Empty;
                    var especifExtra = string.Empty;
                    var cantidadR = string.Empty;
                    var textoConceptos = string.Empty;
                    var nombreArch = string.Empty;
                    var path = string.Empty;
                    var logoPeque = string.Empty;
                    // listaTraslados holds {tax, amount, rate} and listaRetenciones holds {tax,
                    // amount} document totals. listaDetalles holds 20-slot printable line rows.
                    // The two *Detalle lists collect per-line taxes, which are aggregated into the
                    // document lists after the line loop.
                    var listaTraslados = new List<string[]>();
                    var listaRetenciones = new List<string[]>();
                    var complementoXml = new StringBuilder("");
                    var listaDetalles = new List<string[]>();
                    var impuestosTrasladadosDetalle = new List<string[]>();
                    var impuestosRetenidosDetalle = new List<string[]>();
                    // secuencia numbers only the lines that pass the article filter. It is stored
                    // in slot 6 of each row.
                    int secuencia = 0;

                    // This try only translates CFDException into VelleLioException. Every other
                    // exception passes through unchanged.
                    try
                    {
                        var empresa1 = oEntity.Empresa;
                        // curpEmisor and lemaEmisor come from the entity's company, which was
                        // overwritten above with the issuer's CURP and the series slogan.
                        curpEmisor = empresa1.Curp;
                        var lemaEmisor = empresa1.Lema;

                        // Each address part is flattened into a plain string, because the
                        // generator takes every part as a separate argument. The postal code is
                        // converted only when present, so a missing code stays an empty string.
                        if (empresa1.Direccion != null)
                        {
                            calleEmisor = empresa1.Direccion.Calle;
                            municipioEmisor = empresa1.Direccion.Municipio;
                            estadoEmisor = empresa1.Direccion.EstadoNombre;
                            paisEmisor = empresa1.Direccion.PaisNombre;
                            if (empresa1.Direccion.CodigoPostal != null)
                                cpEmisor = empresa1.Direccion.CodigoPostal.ToString();
                            noExtEmisor = empresa1.Direccion.NumeroExterior;
                            noIntEmisor = empresa1.Direccion.NumeroInterior;
                            coloniaEmisor = empresa1.Direccion.Colonia;
                            localidadEmisor = empresa1.Direccion.Ciudad;
                            referenciaEmisor = empresa1.Direccion.EntreCalle;
                            internetEmisor = empresa1.Direccion.Internet;
                            telefonoEmisor = empresa1.Direccion.Telefono;
                        }

                        // Consignee data is flattened the same way. The strings feed the addenda's
                        // PersonaEmbarcar element.
                        ConsignadoA consignado = oEntity.ConsignadoA;
                        if (consignado != null)
                        {
                            rfcConsig = consignado.RFC;
                            nombreConsig = consignado.Nombre;
                            if (consignado.Direccion != null)
                            {
                                calleConsig = consignado.Direccion.Calle;
                                municipioConsig = consignado.Direccion.Municipio;
                                estadoConsig = consignado.Direccion.EstadoNombre;
                                paisConsig = consignado.Direccion.PaisNombre;
                                if (consignado.Direccion.CodigoPostal != null)
                                    cpConsig = consignado.Direccion.CodigoPostal.ToString();
                                noExtConsig = consignado.Direccion.NumeroExterior;
                                noIntConsig = consignado.Direccion.NumeroInterior;
                                coloniaConsig = consignado.Direccion.Colonia;
                                localidadConsig = consignado.Direccion.Ciudad;
                                // Phones are appended only when the consignee has more than one
                                // contact, and they are taken from the first one. A consignee with
                                // exactly one contact gets just EntreCalle. No separator is
                                // inserted: EntreCalle "X" plus home phone "555" gives "XTel.
                                // Casa: 555".
                                referenConsig = consignado.Direccion.EntreCalle +
                                                (consignado.Contactos != null
                                                    ? consignado.Contactos.Count > 1
                                                        ? (consignado.Contactos[0].Tel_casa == null
                                                              ? ""
                                                              : "Tel. Casa: " + consignado.Contactos[0].Tel_casa) +
                                                          (consignado.Contactos[0].Tel_trabajo == null
                                                              ? ""
                                                              : " Tel. Trabajo: " + consignado.Contactos[0].Tel_trabajo) +
                                                          (consignado.Contactos[0].Celular == null
                                                              ? ""
                                                              : " Cel: " + consignado.Contactos[0].Celular)
                                                        : ""
                                                    : "");
                            }
                        }

                        //********** Dirección del proveedor
                        ProveedorDTO proveedorDatos = oEntity.Proveedor;
                        // Without a supplier, a placeholder supplier address block is prepared.
                        if (oEntity.Proveedor == null)
                        {
                            proveedorDatos = new ProveedorDTO();
                            // The placeholder name, RFC "SA" and company address are skipped only
                            // when EsEvmevia() is true and the company name is the listed one. In
                            // every other case they are applied. When skipped, the supplier
                            // address fields stay empty.
                            if (!EsEvmevia() || sm.nombreEmpresa != "EMPRESA BETA EJEMPLO")
                            {
                                proveedorDatos.Nombre = "De Matriz \n A Matriz 2";
                                proveedorDatos.Rfc = "SA";
                                proveedorDatos.Direccion = oEntity.Empresa.Direccion;
                            }
                        }

                        // proveedorDatos is never null at this point. Its CURP feeds the addenda
                        // Receptor, and its address is flattened for the generator.
                        if (proveedorDatos != null)
                        {
                            curpReceptor = proveedorDatos.Curp;
                            if (proveedorDatos.Direccion != null)
                            {
                                calleProveedor = proveedorDatos.Direccion.Calle;
                                municipioProveedor = proveedorDatos.Direccion.Municipio;
                                estadoProveedor = proveedorDatos.Direccion.EstadoNombre;
                                paisProveedor = proveedorDatos.Direccion.PaisNombre;
                                if (proveedorDatos.Direccion.CodigoPostal != null)
                                    cpProveedor = proveedorDatos.Direccion.CodigoPostal.ToString();
                                noExtProveedor = proveedorDatos.Direccion.NumeroExterior;
                                noIntProveedor = proveedorDatos.Direccion.NumeroInterior;
                                coloniaProveedor = proveedorDatos.Direccion.Colonia;
                                localidadProveedor = proveedorDatos.Direccion.Ciudad;
                                referenProveedor = proveedorDatos.Direccion.EntreCalle;
                            }
                        }

                        // From here on sucursalDTO refers to the entity's branch, whose name and
                        // EsEmpDom were synced above. It supplies EsEmpDom to the generator and
                        // the Sucursal name to the addenda.
                        sucursalDTO = oEntity.Sucursal;
                        // The expedition address is filled only for branches that are not
                        // EsEmpDom. For an EsEmpDom branch all expedition strings, including the
                        // branch phone, go out empty.
                        if (!sucursalDTO.EsEmpDom)
                        {
                            Direccion direccionExpedicion = sucursalDTO.Direccion;
                            if (direccionExpedicion != null)
                            {
                                calleSucursal = direccionExpedicion.Calle;
                                municipioSucursal = direccionExpedicion.Municipio;
                                estadoSucursal = direccionExpedicion.EstadoNombre;
                                paisSucursal = direccionExpedicion.PaisNombre;
                                if (direccionExpedicion.CodigoPostal != null)
                                    cpSucursal = direccionExpedicion.CodigoPostal.ToString();
                                noExtSucursal = direccionExpedicion.NumeroExterior;
                                noIntSucursal = direccionExpedicion.NumeroInterior;
                                coloniaSucursal = direccionExpedicion.Colonia;
                                localidadSucursal = direccionExpedicion.Ciudad;
                                referenSucursal = direccionExpedicion.EntreCalle;
                                telefonoSucursal = direccionExpedicion.Telefono;
                            }
                        }

                        #region 40 - Productos

                        // Lines are walked in Partida order, so the row numbers and series follow
                        // the capture order. Lines whose article lacks a Clave or a Nombre are
                        // skipped entirely. They contribute no row and none of their taxes to the
                        // document totals.
                        foreach (CompraDetalle detalle in oEntity.Detalle.OrderBy(f => f.Partida))
                        {
                            if (detalle.Articulo.Clave != null && detalle.Articulo.Nombre != null)
                            {
                                // Series of the line's series/pedimento entries are joined with
                                // commas. A trailing comma is trimmed afterwards.
                                string Lotesseries = "";

                                if (detalle.SeriePedimento != null)
                                {
                                    foreach (CompraDetalleSeriePedimento oSeriePedimento in detalle.SeriePedimento)
                                    {
                                        Lotesseries += oSeriePedimento.Serie + ",";
                                    }
                                }

                                // A previous "\n Series: " suffix is cut off and rebuilt, so
                                // printing twice does not duplicate it. Everything after the
                                // marker is dropped too, which is why lots are appended after
                                // series. For example "Bolt\n Series: A" with series A,B becomes
                                // "Bolt\n Series: A,B".
                                if (!string.IsNullOrEmpty(Lotesseries))
                                {
                                    Lotesseries = Lotesseries.Substring(0, Lotesseries.Length - 1);
                                    if (detalle.Descripcion.IndexOf("\n Series: ") != -1)
                                    {
                                        detalle.Descripcion =
                                            detalle.Descripcion.Substring(0, detalle.Descripcion.IndexOf("\n Series: "))
                                            +
                                            "\n Series: " + Lotesseries;
                                    }
                                    else
                                    {
                                        detalle.Descripcion += "\n Series: " + Lotesseries;
                                    }
                                }

                                // Lots are listed only for articles that manage lots. They are
                                // read from the inventory movements recorded for this detail
                                // line's Id.
                                if (detalle.Articulo.ManejoLotes)
                                {
                                    IList<LotesdeInventario> listado =
                                        serviciosMovimientosInventario.ObtenerListaLotesPorIdCompraDetalle(detalle.Id);
                                    if (listado != null)
                                        if (listado.Count() > 0)
                                        {
                                            string Lotess = "";
                                            foreach (LotesdeInventario oLotesdeInventario in listado)
                                            {
                                                // Each lot adds "\n Lote: id - Cant: original
                                                // quantity", plus " - Cad: dd/MM/yyyy" when an
                                                // expiry date exists. The expiry date goes through
                                                // ToString and DateTime.Parse, both using the
                                                // current culture.
                                                Lotess += "\n Lote: " + oLotesdeInventario.Identificador + " - Cant: " +
                                                          oLotesdeInventario.CantidadOriginal +
                                                          (oLotesdeInventario.FechaCaducidad != null
                                                              ? " - Cad: " +
                                                                DateTime.Parse(oLotesdeInventario.FechaCaducidad.ToString())
                                                                    .ToString("dd/MM/yyyy")
                                                              : "");
                                            }

                                            // Text from "\n Lote: " onward is replaced with the
                                            // fresh lot list. This keeps reprints idempotent while
                                            // keeping the series section, which always comes
                                            // before it.
                                            if (detalle.Descripcion.IndexOf("\n Lote: ") != -1)
                                            {
                                                detalle.Descripcion =
                                                    detalle.Descripcion.Substring(0,
                                                        detalle.Descripcion.IndexOf("\n Lote: ")) + Lotess;
                                            }
                                            else
                                            {
                                                detalle.Descripcion += Lotess;
                                            }
                                        }
                                }

                                // txtImpuestos collects the line taxes with ids 3 and 2. They make
                                // up cilindro2, the amount taken off the prorated subtotal before
                                // IVA is recomputed.
                                List<CompraImpuesto> txtImpuestos = new List<CompraImpuesto>();
                                if (detalle.Impuestos == null)
                                {
                                    // A null tax list is replaced by an empty list on the entity
                                    // itself, so the index loops below, and later passes, can run
                                    // without null checks.
                                    detalle.Impuestos = new List<CompraImpuesto>();
                                }

                                for (int i = 0; i < detalle.Impuestos.Count; i++)
                                {
                                    if (detalle.Impuestos[i] != null)
                                    {
                                        if (detalle.Impuestos[i].Impuesto != null)
                                        {
                                            if (detalle.Impuestos[i].Impuesto.Id.Equals(3) ||
                                                detalle.Impuestos[i].Impuesto.Id.Equals(2))
                                            {
                                                txtImpuestos.Add(detalle.Impuestos[i]);
                                            }
                                        }
                                    }
                                }

                                // Id 3 adds Cantidad1 × Tasa, a per-unit amount. Id 2 adds
                                // (Subtotal − DescuentoGlobalProrrateado) × Tasa / 100, rounded to
                                // two decimals through format and parse. Example: 10 units at 1.5
                                // give 15; subtotal 1000, discount 100, rate 8 give 72.00; so
                                // cilindro2 is 87.
                                decimal cilindro2 = 0;
                                foreach (CompraImpuesto data in txtImpuestos)
                                {
                                    int cylindreevent = data.Impuesto.Id;

                                    if (cylindreevent.Equals(3))
                                    {
                                        cilindro2 += detalle.Cantidad1 * data.Tasa;
                                    }
                                    else if (cylindreevent.Equals(2))
                                    {
                                        cilindro2 += decimal.Parse(((detalle.Subtotal - detalle.DescuentoGlobalProrrateado) * data.Tasa / 100).ToString("0.00"));
                                    }
                                }

                                // ivaImpuestos keeps ids 1 and 2. Id 1 is labelled "IVA" and id 2
                                // "IEPS" in the transfer rows.
                                List<CompraImpuesto> ivaImpuestos = new List<CompraImpuesto>();
                                for (int i = 0; i < detalle.Impuestos.Count; i++)
                                {
                                    if (detalle.Impuestos[i] != null)
                                    {
                                        if (detalle.Impuestos[i].Impuesto != null)
                                        {
                                            if (detalle.Impuestos[i].Impuesto.Id.Equals(1) ||
                                                detalle.Impuestos[i].Impuesto.Id.Equals(2))
                                            {
                                                ivaImpuestos.Add(detalle.Impuestos[i]);
                                            }
                                        }
                                    }
                                }

                                foreach (CompraImpuesto impuesto in ivaImpuestos)
                                {
                                    CompraImpuesto compraImpuesto = impuesto;
                                    if (compraImpuesto.Impuesto.Id.Equals(1) || compraImpuesto.Impuesto.Id.Equals(2))
                                    {
                                        string[] arrTraslado = new string[3];

                                        arrTraslado[0] = compraImpuesto.Impuesto.Id.Equals(1) ? "IVA" : "IEPS";
                                        // The stored Importe is used unless the entity's own type
                                        // key is 30 and inventory printing is on without subtotal
                                        // charges. In that case IVA is recomputed as
                                        // (SubtotalProrra − cilindro2) × rate / 100 − Cantidad1 ×
                                        // CargoExtraTasa0 × rate / 100, with rate 16 for a "T" tax
                                        // whose Tasa is 0. Example: 1000 prorated, rate 16, 10
                                        // units, CargoExtraTasa0 5 gives 160 − 8 = 152.
                                        arrTraslado[1] = oEntity.TipoComprobanteCompra.Clave != 30
                                            ? compraImpuesto.Importe.ToString()
                                            : !imprimirComoInventario
                                                ? compraImpuesto.Importe.ToString()
                                                : !cargosExtrasSubtotales
                                                    ? ((detalle.SubtotalProrra - cilindro2) * (compraImpuesto.Tasa / 100) -
                                                       detalle.Cantidad1 *
                                                       (detalle.CargoExtraTasa0 *
                                                        ((compraImpuesto.Tipo == "T" && compraImpuesto.Tasa == 0)
                                                            ? 16
                                                            : compraImpuesto.Tasa) / 100)).ToString()
                                                    : compraImpuesto.Importe.ToString();
                                        // The rate text is later used as a grouping key, so
                                        // formatting matters. "16.0000" and "16" would count as
                                        // two different rates.
                                        arrTraslado[2] = (compraImpuesto.Tipo == "T" && compraImpuesto.Tasa == 0)
                                            ? "16.0000"
                                            : compraImpuesto.Tasa.ToString();
                                        impuestosTrasladadosDetalle.Add(arrTraslado);
                                    }
                                }

                                // Taxes with ids 5, 6 and 7 are looked up one by one for their
                                // clave. Clave 41 becomes an "ISR" withholding and clave 51 an
                                // "IVA" withholding. Any other clave, and the 0 returned when no
                                // row matches, is ignored.
                                for (int i = 0; i < detalle.Impuestos.Count; i++)
                                {
                                    if (detalle.Impuestos[i].Impuesto.Id.Equals(5) ||
                                        detalle.Impuestos[i].Impuesto.Id.Equals(6) ||
                                        detalle.Impuestos[i].Impuesto.Id.Equals(7))
                                    {
                                        int claveImpuesto = 0;
                                        claveImpuesto =
                                            int.Parse(serviciosBaseDatos.ExecuteScalar(currentTransaction,
                                                "select ISNULL((select clave from tblImpuestosTipos where id = " +
                                                detalle.Impuestos[i].Impuesto.Id + "),0);").ToString());
                                        if (claveImpuesto == 41 || claveImpuesto == 51)
                                        {
                                            string[] arrRetenido = new string[2];

                                            arrRetenido[0] = (claveImpuesto.Equals(41) ? "ISR" : "IVA");
                                            arrRetenido[1] = detalle.Impuestos[i].Importe.ToString();
                                            impuestosRetenidosDetalle.Add(arrRetenido);
                                        }
                                    }
                                }

                                // The counter advances before the row is built, so the first
                                // printed row is 1. It also advances for lines that end up hidden
                                // below, which leaves gaps in the printed numbering.
                                ++secuencia;
                                // This query reads the article's prorrateable flag and its class
                                // key. The casts need a returned row, a bit value and an integer
                                // class key. An article without a class gives a null key, and the
                                // int cast then fails.
                                DataTable dtClaseProrrateable =
                                    serviciosBaseDatos.ObtenerDataTable(
                                        NHibernateHelper.Instance.GetCurrentTransaction(
                                            sm.currentDataBase),
                                        "select isnull(esProrrateable,0), clase.clave from tblArticulos art with(nolock) left join tblClasesArticulo clase with(nolock)  on clase.id = art.idClase where art.id = " +
                                        detalle.Articulo.Id);
                                var clasesProrrateable = (bool)dtClaseProrrateable.Rows[0][0];
                                var clasesProrrateable2 = (int)dtClaseProrrateable.Rows[0][1];
                                // Slot layout of a row: 0 quantity, 1 description, 2 unit price, 3
                                // amount, 4 unit, 5 barcode, 6 sequence, 7–9 customs data, 10
                                // property account, 11 no-print flag, 12–15 tax bases, 16
                                // discount, 17 last cost, 18 conversion unit text, 19 article
                                // code. The template reads these positions, so keep the order.
                                string[] arrImp = new string[20];
                                arrImp[0] = detalle.Cantidad1.ToString();
                                arrImp[1] = detalle.Descripcion != null ? detalle.Descripcion.ToString() : "";
                                // Outside inventory mode the unit price is PrecioBase less its
                                // percent discount, or "0" at a 100% discount. Example: 200 with
                                // 10% gives 180. In inventory mode it is Costo when positive, else
                                // PrecioBase.
                                arrImp[2] =
                                    !imprimirComoInventario
                                        ? detalle.DescuentoUnidadMedida1 != decimal.Parse("100")
                                            ? (detalle.PrecioBase -
                                               (detalle.PrecioBase * (detalle.DescuentoUnidadMedida1 / 100))).ToString()
                                            : "0"
                                        : detalle.Costo > 0 ? detalle.Costo.ToString() : detalle.PrecioBase.ToString();
                                // For type-key 30 documents printed as inventory, a positive
                                // ImporteInventario replaces the subtotal. This test reads
                                // Tipo.Clave, while the tax path above reads the entity type's own
                                // Clave.
                                arrImp[3] = oEntity.TipoComprobanteCompra.Tipo != null
                                    ? oEntity.TipoComprobanteCompra.Tipo.Clave != 30
                                        ? detalle.Subtotal.ToString()
                                        : !imprimirComoInventario
                                            ? detalle.Subtotal.ToString()
                                            : detalle.ImporteInventario > 0
                                                ? detalle.ImporteInventario.ToString()
                                                : detalle.Subtotal.ToString()
                                    : detalle.Subtotal.ToString();
                                arrImp[4] = detalle.UnidadMedidaCompra != null
                                    ? detalle.UnidadMedidaCompra.Abreviacion
                                    : null;
                                arrImp[5] = detalle.CodigoBarra;
                                arrImp[6] = secuencia.ToString();
                                arrImp[7] = detalle.AduanaPedimento;
                                // The customs date uses the current culture's short date pattern,
                                // so its printed format follows the server's settings.
                                arrImp[8] = detalle.AduanaFecha == null ? null : Convert.ToDateTime(detalle.AduanaFecha).ToShortDateString();
                                arrImp[9] = detalle.Aduana;
                                arrImp[10] = detalle.CuentaPredial;
                                arrImp[11] = detalle.NoImprimirEnFactura.ToString();
                                arrImp[12] = detalle.SubTotalQueGravaIva.ToString();
                                arrImp[13] = detalle.SubTotalIeps.ToString();
                                arrImp[14] = detalle.TipoIeps;
                                arrImp[15] = detalle.IvaRetenido.ToString();
                                arrImp[16] = detalle.DescuentoUnidadMedida1.ToString();
                                arrImp[17] = detalle.CostoUltimaCompra.ToString();
                                arrImp[18] = detalle.DescripcionUnidadMedidaConversion;
                                arrImp[19] = detalle.Articulo.Clave;

                                // A line is always listed unless it is prorrateable, has class key
                                // 2 and inventory printing is on. Such a line is listed only when
                                // the document type's Tipo.Clave is 10. Its taxes were already
                                // collected, so document tax totals include hidden lines.
                                if (!clasesProrrateable || clasesProrrateable2 != 2 || !imprimirComoInventario)
                                {
                                    listaDetalles.Add(arrImp);
                                }
                                else
                                {
                                    if (tipoComprobanteCompra.Tipo.Clave == 10)
                                    {
                                        listaDetalles.Add(arrImp);
                                    }
                                }
                            }
                        }

                        #endregion

                        // If nothing printable remains and the document has exactly one line, that
                        // line is checked again. A prorrateable class-2 article on a type other
                        // than 50 stops the print with instructions. With several lines, all
                        // hidden, printing goes ahead with no rows.
                        if (listaDetalles.Count == 0 && oEntity.Detalle.Count == 1)
                        {
                            DataTable dtClaseProrrateable =
                                serviciosBaseDatos.ObtenerDataTable(
                                    NHibernateHelper.Instance.GetCurrentTransaction(
                                        sm.currentDataBase),
                                    "select isnull(esProrrateable,0), clase.clave from tblArticulos art with(nolock) left join tblClasesArticulo clase with(nolock)  on clase.id = art.idClase where art.id = " +
                                    oEntity.Detalle[0].Articulo.Id);
                            var clasesProrrateable = (bool)dtClaseProrrateable.Rows[0][0];
                            var clasesProrrateable2 = (int)dtClaseProrrateable.Rows[0][1];

                            if (clasesProrrateable && clasesProrrateable2 == 2 && oEntity.TipoComprobanteCompra.Tipo.Clave != 50)
                            {
                                throw new VelleLioException("El documento solo tiene un detalle, el articulo es no inventariable y es prorrateable, los Artículos prorrateables no aparecen en la impresion. ¡Para poder imprimir debe desactivar la opción Impresion como inventario.!");
                            }
                        }

                        // IVA totals are built from the per-line transfers, grouped by their
                        // distinct rate strings.
                        var detallesivas = impuestosTrasladadosDetalle.Where(f => f.GetValue(0).ToString().Equals("IVA"))
                            .ToList();
                        if (detallesivas.Count > 0)
                        {
                            var listatasas = detallesivas.Select(s => s.GetValue(2).ToString())
                                .Distinct()
                                .ToArray();
                            // With a single IVA rate, one total is emitted. Which amount it uses
                            // depends on discount, company and inventory mode.
                            if (listatasas.Length == 1)
                            //Condicion normal - asignar la tasa encontrada a todos los detalles
                            {
                                #region Formateo

                                decimal iivatasa = decimal.Parse(listatasas.GetValue(0).ToString());

                                // Each line IVA is rounded to four decimals, and the sum is
                                // rounded to two. Example: 33.33333 and 33.33333 give 66.6666,
                                // printed as 66.67.
                                var iivaimportes = impuestosTrasladadosDetalle.Where(f => f.GetValue(0).Equals("IVA"))
                                    .Sum(f => decimal.Parse(decimal.Parse(f.GetValue(1).ToString()).ToString("0.0000")));

                                var ivaimportess = decimal.Parse(iivaimportes.ToString("0.00"));

                                // ivasuma sums IvaProrra over every detail line, including lines
                                // skipped by the article filter. It is then rounded to two
                                // decimals.
                                var ivasuma = oEntity.Detalle.Sum(f => decimal.Parse(f.IvaProrra.ToString("0.0000")));

                                var ivasuma2 = decimal.Parse(ivasuma.ToString("0.00"));

                                // A global discount overrides both computed sums with the entity's
                                // stored TotalIvaTrasladado.
                                if (oEntity.DescuentoGlobalProrrateado != 0)
                                {
                                    ivaimportess = oEntity.TotalIvaTrasladado;
                                    listaTraslados.Add(new string[] {"IVA", ivaimportess.ToString(), iivatasa.ToString()});
                                }
                                else
                                {
                                    // For EsEvmevia() and two company names, the prorated IVA sum
                                    // is always used, regardless of inventory mode.
                                    if (EsEvmevia() ||
                                        sm.nombreEmpresa == "EMPRESA BETA EJEMPLO" ||
                                        oEntity.Empresa.Nombre == "EMPRESA GAMMA EJEMPLO")
                                    {
                                        listaTraslados.Add(new string[] { "IVA", ivasuma2.ToString(), iivatasa.ToString() });
                                    }
                                    else
                                    {
                                        // Otherwise inventory mode prints the prorated IVA, and
                                        // non-inventory mode prints the sum of the per-line
                                        // transfer amounts.
                                        if (imprimirComoInventario)
                                        {
                                            listaTraslados.Add(new string[] { "IVA", ivasuma2.ToString(), iivatasa.ToString() });
                                        }
                                        else
                                        {
                                            listaTraslados.Add(new string[] { "IVA", ivaimportess.ToString(), iivatasa.ToString() });
                                        }
                                    }
                                }

                                #endregion
                            }
                            else //condicion adicional por varias tasas de iva
                            {
                                // With several IVA rates, only the first two distinct rate strings
                                // are used. A third distinct rate gets no total row.
                                string tasa1 = listatasas.GetValue(0).ToString();
                                string tasa2 = listatasas.GetValue(1).ToString();
                                if (string.IsNullOrEmpty(tasa1))
                                {
                                    tasa1 = "0";
                                }
                                if (string.IsNullOrEmpty(tasa2))
                                {
                                    tasa2 = "0";
                                }

                                var iivatasa = decimal.Parse(tasa1);
                                var ivaimportes = impuestosTrasladadosDetalle.Where(f => f.GetValue(0).ToString().Equals("IVA") && f.GetValue(2).ToString().Equals(tasa1)).Sum(f => decimal.Parse(f.GetValue(1).ToString()));
                                // The first rate's total is emitted only when non-zero. The second
                                // rate's total is always emitted, even at zero.
                                if (ivaimportes != 0)
                                {
                                    listaTraslados.Add(new string[] { "IVA", ivaimportes.ToString(), iivatasa.ToString() });
                                }

                                iivatasa = decimal.Parse(tasa2);
                                ivaimportes = impuestosTrasladadosDetalle.Where(f => f.GetValue(0).ToString().Equals("IVA") && f.GetValue(2).ToString().Equals(tasa2)).Sum(f => decimal.Parse(f.GetValue(1).ToString()));
                                listaTraslados.Add(new string[] { "IVA", ivaimportes.ToString(), iivatasa.ToString() });
                            }
                        }

                        // IEPS transfers are not aggregated. Each line's IEPS row is appended to
                        // the document list as it is.
                        foreach (string[] ieps in impuestosTrasladadosDetalle.Where(f => f.GetValue(0).ToString().Equals("IEPS")))
                        {
                            listaTraslados.Add(ieps);
                        }

                        // Withholdings always produce exactly two entries, IVA first and ISR
                        // second, even when both totals are zero.
                        var tirivalor = impuestosRetenidosDetalle.Where(f => f.GetValue(0).ToString().Equals("IVA"))
                            .Sum(f => decimal.Parse(f.GetValue(1).ToString()));
                        listaRetenciones.Add(new string[] {"IVA", tirivalor.ToString()});
                        var risrvalor = impuestosRetenidosDetalle.Where(f => f.GetValue(0).ToString().Equals("ISR"))
                            .Sum(f => decimal.Parse(f.GetValue(1).ToString()));
                        listaRetenciones.Add(new string[] {"ISR", risrvalor.ToString()});

                        // Template choice: "Compra.rpx" without a series; otherwise the series'
                        // print format. With noManejaCosto, the series' second format is used when
                        // one is set.
                        if (serieFolio == null)
                        {
                            path = rutaCompras + "Compra.rpx";
                        }
                        else
                        {
                            if (noManejaCosto)
                            {
                                if (string.IsNullOrEmpty(serieFolio.SegundoFormatoImpresion))
                                {
                                    path = rutaCompras + serieFolio.FormatoImpresion +
                                           ".rpx";
                                }
                                else
                                {
                                    path = rutaCompras +
                                           serieFolio.SegundoFormatoImpresion + ".rpx";
                                }
                            }
                            else
                            {
                                path = rutaCompras + serieFolio.FormatoImpresion +
                                       ".rpx";
                            }
                        }

                        // A payment notice always uses the series' notice format, overriding the
                        // choice above.
                        if (esAvisoPago)
                        {
                            path = rutaCompras + serieFolio.FormatoAvisoPago +
                                   ".rpx";
                        }

                        // A missing template stops the print with a message pointing the user to
                        // the series configuration. Checking here avoids a failure deeper in the
                        // generator.
                        if (!File.Exists(path))
                        {
                            throw new VelleLioException(
                                "No se encontró la plantilla del reporte rpx, favor de ir al menú Compras - Series y Folios y seleccionar un formato de impresión para esta Serie.");
                        }

                        // When the legends switch is on, the payment condition text gets a "Tipo
                        // de Compra: " prefix.
                        ConfiguracionGlobal diversosComprasImprimirLeyendas =
                            serviciosConfiguracionGlobal.ObtenerDiversos(new[] {"Campo", "Empresa.Id", "Sucursal.Id"},
                                new object[] {"DiversosComprasImprimirLeyendas", oEntity.Empresa.Id, oEntity.Sucursal.Id});
                        bool diversosComprasImprimirLeyendas2 = false;
                        var conseLetra = "";


                        if (diversosComprasImprimirLeyendas != null)
                        {
                            diversosComprasImprimirLeyendas2 =
                                bool.Parse(diversosComprasImprimirLeyendas.Valor.ToString());
                        }


                        if (serieFolio != null)
                        {
                            // For series schemes 60 and 70, the document type's effect id is
                            // passed as iTipoComprobante. Otherwise it stays 0.
                            if (serieFolio.Esquema.Clave == 60 || serieFolio.Esquema.Clave == 70)
                            {
                                iTipoComprobante = serieFolio.ObtenerTipoDocumento().Efecto.Id;
                            }
                        }

                        var fillstring = "";
                        if (serieFolio != null)
                        {
                            // fillstring is the document type's print name and becomes the
                            // addenda's NombreDocumento when non-empty.
                            fillstring = serieFolio.ObtenerTipoDocumento().Imprimir;
                        }

                        folio = oEntity.Folio.ToString();
                        fecha = System.Convert.ToDateTime(oEntity.FechaEmision);
                        comprobanteImpreso = 0;
                        // The generator always receives this fixed payment-form text.
                        formaPago = "Pago en una sola exhibición";

                        // Subtotal and total come from the entity's plain totals unless the type
                        // key is 30 or 15, inventory printing is on and charges are not shown as
                        // subtotals. Only that case uses the purchase subtotal with prorated
                        // totals.
                        if (oEntity.TipoComprobanteCompra.Tipo != null)
                        {
                            if (oEntity.TipoComprobanteCompra.Tipo.Clave == 30 ||
                                oEntity.TipoComprobanteCompra.Tipo.Clave == 15)
                            {
                                if (imprimirComoInventario)
                                {
                                    if (!cargosExtrasSubtotales)
                                    {
                                        subTotal = oEntity.TotalSubtotalCompra;
                                        // The prorated total is used when it differs from the
                                        // plain total and there is prorated IVA or the supplier
                                        // has the literal RFC.
                                        if ((oEntity.Total != oEntity.TotalProrra) &&
                                        (oEntity.TotalIvaTrasladadoProrra > 0 ||
                                        (oEntity.Proveedor != null && oEntity.Proveedor.Rfc == "XEXX010101000")
                                        )
                                        )
                                        {
                                            total = oEntity.TotalProrra;
                                        }
                                        else
                                        {
                                            if (oEntity.TotalIvaTrasladadoProrra != 0)
                                            {
                                                if (oEntity.DescuentoGlobalProrrateado != 0)
                                                {
                                                    total = oEntity.TotalProrra;
                                                }
                                                else
                                                {
                                                    if (string.IsNullOrEmpty(oEntity.CargosExtras.ToString()))
                                                    {
                                                        total = oEntity.TotalProrra;
                                                    }
                                                    else
                                                    {
                                                        // Otherwise, with prorated IVA, no global discount
                                                        // and charges present, the total is rebuilt.
                                                        // Example: subtotal 1000.004 rounds to 1000.00, plus
                                                        // 160.00 prorated IVA, gives 1160.00.
                                                        var deci =
                                                            decimal.Parse(oEntity.TotalSubtotalCompra.ToString("0.00")) +
                                                            oEntity.TotalIvaTrasladadoProrra;
                                                        total = decimal.Parse(deci.ToString("0.00"));
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                total = oEntity.Total;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        subTotal = oEntity.TotalSubtotal;
                                        total = oEntity.Total;
                                    }
                                }
                                else
                                {
                                    subTotal = oEntity.TotalSubtotal;
                                    total = oEntity.Total;
                                }
                            }
                            else
                            {
                                subTotal = oEntity.TotalSubtotal;
                                total = oEntity.Total;
                            }
                        }
                        else
                        {
                            subTotal = oEntity.TotalSubtotal;
                            total = oEntity.Total;
                        }

                        // The entity Id is passed as the source voucher id, and the series is
                        // upper-cased for the generator.
                        comprobanteFuente = oEntity.Id;
                        if (!string.IsNullOrEmpty(oEntity.Serie))
                            serieCsd = oEntity.Serie.ToUpper();

                        // A document-level discount is passed only when a positive global prorated
                        // discount exists.
                        if (oEntity.DescuentoGlobalProrrateado > 0)
                        {
                            descuento = oEntity.ImporteDescuentoGen;
                        }

                        // ordenCompraProveedor accumulates the multi-line "other conditions" text.
                        // Each piece below is added only when its configuration switch is on and
                        // its data exists, in this fixed order.
                        if (!string.IsNullOrEmpty(oEntity.OrdenCompraProveedor))
                        {
                            ConfiguracionGlobal
                                diversosComprasImprimirOrdenCompra = serviciosConfiguracionGlobal.ObtenerDiversos(
                                    new[] {"Campo", "Empresa.Id", "Sucursal.Id"},
                                    new object[]
                                    {
                                        "DiversosComprasImprimirOrdenCompra", oEntity.Empresa.Id, oEntity.Sucursal.Id
                                    });
                            if (diversosComprasImprimirOrdenCompra != null)
                            {
                                if (bool.Parse(diversosComprasImprimirOrdenCompra.Valor.ToString()))
                                {
                                    ordenCompraProveedor = "Orden de Compra: " + oEntity.OrdenCompraProveedor;
                                    if (oEntity.OrdenCompraFecha != null)
                                    {
                                        // The order date is appended only when present. The entry
                                        // ends with a newline only in that case.
                                        ordenCompraProveedor += " Fecha: " + Convert.ToDateTime(oEntity.OrdenCompraFecha)
                                                                    .ToString("dd/MM/yyyy") + "\n";
                                    }
                                }
                            }
                        }

                        // Payment condition and method are printed for every type key except 1.
                        // They are taken from the earliest payment by Id.
                        if (oEntity.TipoComprobanteCompra.Tipo.Clave != 1)
                        {
                            if (oEntity.Pagos != null)
                            {
                                ConfiguracionGlobal
                                    diversosComprasImprimirCondicionPago = serviciosConfiguracionGlobal.ObtenerDiversos(
                                        new[] {"Campo", "Empresa.Id", "Sucursal.Id"},
                                        new object[]
                                        {
                                            "DiversosComprasImprimirCondicionPago", oEntity.Empresa.Id,
                                            oEntity.Sucursal.Id
                                        });
                                CompraPago condicionPago = oEntity.Pagos.OrderBy(f => f.Id).FirstOrDefault();
                                if (condicionPago != null)
                                {
                                    if (condicionPago.Condicion != null)
                                    {
                                        FormaPago condicion = condicionPago.Condicion;
                                        if (condicion != null)
                                        {
                                            if (condicion.Id != 0)
                                            {
                                                // The condition is reloaded to read its type. A
                                                // condition whose type Id is 3 also prints the
                                                // payment's due date in short date format.
                                                condicion = serviciosFormaPago.FindById(condicion.Id);
                                                if (condicion.Tipo != null)
                                                {
                                                    if (condicion.Tipo.Id == 3)
                                                    {
                                                        sFechaVencimiento = System.Convert
                                                            .ToDateTime(condicionPago.Vencimiento).ToShortDateString();
                                                    }
                                                }

                                                // conseLetra is recomputed for each print from the
                                                // legends switch read above.
                                                if (diversosComprasImprimirLeyendas2)
                                                {
                                                    conseLetra = "Tipo de Compra: ";
                                                }
                                                else
                                                {
                                                    conseLetra = "";
                                                }

                                                if (diversosComprasImprimirCondicionPago != null)
                                                {
                                                    if (bool.Parse(diversosComprasImprimirCondicionPago.Valor.ToString()))
                                                    {
                                                        if (!string.IsNullOrEmpty(sFechaVencimiento))
                                                        {
                                                            //En realidad es fecha de vencimiento si son condiciones crédito.
                                                            ordenCompraProveedor +=
                                                                conseLetra +
                                                                "Condiciones: " +
                                                                condicion.Nombre +
                                                                ". Fecha de pago: " +
                                                                sFechaVencimiento + "\n";
                                                        }
                                                        else
                                                        {
                                                            ordenCompraProveedor +=
                                                                conseLetra +
                                                                "Condiciones: " +
                                                                condicion.Nombre +
                                                                "\n";
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }


                                    // The payment method is read only when a first payment exists.
                                    // The method is reloaded by Id to obtain its name.
                                    ConfiguracionGlobal
                                        diversosComprasImprimirMetodoPago = serviciosConfiguracionGlobal.ObtenerDiversos(
                                            new[] {"Campo", "Empresa.Id", "Sucursal.Id"},
                                            new object[]
                                            {
                                                "DiversosComprasImprimirMetodoPago", oEntity.Empresa.Id,
                                                oEntity.Sucursal.Id
                                            });
                                    if (diversosComprasImprimirMetodoPago != null)
                                    {
                                        if (bool.Parse(diversosComprasImprimirMetodoPago.Valor.ToString()))
                                        {
                                            if (condicionPago.Metodo != null)
                                            {
                                                MetodoPago metodo = condicionPago.Metodo;
                                                if (metodo != null)
                                                {
                                                    if (metodo.Id != 0)
                                                    {
                                                        metodo = serviciosMetodoPago.FindById(metodo.Id);
                                                        ordenCompraProveedor += "Metodo: " + metodo.Nombre;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // The delivery channel is reloaded by Id. Its name is printed only when
                        // the conduct switch is on.
                        ConductoEntrega conduc = null;
                        if (oEntity.ConductoEntrega != null)
                        {
                            conduc = serviciosConducto.FindById(oEntity.ConductoEntrega.Id);
                        }

                        if (conduc != null)
                        {
                            ConfiguracionGlobal diversosComprasImprimirConducto =
                                serviciosConfiguracionGlobal.ObtenerDiversos(new[] {"Campo", "Empresa.Id", "Sucursal.Id"},
                                    new object[]
                                        {"DiversosComprasImprimirConducto", oEntity.Empresa.Id, oEntity.Sucursal.Id});
                            if (diversosComprasImprimirConducto != null)
                            {
                                if (bool.Parse(diversosComprasImprimirConducto.Valor.ToString()))
                                {
                                    // Both delivery type and transport are printed. TipoEntrega
                                    // must be set whenever a conduct exists and the switch is on.
                                    ordenCompraProveedor += "\nTipo: " + oEntity.TipoEntrega.Nombre;
                                    ordenCompraProveedor += "\nTransporte: " + conduc.Nombre;
                                }
                            }
                        }

                        // The creation date is printed as dd/MM/yyyy only when the switch is on
                        // and a date exists.
                        ConfiguracionGlobal diversosComprasImprimirFechaElabora =
                            serviciosConfiguracionGlobal.ObtenerDiversos(new[] {"Campo", "Empresa.Id", "Sucursal.Id"},
                                new object[]
                                    {"DiversosComprasImprimirFechaElabora", oEntity.Empresa.Id, oEntity.Sucursal.Id});
                        if (diversosComprasImprimirFechaElabora != null)
                        {
                            if (bool.Parse(diversosComprasImprimirFechaElabora.Valor.ToString()))
                            {
                                if (oEntity.UsuarioElaboraFecha != null)
                                    ordenCompraProveedor += "\nFecha Elabora: " +
                                                            Convert.ToDateTime(oEntity.UsuarioElaboraFecha)
                                                                .ToString("dd/MM/yyyy");
                            }
                        }

                        ConfiguracionGlobal diversosComprasImprimirFechaFactProv =
                            serviciosConfiguracionGlobal.ObtenerDiversos(new[] {"Campo", "Empresa.Id", "Sucursal.Id"},
                                new object[]
                                    {"DiversosComprasImprimirFechaFactProv", oEntity.Empresa.Id, oEntity.Sucursal.Id});
                        if (diversosComprasImprimirFechaFactProv != null)
                        {
                            // The supplier invoice date is printed only for type keys 30 and 35,
                            // and only when a supplier invoice number exists.
                            if (bool.Parse(diversosComprasImprimirFechaFactProv.Valor.ToString()) &&
                                (oEntity.TipoComprobanteCompra.Tipo.Clave == 30 ||
                                 oEntity.TipoComprobanteCompra.Tipo.Clave == 35))
                            {
                                if (oEntity.FechaEmisionProveedor != null)
                                {
                                    if (!string.IsNullOrEmpty(oEntity.FacturaProveedor))
                                        ordenCompraProveedor += "\nFecha Fact. Prov.: " +
                                                                Convert.ToDateTime(oEntity.FechaEmisionProveedor)
                                                                    .ToString("dd/MM/yyyy");
                                }
                            }
                        }

                        ConfiguracionGlobal diversosComprasImprimirHoraCaptura =
                            serviciosConfiguracionGlobal.ObtenerDiversos(new[] {"Campo", "Empresa.Id", "Sucursal.Id"},
                                new object[]
                                    {"DiversosComprasImprimirHoraCaptura", oEntity.Empresa.Id, oEntity.Sucursal.Id});

                        // The capture time prints as HH:mm:ss in 24-hour form.
                        if (diversosComprasImprimirHoraCaptura != null)
                        {
                            if (bool.Parse(diversosComprasImprimirHoraCaptura.Valor.ToString()))
                            {
                                if (oEntity.HoraEmision != null)
                                    ordenCompraProveedor += "\nHora de Captura: " +
                                                            Convert.ToDateTime(oEntity.HoraEmision).ToString("HH:mm:ss");
                            }
                        }

                        ConfiguracionGlobal diversosComprasImprimirFechaEntrega =
                            serviciosConfiguracionGlobal.ObtenerDiversos(new[] {"Campo", "Empresa.Id", "Sucursal.Id"},
                                new object[]
                                    {"DiversosComprasImprimirFechaEntrega", oEntity.Empresa.Id, oEntity.Sucursal.Id});

                        if (diversosComprasImprimirFechaEntrega != null)
                        {
                            if (bool.Parse(diversosComprasImprimirFechaEntrega.Valor.ToString()))
                            {
                                if (oEntity.FechaEntrega != null)
                                    ordenCompraProveedor += "\nF. Entrega: " +
                                                            Convert.ToDateTime(oEntity.FechaEntrega).ToString("dd/MM/yyyy");
                            }
                        }

                        // The vehicle departure and estimated delivery dates are printed whenever
                        // present, without any configuration switch.
                        if (oEntity.FechaSalidaVehiculo != null)
                            ordenCompraProveedor += "\nFecha Salida Vehículo: " +
                                                    Convert.ToDateTime(oEntity.FechaSalidaVehiculo).ToString("dd/MM/yyyy");

                        if (oEntity.FechaEstimadaEntregaVehiculo != null)
                            ordenCompraProveedor += "\nFecha Estimada Entrega Vehículo: " +
                                                    Convert.ToDateTime(oEntity.FechaEstimadaEntregaVehiculo)
                                                        .ToString("dd/MM/yyyy");
                        // The prompt-payment discount prints with two decimals and a percent sign,
                        // for example 2.5 as "2.50%".
                        if (oEntity.PorcDescProntoPago > 0)
                        {
                            ordenCompraProveedor += "\nDesc. Pronto Pago: " +
                                                    oEntity.PorcDescProntoPago.ToString("0.00") + "%";
                        }

                        // A positive source folio adds "Orden de Compra:" with the upper-cased
                        // source series directly followed by the folio.
                        if (oEntity.FolioDocuFuenteActualizandoSaldo > 0)
                        {
                            ordenCompraProveedor += "\nOrden de Compra: " + oEntity.SerieDocuFuenteActualizandoSaldo.ToUpper() + oEntity.FolioDocuFuenteActualizandoSaldo;
                        }

                        if (!string.IsNullOrEmpty(oEntity.SerieFoliosCopiados))
                        {
                            ordenCompraProveedor += "\nComp. Copiados: " + oEntity.SerieFoliosCopiados;
                        }

                        IServiciosEmpresa
                            iserviciosEmpresa = serviciosEmpresa;

                        // The logo path is the application's Archivos \ database id \ company \ branch
                        // \Compras\ serie id \ Archivos\Logotipos \ file name. Logos are stored per
                        // database, company, branch and series. When the file is absent, logoPeque
                        // stays empty and the report prints without a logo.
                        string rutaLogotipo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Archivos", manager.idBaseDatos.ToString(),
                            oEntity.Empresa.Id.ToString(), oEntity.Sucursal.Id.ToString(), "Compras", serieFolio.Id.ToString(), "Archivos", "Logotipos") + Path.DirectorySeparatorChar;
                        // logoPeque stays empty unless ExisteLogotipoEnRutaSistema confirms the
                        // series logo exists in the folder built above.
                        if (iserviciosEmpresa.ExisteLogotipoEnRutaSistema(serieFolio.NombreLogotipo, rutaLogotipo))
                        {
                            logoPeque = rutaLogotipo + serieFolio.NombreLogotipo;
                        }

                        // When its switch is on, usuarioElabora gets the short name, or the full
                        // name when the short name is exactly empty. In the printed line the full
                        // name is truncated to 15 characters. This value feeds only the
                        // other-conditions text and the addenda's UsuarioElabora.
                        string usuarioElabora = "";
                        ConfiguracionGlobal diversosComprasImprimirUsuarioElabora =
                            serviciosConfiguracionGlobal.ObtenerDiversos(new[] {"Campo", "Empresa.Id", "Sucursal.Id"},
                                new object[]
                                    {"DiversosComprasImprimirUsuarioElabora", oEntity.Empresa.Id, oEntity.Sucursal.Id});
                        if (diversosComprasImprimirUsuarioElabora != null)
                        {
                            if (bool.Parse(diversosComprasImprimirUsuarioElabora.Valor.ToString()))
                            {
                                var usuarioeLabora = serviciosUsuario.obtenerUsuarioClaveNombrePorId(oEntity.UsuarioElabora.Id);
                                // A null short name takes the else branch, so the line ends right
                                // after its label.
                                if (usuarioeLabora.NombreCorto == "")
                                {
                                    ordenCompraProveedor += "\nUsuario Elabora: " +
                                                            Tools.StringTruncate(usuarioeLabora.Nombre, 15) + "\n";
                                    usuarioElabora = usuarioeLabora.Nombre;
                                }
                                else
                                {
                                    ordenCompraProveedor += "\nUsuario Elabora: " + usuarioeLabora.NombreCorto;
                                    usuarioElabora = usuarioeLabora.NombreCorto;
                                }
                            }
                        }

                        // The authorizer's full name goes to usuarioAutoriza. The printed line
                        // truncates it to 25 characters.
                        string usuarioAutoriza = "";
                        ConfiguracionGlobal diversosComprasImprimirUsuarioAutoriza =
                            serviciosConfiguracionGlobal.ObtenerDiversos(new[] {"Campo", "Empresa.Id", "Sucursal.Id"},
                                new object[]
                                    {"DiversosComprasImprimirUsuarioAutoriza", oEntity.Empresa.Id, oEntity.Sucursal.Id});
                        if (diversosComprasImprimirUsuarioAutoriza != null)
                        {
                            if (bool.Parse(diversosComprasImprimirUsuarioAutoriza.Valor.ToString()))
                            {
                                if (oEntity.UsuarioAutoriza != null)
                                {
                                    var usuarioAu = serviciosUsuario.obtenerUsuarioClaveNombrePorId(oEntity.UsuarioAutoriza.Id);
                                    ordenCompraProveedor += "\nAutoriza: " + Tools.StringTruncate(usuarioAu.Nombre, 25) + "\n";
                                    usuarioAutoriza = usuarioAu.Nombre;
                                }
                            }
                        }

                        // The worker's and buyer's full names are read for the addenda regardless
                        // of any switch.
                        string usuarioTrabaja = "";
                        if (oEntity.Trabajador != null)
                        {
                            var usuarioTr = serviciosUsuario.obtenerUsuarioClaveNombrePorId(oEntity.Trabajador.Id);
                            usuarioTrabaja = usuarioTr.Nombre;
                        }

                        string compradorUsuario = "";
                        if (oEntity.Comprador != null)
                        {
                            var comprador = serviciosUsuario.obtenerUsuarioClaveNombrePorId(oEntity.Comprador.Id);
                            compradorUsuario = comprador.Nombre;
                        }

                        // The vehicle movement type name is read by Id. ISNULL makes it an empty
                        // string when no row matches.
                        string compraTipoMovimiento = "";
                        if (oEntity.TipoMovimientoVehiculo != null)
                        {
                            compraTipoMovimiento =
                                serviciosBaseDatos.ExecuteScalar(currentTransaction,
                                    "select ISNULL((select nombre from tblTipoCompraVehiculos where id = " +
                                    oEntity.TipoMovimientoVehiculo.Id + "),'');").ToString();
                        }

                        // Vehicle, odometer, driver and department are printed only for type keys
                        // 2, 12, 35 and 95. The odometer line needs a positive current reading and
                        // shows the previous and current values.
                        if (oEntity.TipoComprobanteCompra.Tipo.Clave == 2 ||
                            oEntity.TipoComprobanteCompra.Tipo.Clave == 12 ||
                            oEntity.TipoComprobanteCompra.Tipo.Clave == 35 ||
                            oEntity.TipoComprobanteCompra.Tipo.Clave == 95)
                        {
                            if (oEntity.Vehiculo != null)
                            {
                                ordenCompraProveedor += "\nVehiculo: " + oEntity.Vehiculo.Clave + " " + oEntity.Vehiculo.Nombre;
                                if (oEntity.MarcadorVehiculo > 0)
                                {
                                    ordenCompraProveedor += "\nOdometro: Ant: " + oEntity.MarcadorAnterior + "   Act:" +
                                                            oEntity.MarcadorVehiculo;
                                }
                            }

                            if (oEntity.Chofer != null)
                            {
                                ordenCompraProveedor += "\nChofer: " + oEntity.Chofer.Clave + " " + oEntity.Chofer.Nombre;
                            }

                            if (oEntity.Departamento != null)
                            {
                                ordenCompraProveedor += "\nDepartamento: " + oEntity.Departamento.Clave + " " +
                                                        oEntity.Departamento.Nombre;
                            }
                        }

                        // The buyer line prefers the short name. It falls back to the full name
                        // truncated to 15 characters when the short name is null or empty.
                        if (oEntity.TipoComprobanteCompra.Tipo.Clave != 1)
                        {
                            if (oEntity.Comprador != null)
                            {
                                ConfiguracionGlobal diversosComprasImprimirComprador =
                                    serviciosConfiguracionGlobal.ObtenerDiversos(
                                        new[] {"Campo", "Empresa.Id", "Sucursal.Id"},
                                        new object[]
                                            {"DiversosComprasImprimirComprador", oEntity.Empresa.Id, oEntity.Sucursal.Id});
                                if (diversosComprasImprimirComprador != null)
                                {
                                    if (bool.Parse(diversosComprasImprimirComprador.Valor.ToString()))
                                    {
                                        var cveCompra =
                                            serviciosUsuario.obtenerUsuarioClaveNombrePorId(oEntity.Comprador.Id);
                                        if (string.IsNullOrEmpty(cveCompra.NombreCorto))
                                        {
                                            ordenCompraProveedor += "\nComprador: " +
                                                                    Tools.StringTruncate(cveCompra.Nombre, 15) + "\n";
                                        }
                                        else
                                        {
                                            ordenCompraProveedor += "\nComprador: " + cveCompra.NombreCorto + "\n";
                                        }
                                    }
                                }
                            }
                        }

                        // The origin/destination key is zero-padded to four digits, so key 7
                        // prints as "0007", followed by the name and accounting code.
                        if (oEntity.OrigenDestino != null)
                        {
                            ConfiguracionGlobal diversosComprasImprimirOrigenDestino =
                                serviciosConfiguracionGlobal.ObtenerDiversos(
                                    new[] {"Campo", "Empresa.Id", "Sucursal.Id"},
                                    new object[]
                                        {"DiversosComprasImprimirOrigenDestino", oEntity.Empresa.Id, oEntity.Sucursal.Id});
                            if (diversosComprasImprimirOrigenDestino != null)
                            {
                                if (bool.Parse(diversosComprasImprimirOrigenDestino.Valor.ToString()))
                                {
                                    OrigenDestino origenDestino = iServiciosOrigenDestino.FindById(oEntity.OrigenDestino.Id);
                                    ordenCompraProveedor += "\nOrigen/Destino: " + origenDestino.Clave.ToString("0000") +
                                                            " " + origenDestino.Nombre + " " +
                                                            origenDestino.CodigoContable;
                                }
                            }
                        }

                        if (oEntity.Referencia != null)
                        {
                            if (!string.IsNullOrEmpty(oEntity.Referencia))
                            {
                                ConfiguracionGlobal diversosComprasImprimirReferencia =
                                    serviciosConfiguracionGlobal.ObtenerDiversos(
                                        new[] {"Campo", "Empresa.Id", "Sucursal.Id"},
                                        new object[]
                                            {"DiversosComprasImprimirReferencia", oEntity.Empresa.Id, oEntity.Sucursal.Id});
                                if (diversosComprasImprimirReferencia != null)
                                {
                                    if (bool.Parse(diversosComprasImprimirReferencia.Valor.ToString()))
                                    {
                                        ordenCompraProveedor += "\nReferencia: " + oEntity.Referencia;
                                    }
                                }
                            }
                        }

                        // Inventory and purchase accounts print their key padded to four digits
                        // followed by the account name.
                        if (oEntity.CuentaInventario != null)
                        {
                            ConfiguracionGlobal diversosComprasImprimirCuentaInventario =
                                serviciosConfiguracionGlobal.ObtenerDiversos(
                                    new[] {"Campo", "Empresa.Id", "Sucursal.Id"},
                                    new object[]
                                        {"DiversosComprasImprimirCuentaInventario", oEntity.Empresa.Id, oEntity.Sucursal.Id
                                        });
                            if (diversosComprasImprimirCuentaInventario != null)
                            {
                                if (bool.Parse(diversosComprasImprimirCuentaInventario.Valor.ToString()))
                                {
                                    ordenCompraProveedor += "\nCuenta Inv.: " + oEntity.CuentaInventario.Clave.ToString("0000") +
                                                            " " + oEntity.CuentaInventario.Nombre;
                                }
                            }
                        }

                        if (oEntity.CuentaCompra != null)
                        {
                            ConfiguracionGlobal diversosComprasImprimirCuentaCompra =
                                serviciosConfiguracionGlobal.ObtenerDiversos(
                                    new[] {"Campo", "Empresa.Id", "Sucursal.Id"},
                                    new object[]
                                        {"DiversosComprasImprimirCuentaCompra", oEntity.Empresa.Id, oEntity.Sucursal.Id});
                            if (diversosComprasImprimirCuentaCompra != null)
                            {
                                if (bool.Parse(diversosComprasImprimirCuentaCompra.Valor.ToString()))
                                {
                                    ordenCompraProveedor += "\nCuenta Compra: " + oEntity.CuentaCompra.Clave.ToString("0000") +
                                                            " " + oEntity.CuentaCompra.Nombre;
                                }
                            }
                        }

                        // The import date, customs agency and pedimento number are appended
                        // without a leading newline, each ending with one.
                        if (oEntity.FechaImportacion != null)
                        {
                            ordenCompraProveedor += "Fecha Importacion: " + oEntity.FechaImportacion + "\n";
                        }

                        if (!string.IsNullOrEmpty(oEntity.AgenciaAduanal))
                        {
                            ordenCompraProveedor += "Agencia Aduanal: " + oEntity.AgenciaAduanal + "\n";
                        }

                        if (!string.IsNullOrEmpty(oEntity.NumPedimento))
                        {
                            ordenCompraProveedor += "Num. Pedimento: " + oEntity.NumPedimento + "\n";
                        }

                        // This addenda object gathers every extra field the template reads. It is
                        // serialized once after all assignments.
                        var complementoVelleLio = new Addenda.InformacionAdicionalPuntoDeVenta();
                        // UsuarioElabora receives the configured, possibly truncated, name.
                        // usuarioElabora is replaced with the full name further down, and only the
                        // later uses see that.
                        complementoVelleLio.UsuarioElabora = usuarioElabora;
                        complementoVelleLio.Trabajador = usuarioTrabaja;
                        complementoVelleLio.Comprador = compradorUsuario;
                        complementoVelleLio.TipoCompraVehiculo = compraTipoMovimiento;
                        complementoVelleLio.Referencia = "";
                        complementoVelleLio.Internet = "";
                        // The issuer domicile and all expedition fields are filled only when the
                        // company has an address. Without one, the branch address is left out of
                        // the addenda even if it was flattened.
                        if (oEntity.Empresa.Direccion != null)
                        {
                            complementoVelleLio.EmisorDomicilio = new t_Ubicacion
                            {
                                Calle = oEntity.Empresa.Direccion.Calle,
                                CodigoPostal = oEntity.Empresa.Direccion.CodigoPostal,
                                Colonia = oEntity.Empresa.Direccion.Colonia,
                                Estado = oEntity.Empresa.Direccion.EstadoNombre,
                                Localidad = oEntity.Empresa.Direccion.Ciudad,
                                Municipio = oEntity.Empresa.Direccion.Municipio,
                                NoExterior = oEntity.Empresa.Direccion.NumeroExterior,
                                NoInterior = oEntity.Empresa.Direccion.NumeroInterior,
                                Pais = oEntity.Empresa.Direccion.PaisNombre,
                                Referencia = oEntity.Empresa.Direccion.EntreCalle
                            };
                            complementoVelleLio.ExpCalle = calleSucursal;
                            complementoVelleLio.ExpMpio = municipioSucursal;
                            complementoVelleLio.ExpEdo = estadoSucursal;
                            complementoVelleLio.ExpPais = paisSucursal;
                            complementoVelleLio.ExpCp = cpSucursal;
                            complementoVelleLio.ExpNoExt = noExtSucursal;
                            complementoVelleLio.ExpNoInt = noIntSucursal;
                            complementoVelleLio.ExpCol = coloniaSucursal;
                            complementoVelleLio.ExpCd = localidadSucursal;
                            complementoVelleLio.ExpRef = referenSucursal;
                            complementoVelleLio.ExpTelefono = telefonoSucursal;
                        }
                        // The receptor domicile is filled only for a supplier with an address. A
                        // Receptor carrying the supplier's RFC is created at the same time.
                        if (oEntity.Proveedor != null)
                        {
                            if (oEntity.Proveedor.Direccion != null)
                            {
                                complementoVelleLio.ReceptorDomicilio = new t_Ubicacion
                                {
                                    Calle = oEntity.Proveedor.Direccion.Calle,
                                    CodigoPostal = oEntity.Proveedor.Direccion.CodigoPostal,
                                    Colonia = oEntity.Proveedor.Direccion.Colonia,
                                    Estado = oEntity.Proveedor.Direccion.EstadoNombre,
                                    Localidad = oEntity.Proveedor.Direccion.Ciudad,
                                    Municipio = oEntity.Proveedor.Direccion.Municipio,
                                    NoExterior = oEntity.Proveedor.Direccion.NumeroExterior,
                                    NoInterior = oEntity.Proveedor.Direccion.NumeroInterior,
                                    Pais = oEntity.Proveedor.Direccion.PaisNombre,
                                    Referencia = oEntity.Proveedor.Direccion.EntreCalle
                                };
                                complementoVelleLio.Receptor = new Addenda.Receptor { Rfc = oEntity.Proveedor.Rfc };
                            }
                        }
                        if (oEntity.TipoComprobanteCompra != null)
                        {
                            if (oEntity.TipoComprobanteCompra.Tipo != null)
                            {
                                // Vehicle code, name and odometer go into the addenda for type
                                // keys 15, 35 and 95. The "#,###" pattern prints 12345 as "12,345"
                                // and 0 as an empty string.
                                if (oEntity.TipoComprobanteCompra.Tipo.Clave == 15
                                || oEntity.TipoComprobanteCompra.Tipo.Clave == 35
                                || oEntity.TipoComprobanteCompra.Tipo.Clave == 95)
                                {
                                    if (oEntity.Vehiculo != null)
                                    {
                                        complementoVelleLio.CodigoVehiculo = oEntity.Vehiculo.Clave.ToString();
                                        complementoVelleLio.NombreVehiculo = oEntity.Vehiculo.Nombre;
                                        complementoVelleLio.OdometroVehiculo = oEntity.MarcadorVehiculo.ToString("#,###");
                                    }
                                }
                            }
                        }
                        complementoVelleLio.Serie = oEntity.Serie;
                        complementoVelleLio.Folio = oEntity.Folio.ToString();
                        complementoVelleLio.FechaEmision = oEntity.FechaEmision.ToString();
                        complementoVelleLio.RfcEmisor = oEntity.Empresa.Rfc;
                        // A payment method key of 1 prints the single-payment text. Any other
                        // non-zero value prints the deferred text, and 0 prints nothing.
                        if (oEntity.MetodoPagoSAT != 0)
                        {
                            complementoVelleLio.MetodoPagoCompra = oEntity.MetodoPagoSAT == 1
                                ? "PUE = Pago en una sola Exhibición"
                                : "PPD = Pago en parcialidades o diferido";
                        }
                        // Form of payment and CFDI use print as "key = name". Campo50 duplicates
                        // the use text for templates that read that field.
                        if (oEntity.FormaPagoSAT != null) {
                            complementoVelleLio.FormaPagoCompra = oEntity.FormaPagoSAT.Clave + " = " + oEntity.FormaPagoSAT.Nombre;
                        }
                        if (oEntity.UsoCFDI != null){
                            complementoVelleLio.UsoCfdiCompra = oEntity.UsoCFDI.Clave + " = " + oEntity.UsoCFDI.Nombre;
                            complementoVelleLio.Campo50 = complementoVelleLio.UsoCfdiCompra;
                        }
                        // The transport block is created only when one of the six operator,
                        // tractor or trailer strings is non-empty.
                        if (!string.IsNullOrEmpty(etiquetaOperador) || !string.IsNullOrEmpty(valorOperador) || !string.IsNullOrEmpty(etiquetaTractor) || !string.IsNullOrEmpty(valorTractor) || !string.IsNullOrEmpty(etiquetaRemolque) || !string.IsNullOrEmpty(valorRemolque))
                        {
                            complementoVelleLio.CartaPorte = new Addenda.CartaPorte();
                            complementoVelleLio.CartaPorte.EtiquetaOperador = etiquetaOperador;
                            complementoVelleLio.CartaPorte.ValorOperador = valorOperador;
                            complementoVelleLio.CartaPorte.EtiquetaTractor = etiquetaTractor;
                            complementoVelleLio.CartaPorte.ValorTractor = valorTractor;
                            complementoVelleLio.CartaPorte.EtiquetaRemolque = etiquetaRemolque;
                            complementoVelleLio.CartaPorte.ValorRemolque = valorRemolque;
                        }
                        // The accumulated conditions text is copied here. Later pieces (source
                        // document, parcel service, tracking number) are appended directly to this
                        // addenda property, not to ordenCompraProveedor.
                        complementoVelleLio.OtrasCondiciones = ordenCompraProveedor;

                        // The Emisor element is created only if some value exists, and each
                        // property is set only when non-empty. An issuer with no extras therefore
                        // gets no element at all.
                        if (!string.IsNullOrEmpty(curpEmisor) || !string.IsNullOrEmpty(internetEmisor) ||
                            !string.IsNullOrEmpty(telefonoEmisor) || !string.IsNullOrEmpty(telefonoSucursal) || !string.IsNullOrEmpty(lemaEmisor))
                        {
                            complementoVelleLio.Emisor = new Addenda.Emisor();
                            if (!string.IsNullOrEmpty(curpEmisor))
                                complementoVelleLio.Emisor.Curp = curpEmisor;
                            if (!string.IsNullOrEmpty(internetEmisor))
                                complementoVelleLio.Emisor.Internet = internetEmisor;
                            if (!string.IsNullOrEmpty(telefonoEmisor))
                                complementoVelleLio.Emisor.Telefono = telefonoEmisor;
                            if (!string.IsNullOrEmpty(telefonoSucursal))
                                complementoVelleLio.Emisor.TelefonoDomicilioExpedicion = telefonoSucursal;
                            if (!string.IsNullOrEmpty(lemaEmisor))
                                complementoVelleLio.Emisor.Eslogan = lemaEmisor;
                        }

                        if (!string.IsNullOrEmpty(sucursalDTO.Nombre))
                            complementoVelleLio.Sucursal = sucursalDTO.Nombre;

                        if (!string.IsNullOrEmpty(fillstring))
                            complementoVelleLio.NombreDocumento = fillstring;

                        // The conduct name comes from the entity's own ConductoEntrega, not from
                        // the record reloaded above.
                        if (!string.IsNullOrEmpty(oEntity.ConductoEntrega != null ? oEntity.ConductoEntrega.Nombre : string.Empty))
                            complementoVelleLio.ConductoDeEntrega =
                                oEntity.ConductoEntrega != null ? oEntity.ConductoEntrega.Nombre : string.Empty;

                        // PersonaEmbarcar is created if any consignee string is non-empty. It
                        // carries all twelve values, empty ones included.
                        if (!string.IsNullOrEmpty(rfcConsig) ||
                            !string.IsNullOrEmpty(nombreConsig) ||
                            !string.IsNullOrEmpty(calleConsig) ||
                            !string.IsNullOrEmpty(noExtConsig) ||
                            !string.IsNullOrEmpty(noIntConsig) ||
                            !string.IsNullOrEmpty(coloniaConsig) ||
                            !string.IsNullOrEmpty(localidadConsig) ||
                            !string.IsNullOrEmpty(referenConsig) ||
                            !string.IsNullOrEmpty(municipioConsig) ||
                            !string.IsNullOrEmpty(estadoConsig) ||
                            !string.IsNullOrEmpty(paisConsig) ||
                            !string.IsNullOrEmpty(cpConsig))
                        {
                            var personaEmbarcar = new Addenda.PersonaEmbarcar();
                            personaEmbarcar.Rfc = rfcConsig;
                            personaEmbarcar.Nombre = nombreConsig;
                            personaEmbarcar.Domicilio = new t_Ubicacion();
                            personaEmbarcar.Domicilio.Calle = calleConsig;
                            personaEmbarcar.Domicilio.NoExterior = noExtConsig;
                            personaEmbarcar.Domicilio.NoInterior = noIntConsig;
                            personaEmbarcar.Domicilio.Colonia = coloniaConsig;
                            personaEmbarcar.Domicilio.Localidad = localidadConsig;
                            personaEmbarcar.Domicilio.Referencia = referenConsig;
                            personaEmbarcar.Domicilio.Municipio = municipioConsig;
                            personaEmbarcar.Domicilio.Estado = estadoConsig;
                            personaEmbarcar.Domicilio.Pais = paisConsig;
                            personaEmbarcar.Domicilio.CodigoPostal = cpConsig;
                            complementoVelleLio.PersonaEmbarcar = personaEmbarcar;
                        }
                        // The Otros collection is created for any non-null list. Entries with an
                        // empty value are skipped, so it may end up empty.
                        if (oEntity.Otros != null)
                        {
                            complementoVelleLio.Otros = new Addenda.Otros();
                            foreach (CompraOtro oODR in oEntity.Otros)
                            {
                                Addenda.Otro nuevoOtro = new Addenda.Otro();
                                if (!string.IsNullOrEmpty(oODR.Valor))
                                {
                                    nuevoOtro.Etiqueta = oODR.Etiqueta;
                                    nuevoOtro.Descripcion = oODR.Valor;
                                    complementoVelleLio.Otros.Add(nuevoOtro);
                                }
                            }
                        }

                        // When the supplier has a code or a CURP, a new Receptor holding only
                        // Codigo and Curp replaces the one created with the domicile. Without a
                        // supplier, an empty Receptor is set.
                        if (oEntity.Proveedor != null)
                        {
                            if (oEntity.Proveedor.Clave != 0 || !string.IsNullOrEmpty(curpReceptor))
                            {
                                complementoVelleLio.Receptor = new Addenda.Receptor();
                                if (oEntity.Proveedor.Clave != 0)
                                    complementoVelleLio.Receptor.Codigo = oEntity.Proveedor.Clave.ToString();
                                if (!string.IsNullOrEmpty(curpReceptor))
                                    complementoVelleLio.Receptor.Curp = curpReceptor;
                            }
                        }
                        else
                        {
                            complementoVelleLio.Receptor = new Addenda.Receptor();
                        }

                        // letraTotal turns the total into words. Its mask and separator come from
                        // the currency record.
                        var letraTotal = new ConvertirImporteALetras();
                        letraTotal.ApocoparUnoParteEntera = true;

                        if (oEntity.Moneda != null)
                        {
                            if (oEntity.Moneda.Id != 0)
                            {
                                Moneda moneda1 = serviciosMoneda.FindById(oEntity.Moneda.Id);

                                if (moneda1 != null)
                                {
                                    complementoVelleLio.Moneda = new Addenda.Moneda();
                                    if (moneda1.TipoMoneda != null)
                                    {
                                        if (moneda1.TipoMoneda.Id != 0)
                                        {
                                            // TipoMoneda Id 2 takes the foreign-currency branch.
                                            // Language 1 writes the amount in Spanish; any other
                                            // language writes it in English and adds an English
                                            // exchange-rate label.
                                            if (moneda1.TipoMoneda.Id == 2)
                                            {
                                                letraTotal.MascaraSalidaDecimal = "00" + moneda1.LeyendaCentavos;
                                                letraTotal.SeparadorDecimalSalida = moneda1.NombrePlural;
                                                if (moneda1.Idioma == 1)
                                                {
                                                    complementoVelleLio.Moneda.TotalLetra = letraTotal.Espanol(total);
                                                }
                                                else
                                                {
                                                    complementoVelleLio.Moneda.TotalLetra = letraTotal.Ingles(total);
                                                    complementoVelleLio.LeyendaTipoCambio = "Exchange rate: ";
                                                }

                                                // The entity's exchange rate is used when non-zero.
                                                // Otherwise today's rate for the currency is used,
                                                // but only when exactly one rate is found. Zero or
                                                // several found rates leave it at 0.
                                                decimal tipoCambio = 0M;
                                                if (!oEntity.TipoCambio.Equals(0M))
                                                {
                                                    tipoCambio = oEntity.TipoCambio;
                                                }
                                                else
                                                {
                                                    IList<TipoCambio> tipoCambios = serviciosTipoCambio
                                                        .ObtenerTipoCambioPorMonedaFecha(
                                                            moneda1.Id, DateTime.Now);
                                                    if (tipoCambios.Count > 0 && tipoCambios.Count <= 1)
                                                    {
                                                        TipoCambio tipoCambio2 = tipoCambios.FirstOrDefault();
                                                        tipoCambio = tipoCambio2.Compra;
                                                    }
                                                }

                                                if (!string.IsNullOrEmpty(moneda1.ClaveEstandarMoneda) ||
                                                    !string.IsNullOrEmpty(moneda1.Nombre) ||
                                                    !string.IsNullOrEmpty(moneda1.LeyendaCentavos))
                                                {
                                                    if (!string.IsNullOrEmpty(moneda1.ClaveEstandarMoneda))
                                                        complementoVelleLio.Moneda.Clave = moneda1.ClaveEstandarMoneda;
                                                    if (!string.IsNullOrEmpty(moneda1.Nombre))
                                                        complementoVelleLio.Moneda.Nombre = moneda1.Nombre;
                                                    // A zero rate prints as "0.00000". A non-zero rate
                                                    // prints unless the no-exchange-rate switch is on.
                                                    if (tipoCambio.Equals(0M))
                                                    {
                                                        complementoVelleLio.Moneda.TipoCambio = "0.00000";
                                                    }
                                                    else
                                                    {
                                                        var resultados = true;
                                                        ConfiguracionGlobal
                                                            diversosComprasNoImprimirTipoCambio = serviciosConfiguracionGlobal
                                                                .ObtenerDiversos(new[]
                                                                    {
                                                                        "Campo", "Empresa.Id",
                                                                        "Sucursal.Id"
                                                                    },
                                                                    new object[]
                                                                    {
                                                                        "DiversosComprasNoImprimirTipoCambio",
                                                                        oEntity.Empresa.Id,
                                                                        oEntity.Sucursal.Id
                                                                    });
                                                        if (diversosComprasNoImprimirTipoCambio != null)
                                                        {
                                                            if (bool.Parse(
                                                                diversosComprasNoImprimirTipoCambio.Valor.ToString()))
                                                            {
                                                                resultados = false;
                                                            }
                                                        }


                                                        if (resultados)
                                                        {
                                                            // "#.00000" gives five decimals with no forced
                                                            // leading digit, so 17.5 prints "17.50000" and 0.05
                                                            // prints ".05000".
                                                            complementoVelleLio.Moneda.TipoCambio =
                                                                tipoCambio.ToString("#.00000");
                                                        }
                                                    }
                                                }

                                                complementoVelleLio.Moneda.TipoMoneda = "Extranjera";
                                            }
                                            else
                                            {
                                                // For national currency the total is written in
                                                // Spanish with the currency's cents legend and
                                                // plural name.
                                                complementoVelleLio.Moneda.TipoMoneda = "Nacional";
                                                letraTotal.MascaraSalidaDecimal = "00" + moneda1.LeyendaCentavos;
                                                letraTotal.SeparadorDecimalSalida = moneda1.NombrePlural;
                                                complementoVelleLio.Moneda.TotalLetra = letraTotal.Espanol(total);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A document without a currency gets default mask and separator texts
                            // and an English amount, marked as national. A currency with Id 0, or
                            // one that is not found, adds no Moneda element.
                            complementoVelleLio.Moneda = new Addenda.Moneda();
                            letraTotal.MascaraSalidaDecimal = "00/100 M.N.";
                            letraTotal.SeparadorDecimalSalida = "PESOS";
                            complementoVelleLio.Moneda.TotalLetra = (letraTotal.Ingles(total));
                            complementoVelleLio.Moneda.TipoMoneda = "Nacional";
                        }



                        // An order block is added when either the supplier order number or its
                        // date is present.
                        if (!string.IsNullOrEmpty(oEntity.OrdenCompraProveedor) || oEntity.OrdenCompraFecha != null)
                        {
                            complementoVelleLio.OrdenesCompra = new Addenda.OrdenesCompra();
                            Addenda.OrdenCompra ordenCompra = new Addenda.OrdenCompra();
                            ordenCompra.Numero = oEntity.OrdenCompraProveedor;
                            ordenCompra.Fecha = System.Convert.ToDateTime(oEntity.OrdenCompraFecha);
                            complementoVelleLio.OrdenesCompra.Add(ordenCompra);
                        }

                        int tipoDocumentoFuente = 0;
                        if (oEntity.DocuFuenteTipo != null)
                        {
                            tipoDocumentoFuente = oEntity.DocuFuenteTipo.Id;
                        }

                        // A source-document block is added when any of type, series or folio is
                        // set. Its name is filled from the type record when one is found.
                        if ((!tipoDocumentoFuente.Equals(0)) || !string.IsNullOrEmpty(oEntity.DocuFuenteSerie) ||
                            !oEntity.DocuFuenteFolio.Equals(0L))
                        {
                            complementoVelleLio.DocumentosFuente = new Addenda.DocumentosFuente();
                            Addenda.DocumentoFuente docFuente = new Addenda.DocumentoFuente();
                            if (!tipoDocumentoFuente.Equals(0))
                            {
                                TipoComprobanteCompra tipoComprobanteCompra2 =
                                    serviciosTipoComprobanteCompra.FindById(tipoDocumentoFuente);

                                if (tipoComprobanteCompra2 != null)
                                    if (!string.IsNullOrEmpty(tipoComprobanteCompra2.Nombre))
                                        docFuente.NombreDocumento = tipoComprobanteCompra2.Nombre;
                            }

                            if (!string.IsNullOrEmpty(oEntity.DocuFuenteSerie))
                                docFuente.Serie = oEntity.DocuFuenteSerie;

                            if (!oEntity.DocuFuenteFolio.Equals(0L))
                                docFuente.Folio = oEntity.DocuFuenteFolio.ToString();

                            complementoVelleLio.DocumentosFuente.Add(docFuente);
                        }

                        // consecutivo numbers the concepts from 1. It is reused afterwards to size
                        // the extra-charge arrays.
                        int consecutivo = 1;
                        //********************** Completar el campo de los usuarios que elaboran la compra
                        usuarioElabora =
                            serviciosUsuario.obtenerUsuarioClaveNombrePorId(oEntity.UsuarioElabora.Id).Nombre;

                        // Campo35 starts as total kilos. Company-specific code in the loop below
                        // may append to it or overwrite it.
                        complementoVelleLio.Conceptos = new Addenda.Conceptos();
                        complementoVelleLio.Campo35 = oEntity.TotalCantidadKilos.ToString("#,##0.00");
                        decimal totalCantidad = (decimal) 0;
                        // This second pass builds the addenda concepts from every detail line.
                        // Unlike the row pass, it does not apply the article filter or hide
                        // prorrateable lines.
                        foreach (CompraDetalle detalle in oEntity.Detalle.OrderBy(f => f.Partida))
                        {
                            totalCantidad += detalle.Cantidad1;
                            var retencionesConcepto = new List<string[]>();
                            var trasladosConcepto = new List<string[]>();
                            // Per-concept transfers use ids 1 and 2. Their recomputed amount does
                            // not subtract cilindro2 and keeps a zero rate as zero, so it can
                            // differ from the row pass.
                            var trasladosDetalle = detalle.Impuestos
                                .Where(f => f.Impuesto.Id.Equals(1) || f.Impuesto.Id.Equals(2)).ToList();
                            foreach (CompraImpuesto compraImpuesto in trasladosDetalle)
                            {
                                string[] arrTraslado = new string[3];
                                arrTraslado[0] = compraImpuesto.Impuesto.Id.Equals(1) ? "IVA" : "IEPS";
                                arrTraslado[1] = oEntity.TipoComprobanteCompra.Clave != 30
                                    ? compraImpuesto.Importe.ToString()
                                    : !imprimirComoInventario
                                        ? compraImpuesto.Importe.ToString()
                                        : !cargosExtrasSubtotales
                                            ? ((detalle.SubtotalProrra * (compraImpuesto.Tasa / 100)) -
                                               detalle.Cantidad1 *
                                               ((detalle.CargoExtraTasa0) * ((compraImpuesto.Tasa / 100)))).ToString()
                                            : compraImpuesto.Importe.ToString();
                                arrTraslado[2] = compraImpuesto.Tasa.ToString();
                                trasladosConcepto.Add(arrTraslado);
                            }


                            // Per-concept withholdings take ids 4 (labelled ISR) and 5 (labelled
                            // IVA) directly, without the clave lookup used in the row pass.
                            var retencionesDetalle = detalle.Impuestos
                                .Where(f => f.Impuesto.Id.Equals(4) || f.Impuesto.Id.Equals(5)).ToList();
                            foreach (CompraImpuesto compraImpuesto in retencionesDetalle)
                            {
                                string[] arrRetencion = new string[2];
                                arrRetencion[0] = compraImpuesto.Impuesto.Id.Equals(4) ? "ISR" : "IVA";
                                arrRetencion[1] = compraImpuesto.Importe.ToString();
                                retencionesConcepto.Add(arrRetencion);
                            }

                            var conceptos = new Addenda.Concepto();

                            conceptos.RenglonCfd = consecutivo;

                            conceptos.TipoIeps = detalle.TipoIeps;
                            conceptos.SubTotalQueGravaIva = detalle.SubTotalQueGravaIva;
                            conceptos.TotalIeps = detalle.SubTotalIeps;
                            conceptos.PorcentajeDescuento = detalle.DescuentoUnidadMedida1.ToString("0.00");
                            conceptos.CampoUno = detalle.PrecioBase.ToString("#,##0.0000##");
                            // CampoDos applies the main discount and then each comma-separated
                            // extra discount in turn. Example: 100 at 10% gives 90, then "5,2"
                            // gives 85.5 and 83.79, printed "83.7900". Each step re-parses the
                            // formatted text, group separators included.
                            conceptos.CampoDos = (detalle.PrecioBase - (detalle.PrecioBase * (detalle.DescuentoUnidadMedida1 / 100))).ToString("#,##0.0000##");
                            if (!string.IsNullOrEmpty(detalle.DescuentoUnidadMedida1Extras))
                            {
                                string[] ps = detalle.DescuentoUnidadMedida1Extras.Split(',');
                                for (int i = 0; i < ps.Length; i++)
                                {
                                    conceptos.CampoDos = (decimal.Parse(conceptos.CampoDos) -
                                                          (decimal.Parse(conceptos.CampoDos) *
                                                           (decimal.Parse(ps[i]) / 100))).ToString("#,##0.0000##");
                                }
                            }

                            conceptos.CampoTres = detalle.CostoUltimaCompra.ToString("#,##0.0000##");
                            conceptos.CampoCuatro = detalle.Costo.ToString("#,##0.00");
                            conceptos.CampoCinco = detalle.Articulo.CodigoEspecialProveedor;
                            conceptos.CampoSeis = detalle.Articulo.CodigosExtras;
                            conceptos.CampoSiete = (detalle.Cantidad1 * detalle.Costo).ToString("#,##0.00");
                            conceptos.CampoOcho = detalle.PrecioVentaSugerido.ToString("#,##0.00");
                            // The article's short name is read per line with its own query. Lines
                            // with a non-positive article Id keep no short name.
                            if (detalle.Articulo.Id > 0)
                                conceptos.NombreCorto =
                                    serviciosBaseDatos.ExecuteScalar(currentTransaction,
                                    "select isnull(nombrecorto,'') from tblArticulos with(nolock) where id = " +
                                        detalle.Articulo.Id).ToString();

                            // totalPromedio is the rate of the concept's first transfer.
                            // CampoNueve adds it to the suggested sale price, so 100 at 16 prints
                            // "116.00".
                            decimal totalPromedio =
                                trasladosConcepto.Count != 0
                                    ? decimal.Parse(trasladosConcepto[0][2].ToString())
                                    : retencionesConcepto.Count != 0
                                        ? decimal.Parse(retencionesConcepto[0][2].ToString())
                                        : 0;
                            conceptos.CampoNueve = (detalle.PrecioVentaSugerido * ((1 + (totalPromedio / 100)))).ToString("#,##0.00");
                            // CampoDiez is the margin over the suggested price. Cost 80 on price
                            // 100 gives "20.00"; a zero price prints "0" to avoid dividing by
                            // zero.
                            conceptos.CampoDiez = (detalle.PrecioVentaSugerido != 0
                                ? ((1 - (detalle.Costo / detalle.PrecioVentaSugerido)) * 100).ToString("#0.00")
                                : "0");
                            conceptos.CampoOnce = detalle.DescripcionUnidadMedidaConversion;
                            if (detalle.OrigenDestino != null)
                                conceptos.CampoDoce = detalle.OrigenDestino.Nombre;

                            conceptos.NoImprimirEnFactura = detalle.NoImprimirEnFactura;

                            // CampoTrece stacks eight supplier lines: name, internet, formatted
                            // address, tax id, first contact's name, e-mail, phones and fax. A
                            // supplier without contacts yields empty lines. A supplier without an
                            // address cannot be printed here.
                            conceptos.CampoTrece = (oEntity.Proveedor == null ? "" : oEntity.Proveedor.Nombre) +
                                                   "\n" +
                                                   (oEntity.Proveedor == null
                                                       ? ""
                                                       : oEntity.Proveedor.Direccion.Internet) + "\n" +
                                                   (oEntity.Proveedor == null
                                                       ? ""
                                                       : oEntity.Proveedor.Direccion.DireccionFormatoReporteSilver) +
                                                   "\n" +
                                                   (oEntity.Proveedor == null ? "" : oEntity.Proveedor.Tax) + "\n"
                                                   +
                                                   (
                                                       oEntity.Proveedor == null
                                                           ? ""
                                                           : oEntity.Proveedor.Contactos == null
                                                               ? ""
                                                               :
                                                               oEntity.Proveedor.Contactos.Count() == 0
                                                                   ? ""
                                                                   : oEntity.Proveedor.Contactos[0].Nombre) +
                                                   "\n" +
                                                   (oEntity.Proveedor == null
                                                       ? ""
                                                       : oEntity.Proveedor.Contactos == null
                                                           ? ""
                                                           :
                                                           oEntity.Proveedor.Contactos.Count() == 0
                                                               ? ""
                                                               : oEntity.Proveedor.Contactos[0]
                                                                   .Correo) + "\n" +
                                                   (oEntity.Proveedor == null
                                                       ? ""
                                                       : oEntity.Proveedor.Contactos == null
                                                           ? ""
                                                           :
                                                           oEntity.Proveedor.Contactos.Count() == 0
                                                               ? ""
                                                               : oEntity.Proveedor.Contactos[0].Tel_trabajo +
                                                                 " " +
                                                                 oEntity.Proveedor.Contactos[0].Tel_casa) +
                                                   "\n" +
                                                   (oEntity.Proveedor == null
                                                       ? ""
                                                       : oEntity.Proveedor.Contactos == null
                                                           ? ""
                                                           :
                                                           oEntity.Proveedor.Contactos.Count() == 0
                                                               ? ""
                                                               : oEntity.Proveedor.Contactos[0]
                                                                   .Fax);

                            // CampoCatorce marks priority lines with "*", unless a
                            // company-specific block below replaces it.
                            conceptos.CampoCatorce = detalle.EsPrioridad ? "*" : "";

                            // For one company, lines with kilos per piece append shipment text to
                            // Campo34, Campo35 and Campo36. Pieces equal Cantidad1 / KilosXPieza,
                            // so 1000 over 25 gives 40. CampoCatorce becomes the supplier block
                            // with RFC in place of the tax id.
                            if (sm.nombreEmpresa == "EMPRESA DELTA EJEMPLO")
                            {
                                if (detalle.KilosXPieza > 0)
                                {
                                    complementoVelleLio.Campo34 +=
                                        "Pieces in shipment   " +
                                        (detalle.Cantidad1 / detalle.KilosXPieza) +
                                        "  " + oEntity.DetallePaqueteEnvio + "\n";
                                    complementoVelleLio.Campo35 +=
                                        "NET WEIGHT PER UNIT    " +
                                        detalle.KilosXPieza + "    Kg \n";
                                    complementoVelleLio.Campo36 += "INNER DOUBLE PE BAGS \n";
                                }

                                conceptos.CampoCatorce = (oEntity.Proveedor == null ? "" : oEntity.Proveedor.Nombre) +
                                                    "\n" +
                                                    (oEntity.Proveedor == null
                                                        ? ""
                                                        : oEntity.Proveedor.Direccion.Internet) + "\n" +
                                                    (oEntity.Proveedor == null
                                                        ? ""
                                                        : oEntity.Proveedor.Direccion.DireccionFormatoReporteSilver) +
                                                    "\n" +
                                                    (oEntity.Proveedor == null ? "" : oEntity.Proveedor.Rfc) + "\n"
                                                    +
                                                    (
                                                        oEntity.Proveedor == null
                                                            ? ""
                                                            : oEntity.Proveedor.Contactos == null
                                                                ? ""
                                                                :
                                                                oEntity.Proveedor.Contactos.Count() == 0
                                                                    ? ""
                                                                    : oEntity.Proveedor.Contactos[0].Nombre) +
                                                    "\n" +
                                                    (oEntity.Proveedor == null
                                                        ? ""
                                                        : oEntity.Proveedor.Contactos == null
                                                            ? ""
                                                            :
                                                            oEntity.Proveedor.Contactos.Count() == 0
                                                                ? ""
                                                                : oEntity.Proveedor.Contactos[0]
                                                                    .Correo) + "\n" +
                                                    (oEntity.Proveedor == null
                                                        ? ""
                                                        : oEntity.Proveedor.Contactos == null
                                                            ? ""
                                                            :
                                                            oEntity.Proveedor.Contactos.Count() == 0
                                                                ? ""
                                                                : oEntity.Proveedor.Contactos[0].Tel_trabajo +
                                                                  " " +
                                                                  oEntity.Proveedor.Contactos[0].Tel_casa) +
                                                    "\n" +
                                                    (oEntity.Proveedor == null
                                                        ? ""
                                                        : oEntity.Proveedor.Contactos == null
                                                            ? ""
                                                            :
                                                            oEntity.Proveedor.Contactos.Count() == 0
                                                                ? ""
                                                                : oEntity.Proveedor.Contactos[0]
                                                                    .Fax);
                            }

                            // Campo37 and Campo38 are reset to the package detail on every line.
                            // The vehicle and extra-charge sections may overwrite them afterwards.
                            complementoVelleLio.Campo37 = oEntity.DetallePaqueteEnvio;
                            complementoVelleLio.Campo38 = oEntity.DetallePaqueteEnvio;
                            if (oEntity.ConsignadoA != null)
                            {
                                complementoVelleLio.Campo45 = oEntity.ConsignadoA.Nombre;
                                if (oEntity.ConsignadoA.Direccion != null)
                                {
                                    // The consignee's HTML address has each "&nbsp;" replaced by
                                    // two spaces for the plain-text field.
                                    complementoVelleLio.Campo40 = oEntity.ConsignadoA.Direccion.DireccionFormatoReporteSilverHTML.Replace("&nbsp;", "  ");
                                }
                            }

                            // For two company names, price list 1 supplies CampoQuince (cost) and
                            // CampoDiez (price × 1.16), the article supplies CampoDoce (utility
                            // %), and CampoCatorce becomes cost per kilo. Cost 50, 100 kg over 4
                            // units gives 25 kg each and 2.00.
                            if (sm.nombreEmpresa == "EMPRESA ALFA EJEMPLO" || sm.nombreEmpresa == "NOMBRE PERSONA EJEMPLO")
                            {
                                IServiciosBaseDatos
                                    iServiciosBaseDatos =
                                        (IServiciosBaseDatos) ctx.GetObject("ServiciosBaseDatos");

                                //DETALLE PRECIO LISTA
                                var sql = "select mdlp.costo,mdlp.precio from tblMantenimientoDetalleDeListaDePrecio as mdlp where idListaDePrecio = 1 and idArticulo = " + detalle.Articulo.Id;
                                DataTable dt = iServiciosBaseDatos.ObtenerDataTable(currentTransaction, sql);
                                decimal precioNeto = 0, precioNetom3 = 0;

                                if (dt.Rows.Count > 0)
                                {
                                    foreach (DataRow fila in dt.Rows)
                                    {
                                        if (fila[0] != null)
                                        {
                                            if (!String.IsNullOrEmpty(fila[0].ToString()))
                                            {
                                                precioNeto = decimal.Parse(fila[0].ToString());
                                            }
                                            if (!String.IsNullOrEmpty(fila[0].ToString()))
                                            {
                                                precioNetom3 = decimal.Parse(fila[1].ToString());
                                            }
                                        }
                                    }
                                }

                                if (precioNeto > 0)
                                {
                                    conceptos.CampoQuince = precioNeto.ToString("#,##0.00");
                                }

                                if (precioNetom3 > 0)
                                {
                                    conceptos.CampoDiez = (precioNetom3 * decimal.Parse("1.16")).ToString("#,##0.00");
                                }

                                //DETALLE PORCENTAJE UTILIDAD
                                sql = "select porcentageUtilidad from tblArticulos as mdlp where id = " + detalle.Articulo.Id;
                                dt = iServiciosBaseDatos.ObtenerDataTable(currentTransaction, sql);
                                decimal porcenUtilidad = 0;

                                if (dt.Rows.Count > 0)
                                {
                                    foreach (DataRow fila in dt.Rows)
                                    {
                                        porcenUtilidad = 0;
                                        // A profit value that does not parse stays 0 and leaves
                                        // CampoDoce unchanged. Only positive values are printed.
                                        decimal.TryParse(fila[0].ToString(), out porcenUtilidad);
                                        if (porcenUtilidad > 0)
                                            conceptos.CampoDoce = porcenUtilidad.ToString("#0.00");
                                    }
                                }


                                if (sm.nombreEmpresa != "EMPRESA DELTA EJEMPLO")
                                    complementoVelleLio.Campo35 = oEntity.TotalCantidadKilos.ToString("#,##0.00");

                                if (detalle.TotalKilos > 0)
                                {
                                    if (detalle.Cantidad1 > 0)
                                    {
                                        conceptos.CampoCatorce = (detalle.Costo / (detalle.TotalKilos / detalle.Cantidad1)).ToString(
                                            "#,##0.00");
                                    }
                                }
                            }

                            // A payment notice shows the internal series and folio, the line's
                            // supplier invoice (or the document's), and the line subtotal. The
                            // emission date is parsed here from the whole fechaAviso text.
                            if (esAvisoPago)
                            {
                                conceptos.CampoTres = oEntity.Serie + oEntity.Folio;
                                conceptos.CampoCuatro = (string.IsNullOrEmpty(detalle.FacturaProveedor))
                                    ? oEntity.FacturaProveedor
                                    : detalle.FacturaProveedor;
                                conceptos.CampoCinco = detalle.Subtotal.ToString("#,##0.00");
                                oEntity.FechaEmision = DateTime.Parse(fechaAviso);
                            }

                            if (sm.nombreEmpresa == "EMPRESA EPSILON EJEMPLO" ||
                                sm.nombreEmpresa == "EMPRESA ZETA EJEMPLO" ||
                                sm.nombreEmpresa == "EMPRESA ETA EJEMPLO")
                            {
                                complementoVelleLio.Campo35 = oEntity.TotalCantidadKilos.ToString("#,##0.00");
                            }

                            // For the EsEvmevia branch, margin, supplier block and priority mark
                            // are replaced by the line's own supplier and the bank account.
                            if (EsEvmevia() || sm.nombreEmpresa == "EMPRESA BETA EJEMPLO")
                            {
                                conceptos.CampoDiez = "";
                                conceptos.CampoTrece = "";
                                conceptos.CampoCatorce = "";
                                if (detalle.Proveedor != null)
                                {
                                    if (detalle.Proveedor.Id != 0)
                                    {
                                        conceptos.CampoDiez = detalle.Proveedor.Clave.ToString();
                                        conceptos.CampoTrece = detalle.Proveedor.Nombre;
                                    }
                                }

                                if (!string.IsNullOrEmpty(oEntity.CuentaBancoProveedor))
                                {
                                    conceptos.CampoCatorce = oEntity.CuentaBancoProveedor;
                                }
                            }

                            // For type keys 12, 15, 35 and 95 with a vehicle, the consumption
                            // totals of non-cancelled type-35 documents for that vehicle are
                            // printed. Because this runs inside the line loop, the same queries
                            // repeat for every line and the last iteration's values stay.
                            if (oEntity.TipoComprobanteCompra != null)
                            {
                                if (oEntity.TipoComprobanteCompra.Tipo != null)
                                {
                                    if (oEntity.TipoComprobanteCompra.Tipo.Clave == 12 ||
                                        oEntity.TipoComprobanteCompra.Tipo.Clave == 15 ||
                                        oEntity.TipoComprobanteCompra.Tipo.Clave == 35 ||
                                        oEntity.TipoComprobanteCompra.Tipo.Clave == 95)
                                    {
                                        if (oEntity.Vehiculo != null)
                                        {
                                            // FechaEmision.Value assumes an emission date exists.
                                            // The month start is built as year + two-digit month +
                                            // "01", so month 3 gives the year followed by "0301".
                                            DateTime fechaConsumo = oEntity.FechaEmision.Value;

                                            //Consumo mensual
                                            DataTable monthTable =
                                            serviciosBaseDatos.ObtenerDataTable(
                                                currentTransaction,
                                                " select sum(cd.subtotal) from tblDocumentosComprasEmitidosDetalle cd " +
                                                "  inner join tblDocumentosComprasEmitidos as c on c.id = cd.idDocumentoCompraEmitido " +
                                                " inner join tblDocumentosCompras as tc on tc.id = c.idDocumentoCompra " +
                                                " inner join tblTiposDocumentosCompras as ttc on ttc.id  = tc.idComprobanteTipo " +
                                                " where c.fechaCancelacion is null and ttc.clave = 35 and c.fechaEmision <= '" +
                                                fechaConsumo.ToString("yyyyMMdd") +
                                                "' and c.fechaEmision >=  '" + fechaConsumo.Year + (fechaConsumo.Month > 9 ? "" : "0")
                                                + fechaConsumo.Month + "01' and c.idVehiculo = " +
                                                oEntity.Vehiculo.Id);

                                            if (monthTable.Rows.Count > 0)
                                            {
                                                if (!string.IsNullOrEmpty(monthTable.Rows[0][0].ToString()))
                                                {
                                                    complementoVelleLio.Campo36 =
                                                        decimal.Parse(monthTable.Rows[0][0].ToString()).ToString("#,##0.00");
                                                }
                                                else
                                                {
                                                    complementoVelleLio.Campo36 = "0.00";
                                                }
                                            }
                                            else
                                            {
                                                complementoVelleLio.Campo36 = "0.00";
                                            }

                                            if (oEntity.OrigenDestino != null)
                                            {
                                                // Campo44 repeats the month-to-date sum restricted
                                                // to the document's origin/destination. Without one,
                                                // it prints "0.00".
                                                monthTable =
                                                    serviciosBaseDatos.ObtenerDataTable(
                                                        currentTransaction,
                                                        " select sum(cd.subtotal) from tblDocumentosComprasEmitidosDetalle cd " +
                                                        "  inner join tblDocumentosComprasEmitidos as c on c.id = cd.idDocumentoCompraEmitido " +
                                                        " inner join tblDocumentosCompras as tc on tc.id = c.idDocumentoCompra " +
                                                        " inner join tblTiposDocumentosCompras as ttc on ttc.id  = tc.idComprobanteTipo " +
                                                        " where c.fechaCancelacion is null and ttc.clave = 35 and c.fechaEmision <= '" +
                                                        fechaConsumo.ToString("yyyyMMdd") +
                                                        "' and c.idOrigenDestino = " + oEntity.OrigenDestino.Id + " and c.fechaEmision >=  '" +
                                                        fechaConsumo.Year +
                                                        (fechaConsumo.Month > 9 ? "" : "0") + fechaConsumo.Month +
                                                        "01' and c.idVehiculo = " + oEntity.Vehiculo.Id);
                                                if (monthTable.Rows.Count > 0)
                                                {
                                                    if (!string.IsNullOrEmpty(monthTable.Rows[0][0].ToString()))
                                                    {
                                                        complementoVelleLio.Campo44 =
                                                            decimal.Parse(monthTable.Rows[0][0].ToString()).ToString("#,##0.00");
                                                    }
                                                    else
                                                    {
                                                        complementoVelleLio.Campo44 = "0.00";
                                                    }
                                                }
                                                else
                                                {
                                                    complementoVelleLio.Campo44 = "0.00";
                                                }
                                            }

                                            else
                                            {
                                                complementoVelleLio.Campo44 = "0.00";
                                            }

                                            // The previous month is computed only from February
                                            // on. In January, Campo37 keeps the package detail set
                                            // earlier in this pass, and Campo42 is left unset when
                                            // an origin exists.
                                            if (oEntity.FechaEmision.Value.Month > 1)
                                            {
                                                // The month start is written as "01/MM/yyyy" and
                                                // read back by DateTime.Parse. One day before it
                                                // gives the previous month's last day. This relies
                                                // on a day-first current culture.
                                                string lastMonthBeginning = "01/" +
                                                                            (oEntity.FechaEmision.Value.Month > 9 ? "" : "0") +
                                                                            oEntity.FechaEmision.Value.Month + "/" +
                                                                            oEntity.FechaEmision.Value.Year;
                                                string lastMonthEnd =
                                                    (DateTime.Parse(lastMonthBeginning).AddDays(-1)).ToString("yyyyMMdd");

                                                // lastMonthInit is the previous month's first day as
                                                // yyyyMM01. Together with lastMonthEnd it bounds the
                                                // BETWEEN filter for Campo37.
                                                string lastMonthInit = oEntity.FechaEmision.Value.Year + (
                                                                           (oEntity.FechaEmision.Value.Month - 1 > 9) ? ""
                                                                           : "0") + (oEntity.FechaEmision.Value.Month - 1) + "01";
                                                monthTable = serviciosBaseDatos.ObtenerDataTable(currentTransaction,
                                                    string.Format(
                                                    " select sum(cd.subtotal) from tblDocumentosComprasEmitidosDetalle cd " +
                                                    "  inner join tblDocumentosComprasEmitidos as c on c.id = cd.idDocumentoCompraEmitido " +
                                                    " inner join tblDocumentosCompras as tc on tc.id = c.idDocumentoCompra " +
                                                    " inner join tblTiposDocumentosCompras as ttc on ttc.id  = tc.idComprobanteTipo " +
                                                    " where c.fechaCancelacion is null and ttc.clave = 35 and c.fechaEmision between '{0}' and '{1}' and c.idVehiculo = {2}",
                                                    lastMonthInit, lastMonthEnd, oEntity.Vehiculo.Id));
                                                if (monthTable.Rows.Count > 0)
                                                {
                                                    if (!string.IsNullOrEmpty(monthTable.Rows[0][0].ToString()))
                                                    {
                                                        complementoVelleLio.Campo37 =
                                                            decimal.Parse(monthTable.Rows[0][0].ToString()).ToString("#,##0.00");
                                                    }
                                                    else
                                                    {
                                                        complementoVelleLio.Campo37 = "0.00";
                                                    }
                                                }
                                                else
                                                {
                                                    complementoVelleLio.Campo37 = "0.00";
                                                }
                                            }

                                            if (oEntity.OrigenDestino != null)
                                            {
                                                if (oEntity.FechaEmision.Value.Month > 1)
                                                {
                                                    string lastMonthBeginning = "01/" +
                                                                                (oEntity.FechaEmision.Value.Month > 9 ? "" : "0") +
                                                                                oEntity.FechaEmision.Value.Month + "/" +
                                                                                oEntity.FechaEmision.Value.Year;
                                                    string lastMonthEnd =
                                                        (DateTime.Parse(lastMonthBeginning).AddDays(-1)).ToString("yyyyMMdd");

                                                    string lastMonthInit = oEntity.FechaEmision.Value.Year + (
                                                                               (oEntity.FechaEmision.Value.Month - 1 > 9) ? ""
                                                                               : "0") + (oEntity.FechaEmision.Value.Month - 1) + "01";

                                                    // Campo42 is the previous month's sum restricted to
                                                    // the origin/destination. Without an origin it
                                                    // prints "0.00".
                                                    monthTable =
                                                        serviciosBaseDatos.ObtenerDataTable(currentTransaction,
                                                            string.Format(
                                                            " select sum(cd.subtotal) from tblDocumentosComprasEmitidosDetalle cd " +
                                                            "  inner join tblDocumentosComprasEmitidos as c on c.id = cd.idDocumentoCompraEmitido " +
                                                            " inner join tblDocumentosCompras as tc on tc.id = c.idDocumentoCompra " +
                                                            " inner join tblTiposDocumentosCompras as ttc on ttc.id  = tc.idComprobanteTipo " +
                                                            " where c.fechaCancelacion is null and ttc.clave = 35 and c.idOrigenDestino = " +
                                                            oEntity.OrigenDestino.Id +
                                                            " and c.fechaEmision between '{0}' and '{1}' and c.idVehiculo = {2}",
                                                            lastMonthInit, lastMonthEnd, oEntity.Vehiculo.Id));
                                                    if (monthTable.Rows.Count > 0)
                                                    {
                                                        if (!string.IsNullOrEmpty(monthTable.Rows[0][0].ToString()))
                                                        {
                                                            complementoVelleLio.Campo42 =
                                                                decimal.Parse(monthTable.Rows[0][0].ToString()).ToString("#,##0.00");
                                                        }
                                                        else
                                                        {
                                                            complementoVelleLio.Campo42 = "0.00";
                                                        }
                                                    }
                                                    else
                                                    {
                                                        complementoVelleLio.Campo42 = "0.00";
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                complementoVelleLio.Campo42 = "0.00";
                                            }

                                            // Campo48 sums documents dated after the literal
                                            // yyyy0101 of the emission year. Campo49 repeats the
                                            // sum for the origin/destination.
                                            monthTable = serviciosBaseDatos.ObtenerDataTable(currentTransaction,
                                                string.Format(
                                                "select sum(cd.subtotal) from tblDocumentosComprasEmitidosDetalle cd " +
                                                "  inner join tblDocumentosComprasEmitidos as c on c.id = cd.idDocumentoCompraEmitido " +
                                                " inner join tblDocumentosCompras as tc on tc.id = c.idDocumentoCompra " +
                                                " inner join tblTiposDocumentosCompras as ttc on ttc.id  = tc.idComprobanteTipo " +
                                                " where c.fechaCancelacion is null and ttc.clave = 35 and c.fechaEmision > '{0}' " +
                                                " and c.idVehiculo = {1}", oEntity.FechaEmision.Value.Year + "0101", oEntity.Vehiculo.Id));
                                            if (monthTable.Rows.Count > 0)
                                            {
                                                if (!string.IsNullOrEmpty(monthTable.Rows[0][0].ToString()))
                                                {
                                                    complementoVelleLio.Campo48 =
                                                        decimal.Parse(monthTable.Rows[0][0].ToString()).ToString("#,##0.00");
                                                }
                                                else
                                                {
                                                    complementoVelleLio.Campo48 = "0.00";
                                                }
                                            }
                                            else
                                            {
                                                complementoVelleLio.Campo48 = "0.00";
                                            }

                                            if (oEntity.OrigenDestino != null)
                                            {
                                                monthTable = serviciosBaseDatos.ObtenerDataTable(currentTransaction,
                                                    string.Format(
                                                    "select sum(cd.subtotal) from tblDocumentosComprasEmitidosDetalle cd " +
                                                    "  inner join tblDocumentosComprasEmitidos as c on c.id = cd.idDocumentoCompraEmitido " +
                                                    " inner join tblDocumentosCompras as tc on tc.id = c.idDocumentoCompra " +
                                                    " inner join tblTiposDocumentosCompras as ttc on ttc.id  = tc.idComprobanteTipo " +
                                                    " where c.fechaCancelacion is null and ttc.clave = 35 and c.idOrigenDestino = " +
                                                    oEntity.OrigenDestino.Id +
                                                    " and c.fechaEmision > '{0}' and c.idVehiculo = {1}",
                                                    oEntity.FechaEmision.Value.Year + "0101", oEntity.Vehiculo.Id));
                                                if (monthTable.Rows.Count > 0)
                                                {
                                                    if (!string.IsNullOrEmpty(monthTable.Rows[0][0].ToString()))
                                                    {
                                                        complementoVelleLio.Campo49 =
                                                            decimal.Parse(monthTable.Rows[0][0].ToString()).ToString("#,##0.00");
                                                    }
                                                    else
                                                    {
                                                        complementoVelleLio.Campo49 = "0.00";
                                                    }
                                                }
                                                else
                                                {
                                                    complementoVelleLio.Campo49 = "0.00";
                                                }
                                            }

                                            // Campo38 sums the previous year, from its January 1
                                            // through the current year's January 1. Campo43
                                            // repeats the sum for the origin/destination.
                                            monthTable = serviciosBaseDatos.ObtenerDataTable(currentTransaction,
                                                string.Format(
                                                "select sum(cd.subtotal) from tblDocumentosComprasEmitidosDetalle cd " +
                                                "  inner join tblDocumentosComprasEmitidos as c on c.id = cd.idDocumentoCompraEmitido " +
                                                " inner join tblDocumentosCompras as tc on tc.id = c.idDocumentoCompra " +
                                                " inner join tblTiposDocumentosCompras as ttc on ttc.id  = tc.idComprobanteTipo " +
                                                " where c.fechaCancelacion is null and ttc.clave = 35 and c.fechaEmision between '{0}' and '{1}' and c.idVehiculo = {2}",
                                                (oEntity.FechaEmision.Value.Year - 1) + "0101", oEntity.FechaEmision.Value.Year + "0101", oEntity.Vehiculo.Id));
                                            if (monthTable.Rows.Count > 0)
                                            {
                                                if (!string.IsNullOrEmpty(monthTable.Rows[0][0].ToString()))
                                                {
                                                    complementoVelleLio.Campo38 =
                                                        decimal.Parse(monthTable.Rows[0][0].ToString()).ToString("#,##0.00");
                                                }
                                                else
                                                {
                                                    complementoVelleLio.Campo38 = "0.00";
                                                }
                                            }
                                            else
                                            {
                                                complementoVelleLio.Campo38 = "0.00";
                                            }

                                            if (oEntity.OrigenDestino != null)
                                            {
                                                monthTable =
                                                    serviciosBaseDatos.ObtenerDataTable(currentTransaction,
                                                        string.Format(
                                                        "select sum(cd.subtotal) from tblDocumentosComprasEmitidosDetalle cd " +
                                                        "  inner join tblDocumentosComprasEmitidos as c on c.id = cd.idDocumentoCompraEmitido " +
                                                        " inner join tblDocumentosCompras as tc on tc.id = c.idDocumentoCompra " +
                                                        " inner join tblTiposDocumentosCompras as ttc on ttc.id  = tc.idComprobanteTipo " +
                                                        " where c.fechaCancelacion is null and ttc.clave = 35 and c.idOrigenDestino = " +
                                                        oEntity.OrigenDestino.Id +
                                                        " and c.fechaEmision between '{0}' and '{1}' and c.idVehiculo = {2}",
                                                        (oEntity.FechaEmision.Value.Year - 1) + "0101", oEntity.FechaEmision.Value.Year + "0101", oEntity.Vehiculo.Id));
                                                if (monthTable.Rows.Count > 0)
                                                {
                                                    if (!string.IsNullOrEmpty(monthTable.Rows[0][0].ToString()))
                                                    {
                                                        complementoVelleLio.Campo43 = decimal
                                                            .Parse(monthTable.Rows[0][0].ToString()).ToString("#,##0.00");
                                                    }
                                                    else
                                                    {
                                                        complementoVelleLio.Campo43 =
                                                            "0.00";
                                                    }
                                                }
                                                else
                                                {
                                                    complementoVelleLio.Campo43 = "0.00";
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Without a vehicle, only Campo43 is forced to "0.00".
                                            // The other consumption fields keep their earlier
                                            // values.
                                            complementoVelleLio.Campo43 = "0.00";
                                        }
                                    }
                                    else
                                    {
                                        // Types outside the vehicle set print the supplier key in
                                        // Campo48.
                                        if (oEntity.Proveedor != null)
                                        {
                                            complementoVelleLio.Campo48 = oEntity.Proveedor.Clave.ToString();
                                        }
                                    }
                                }
                            }

                            var destinos = "";
                            var referencias = "";

                            if (oEntity.Proveedor != null)
                            {
                                // The order contacts are stored as JSON. Selected ones contribute
                                // their e-mails to destinos and their names to referencias as
                                // comma lists.
                                if (!string.IsNullOrEmpty(oEntity.ContactosOrdenCompra))
                                {
                                    List<ContactoOrdenCompra> contactos = (List<ContactoOrdenCompra>) JsonManager.ConvertJsonToObject(typeof (List<ContactoOrdenCompra>), oEntity.ContactosOrdenCompra);

                                    foreach (ContactoOrdenCompra contacto in contactos)
                                    {
                                        if (contacto.Seleccionado)
                                        {
                                            destinos += contacto.Correo + ",";
                                            referencias += contacto.Nombre + ",";
                                        }
                                    }

                                    if (!string.IsNullOrEmpty(destinos))
                                    {
                                        destinos = destinos.Substring(0, destinos.Length - 1);
                                    }

                                    if (!string.IsNullOrEmpty(referencias))
                                    {
                                        referencias = referencias.Substring(0, referencias.Length - 1);
                                    }
                                }

                                // For a supplier with the literal generic RFC and an address, the
                                // address's internet and EntreCalle override the contact lists
                                // when they are non-empty.
                                if (oEntity.Proveedor.Direccion != null && oEntity.Proveedor.Rfc== "XAXX010101000")
                                {
                                    if (!string.IsNullOrEmpty(oEntity.Proveedor.Direccion.Internet))
                                    {
                                        destinos = oEntity.Proveedor.Direccion.Internet;
                                    }

                                    if (!string.IsNullOrEmpty(oEntity.Proveedor.Direccion.EntreCalle))
                                    {
                                        referencias = oEntity.Proveedor.Direccion.EntreCalle;
                                    }
                                }
                            }


                            // Commas become newlines. The result is names, five spaces, then
                            // e-mails: contacts A (mail1) and B (mail2) give "A\nB
                            // mail1\nmail2". It is recomputed identically for every line.
                            if (!string.IsNullOrEmpty(destinos))
                            {
                                destinos = destinos.Replace(',', '\n').Trim();
                            }

                            if (!string.IsNullOrEmpty(referencias))
                            {
                                referencias = referencias.Replace(',', '\n').Trim();
                            }

                            complementoVelleLio.Referencia = referencias + "     " + destinos;
                            consecutivo++;
                            complementoVelleLio.Conceptos.Add(conceptos);
                        }

                        // ComentarioGlobal carries TextoComentario, including any bank-data HTML
                        // table appended at the start.
                        if (!string.IsNullOrEmpty(oEntity.TextoComentario))
                        {
                            complementoVelleLio.ComentarioGlobal = oEntity.TextoComentario;
                        }

                        if (serieFolio.ImprimirObservaciones)
                        {
                            if (!string.IsNullOrEmpty(serieFolio.Observaciones))
                            {
                                complementoVelleLio.Observaciones = observaciones;
                            }
                        }

                        if (!string.IsNullOrEmpty(sFechaVencimiento))
                            complementoVelleLio.FechaVencimientoCredito = sFechaVencimiento;

                        // With the source-document switch on, a copied document prints "\n<type
                        // name>: <series><folio>". An uncopied one prints its type's configured
                        // alert message, when that alert is enabled.
                        ConfiguracionGlobal diversosComprasImprimirComprobanteFuente =
                            serviciosConfiguracionGlobal.ObtenerDiversos(new[] {"Campo", "Empresa.Id", "Sucursal.Id"},
                                new object[]
                                    {
                                        "DiversosComprasImprimirComprobanteFuente", oEntity.Empresa.Id,
                                        oEntity.Sucursal.Id
                                    });
                        if (diversosComprasImprimirComprobanteFuente != null)
                        {
                            if (bool.Parse(diversosComprasImprimirComprobanteFuente.Valor.ToString()))
                            {
                                if (oEntity.FolioDocumentoCopia > 0)
                                {
                                    if (oEntity.TipoComprobanteCompraCopia != null)
                                    {
                                        complementoVelleLio.OtrasCondiciones +=
                                            string.Format("\n{0}: {1}{2}",
                                                serviciosTipoComprobanteCompra.FindById(
                                                    oEntity.TipoComprobanteCompraCopia.Id).Nombre,
                                                (oEntity.SerieDocumentoCopia == null ? "" : oEntity.SerieDocumentoCopia),
                                                oEntity.FolioDocumentoCopia);
                                    }
                                }
                                else
                                {
                                    // This read uses the configured connection string instead of
                                    // the shared transaction. It requires a row for the entity's
                                    // document type.
                                    DataTable dt =
                                        serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion,
                                            "select isnull(alertarAlNoCopiarUnComprobante,0), " +
                                            "isnull(mensajeAlNoCopiarUnComprobante,'') from tblDocumentosCompras where id = " +
                                            oEntity.TipoComprobanteCompra.Id);
                                    var alertarAlNoCopiarUnComprobante = (bool) dt.Rows[0][0];
                                    if (alertarAlNoCopiarUnComprobante)
                                    {
                                        var mensajeTA = dt.Rows[0][1].ToString();
                                        complementoVelleLio.OtrasCondiciones += "\n" + mensajeTA;
                                    }
                                }
                            }
                        }




                        // CampoUno prefers the single supplier invoice, then the invoice list.
                        // Type key 1 replaces both with the elaborator's full name.
                        if (!string.IsNullOrEmpty(oEntity.FacturaProveedor))
                        {
                            complementoVelleLio.CampoUno = oEntity.FacturaProveedor;
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(oEntity.FacturasProveedor))
                                complementoVelleLio.CampoUno = oEntity.FacturasProveedor;
                        }

                        if (oEntity.TipoComprobanteCompra.Tipo.Clave == 1)
                        {
                            complementoVelleLio.CampoUno = usuarioElabora;
                        }

                        // CampoDos shows the processed state as a banner text.
                        if (oEntity.EstadoProcesado)
                        {
                            complementoVelleLio.CampoDos = "* PROCESADA *";
                        }
                        else
                        {
                            complementoVelleLio.CampoDos = "* NO PROCESADA *";
                        }

                        // Shipping fields copy straight from the entity. Boolean checks print "Y"
                        // or an empty string.
                        complementoVelleLio.CampoTres = oEntity.CondicionCompraEnvio;
                        complementoVelleLio.CampoCuatro = oEntity.OrigenProductoEnvio;
                        complementoVelleLio.CampoCinco = oEntity.CalidadProductoEnvio;
                        complementoVelleLio.CampoSeis = oEntity.ETDEnvio;
                        complementoVelleLio.CampoSiete = oEntity.OrigenEnvio;
                        complementoVelleLio.CampoOcho = oEntity.ETAMexicoEnvio;
                        complementoVelleLio.CampoNueve = oEntity.PuertoDestinoEnvio;
                        complementoVelleLio.CampoDiez = oEntity.CondicionPagoEnvio;
                        complementoVelleLio.CampoOnce = oEntity.ObservacionesImpEnvio;
                        complementoVelleLio.CampoDoce = oEntity.DetallePaqueteEnvio;
                        complementoVelleLio.CampoTrece = oEntity.TarimasEnvio;
                        complementoVelleLio.CampoCatorce = oEntity.FabricanteEnvio;
                        complementoVelleLio.CampoQuince = oEntity.FacturaEnvio ? "Y" : "";
                        complementoVelleLio.CampoDiesiseis = oEntity.BajoEspecifAprobEnvio ? "Y" : "";
                        complementoVelleLio.CampoDiesisiete = oEntity.MSDSFabricanteEnvio ? "Y" : "";
                        complementoVelleLio.CampoDiesiocho = oEntity.ListaEmpaqueEnvio ? "Y" : "";
                        complementoVelleLio.CampoDiesinueve = oEntity.NumeroRastreoEnvio ? "Y" : "";
                        complementoVelleLio.CampoVeintiuno = oEntity.SeguroCdMexicoEnvio ? "Y" : "";
                        complementoVelleLio.CampoVeintidos = oEntity.KosherEnvio ? "Y" : "";
                        complementoVelleLio.CampoVeintitres = oEntity.CertificadoOrigenEnvio ? "Y" : "";
                        complementoVelleLio.CampoVeinticuatro = oEntity.OtrosEnvio ? "Y" : "";
                        complementoVelleLio.CampoVeinticinco = oEntity.DescripcionOtrosEnvio;

                        if (sm.nombreEmpresa == "EMPRESA DELTA EJEMPLO")
                        {
                            complementoVelleLio.Campo46 = oEntity.CertificadoFumigacionTarima ? "Y" : "";
                        }
                        else
                        {
                            // For all companies but one, Campo46 is the sum of Cantidad1 over
                            // every line. That one company prints its fumigation-certificate check
                            // instead.
                            complementoVelleLio.Campo46 = totalCantidad.ToString("#,##0.00");
                        }

                        complementoVelleLio.Campo47 = string.IsNullOrEmpty(oEntity.EntregaEnAgenciaAduanal)
                            ? ""
                            : "USA BORDER DELIVERY ADDRESS: " + oEntity.EntregaEnAgenciaAduanal;

                        // The EsEvmevia check redirects several CampoDiesi* and CampoVeinti*
                        // fields to supplier contact, payment and delivery data. This overrides
                        // the shipping values assigned just before.
                        if (EsEvmevia())
                        {
                            complementoVelleLio.CampoDiesiseis = oEntity.Proveedor != null
                                ? oEntity.Proveedor.Direccion != null
                                    ? oEntity.Proveedor.Direccion.Internet
                                    : ""
                                : "";
                            complementoVelleLio.CampoDiesisiete = oEntity.Proveedor != null
                                ? oEntity.Proveedor.Direccion != null
                                    ? oEntity.Proveedor.Direccion.Telefono
                                    : ""
                                : "";
                            // Payment methods are concatenated as "name digits" with no separator
                            // between payments. Every payment must carry a method.
                            string metodopago = "";
                            if (oEntity.Pagos != null)
                            {
                                foreach (CompraPago pago in oEntity.Pagos)
                                {
                                    metodopago += pago.Metodo.Nombre + " " + pago.Digitos;
                                }
                            }

                            complementoVelleLio.CampoDiesiocho = metodopago;
                            complementoVelleLio.CampoDiesinueve = (oEntity.TipoEntrega == null ? "" : oEntity.TipoEntrega.Nombre) + " " +
                                                                 (oEntity.FechaEntrega == null
                                                                     ? ""
                                                                     : oEntity.FechaEntrega.Value.ToString("dd/MM/yyyy"));
                            if (oEntity.ConsignadoA != null)
                            {
                                // CampoVeinte joins the consignee address parts with two spaces
                                // each. For the literal foreign RFC it is replaced by the customs
                                // agency's formatted address, when one exists.
                                complementoVelleLio.CampoVeinte = oEntity.ConsignadoA.Direccion == null
                                    ? ""
                                    : oEntity.ConsignadoA.Direccion.Calle + "  " +
                                      oEntity.ConsignadoA.Direccion.NumeroExterior
                                    + "  " +
                                      oEntity.ConsignadoA.Direccion.Colonia + "  " +
                                      oEntity.ConsignadoA.Direccion.Ciudad + "  " +
                                      oEntity.ConsignadoA.Direccion
                                          .EstadoNombre +
                                      "  " +
                                      oEntity.ConsignadoA.Direccion
                                          .PaisNombre + "  " +
                                      oEntity.ConsignadoA.Direccion.CodigoPostal;

                                if (oEntity.ConsignadoA.Contactos != null)
                                    complementoVelleLio.CampoVeintiuno = oEntity.ConsignadoA.Contactos
                                                                              .Count > 0
                                        ? !string.IsNullOrEmpty(
                                            oEntity.ConsignadoA.Contactos[0].Otros)
                                            ? "Póliza de Seguro: " +
                                              oEntity.ConsignadoA.Contactos[0].Otros
                                            : ""
                                        : "";
                            }

                            if (oEntity.Proveedor != null)
                            {
                                if (oEntity.Proveedor.Rfc == "XEXX010101000")
                                {

                                    var agenciatexto = oEntity.AgenciaAduanera == null
                                        ? ""
                                        : oEntity.AgenciaAduanera.Direccion == null
                                            ? ""
                                            : oEntity.AgenciaAduanera.Direccion.DireccionFormatoReporteSilver;
                                    if (!string.IsNullOrEmpty(agenciatexto))
                                    {
                                        complementoVelleLio.CampoVeinte = agenciatexto;
                                    }
                                }

                                if (oEntity.Proveedor.Contactos != null)
                                {
                                    complementoVelleLio.CampoVeintidos = oEntity.Proveedor.Contactos.Count > 0
                                        ? oEntity.Proveedor.Contactos[0].Nombre
                                        : "";
                                    complementoVelleLio.CampoVeintitres = oEntity.Proveedor.Contactos.Count > 0
                                        ? oEntity.Proveedor.Contactos[0].Correo
                                        : "";
                                }
                            }

                            if (oEntity.Paqueteria != null)
                            {
                                complementoVelleLio.CampoVeinticuatro = oEntity.Paqueteria.Nombre;
                            }
                        }

                        // Campo26 to Campo30 describe the customs agency: name (or the free-text
                        // agency), responsible person, first contact's name and e-mail, address
                        // and phone. Each is empty when the data is missing.
                        complementoVelleLio.Campo26 = oEntity.AgenciaAduanera == null
                            ? (string.IsNullOrEmpty(oEntity.AgenciaAduanal) ? "" : oEntity.AgenciaAduanal)
                            : oEntity.AgenciaAduanera.Nombre;
                        complementoVelleLio.Campo27 = oEntity.AgenciaAduanera == null
                            ? ""
                            : oEntity.AgenciaAduanera.Responsable;
                        complementoVelleLio.Campo28 = oEntity.AgenciaAduanera == null
                            ? ""
                            : (oEntity.AgenciaAduanera.Contactos == null ? "" :
                                oEntity.AgenciaAduanera.Contactos.Count() == 0
                                    ? ""
                                    : oEntity.AgenciaAduanera
                                          .Contactos[
                                          0].Nombre + "\n" +
                                      oEntity.AgenciaAduanera
                                          .Contactos[
                                          0].Correo);
                        complementoVelleLio.Campo29 = oEntity.AgenciaAduanera == null
                            ? ""
                            : oEntity.AgenciaAduanera.Direccion == null
                                ? ""
                                : oEntity.AgenciaAduanera
                                    .Direccion
                                    .DireccionFormatoReporteSilver;
                        complementoVelleLio.Campo30 = oEntity.AgenciaAduanera == null
                            ? ""
                            : oEntity.AgenciaAduanera.Direccion == null
                                ? ""
                                : oEntity.AgenciaAduanera.Direccion
                                    .Telefono;

                        // Campo31 uses the English month name and the English name of the
                        // DayOfWeek value, so month 3 on a Friday prints "March / Friday <day> /
                        // <year>".
                        var cultureInfo = new CultureInfo("en-US");

                        var monthName = cultureInfo.DateTimeFormat.GetMonthName(oEntity.FechaEmision.Value.Month);
                        complementoVelleLio.Campo31 = monthName + " / " +
                                                     oEntity.FechaEmision.Value.DayOfWeek + " " +
                                                     oEntity.FechaEmision.Value.Day + " / " +
                                                     oEntity.FechaEmision.Value.Year;

                        complementoVelleLio.Campo32 = oEntity.Total.ToString("#,##0.00");
                        complementoVelleLio.Campo33 = (oEntity.Moneda == null
                            ? ""
                            : oEntity.Moneda.ClaveEstandarMoneda);

                        if (oEntity.Paqueteria != null)
                        {
                            complementoVelleLio.OtrasCondiciones += "\nPaquetería: " + oEntity.Paqueteria.NombreCorto;
                        }

                        complementoVelleLio.Campo32 = oEntity.Total.ToString("#,##0.00");
                        if (!string.IsNullOrEmpty(oEntity.NumeroGuia))
                        {
                            complementoVelleLio.OtrasCondiciones += "\nGuía No.: " + oEntity.NumeroGuia + " ";
                        }

                        // A null charge list is replaced on the entity, so its Count can size the
                        // arrays below.
                        if (oEntity.CargosExtras == null)
                        {
                            oEntity.CargosExtras = new List<CargoExtraCompra>();
                        }

                        complementoVelleLio.Campo39 = complementoVelleLio.Sucursal;
                        complementoVelleLio.Campo41 = usuarioElabora;
                        // The extra-charge arrays are sized as the number of charges, plus 2 for
                        // the EsEvmevia branch, plus 2 always. This leaves room for the header
                        // row at index 0 and the "Totales" row.
                        consecutivo = oEntity.CargosExtras.Count;

                        string acumNombreProveedor = "";
                        string acumSubtotalProveedor = "";
                        string acumIvaProveedor = "";
                        string acumTotalProveedor = "";

                        bool mostrarEncabezado = false;
                        bool verEncabezadoCargosExtrasMostrarTotales = false;
                        // These two switches are read with raw scalar queries. A missing row gives
                        // null, which counts as false. Stored text must be "True" or "False" for
                        // Convert.ToBoolean.
                        object valor = serviciosBaseDatos.ExecuteScalar(currentTransaction,
                            string.Format(
                                "select valor from tblConfiguracionGlobal where idEmpresa = {0} and idSucursal = {1} and campo = '{2}'",
                                oEntity.Empresa.Id, oEntity.Sucursal.Id, "DiversosCompraImpEncabezadoTotalesCE"));

                        mostrarEncabezado = valor != null && Convert.ToBoolean(valor.ToString());

                        object valor2 = serviciosBaseDatos.ExecuteScalar(currentTransaction,
                            string.Format(
                                "select valor from tblConfiguracionGlobal where idEmpresa = {0} and idSucursal = {1} and campo = '{2}'",
                                oEntity.Empresa.Id, oEntity.Sucursal.Id, "DiversosComprasCapturarVariosProveedores"));
                        verEncabezadoCargosExtrasMostrarTotales = valor2 != null && Convert.ToBoolean(valor2.ToString());
                        // Per-supplier totals apply only to documents without a header supplier
                        // when capturing several suppliers is allowed. The JSON round trip gives a
                        // separate copy of the entity. Every line needs a supplier.
                        if (oEntity.Proveedor == null && verEncabezadoCargosExtrasMostrarTotales)
                        {
                            Compra compraDatos = (Compra) JsonManager.ConvertJsonToObject(typeof (Compra),
                                JsonManager.ConvertObjectToJSON(oEntity, ""));
                            List<int> agrupadorProvedores = compraDatos.Detalle.Select(s => s.Proveedor.Id).Distinct().ToList();
                            foreach (int proveedorId in agrupadorProvedores)
                            {
                                // Each distinct supplier adds its key and name, read with two
                                // scalar queries, plus HTML line breaks. Subtotal, IVA and total
                                // columns sum the prorated amounts of that supplier's lines.
                                acumNombreProveedor += "" +
                                           serviciosBaseDatos.ExecuteScalar(currentTransaction,
                                               "select clave from tblproveedores where id = " + proveedorId)
                                           + " " +
                                           serviciosBaseDatos.ExecuteScalar(currentTransaction,
                                               "select nombre from tblproveedores where id = " + proveedorId)
                                           + "<br>";
                                acumSubtotalProveedor += compraDatos.Detalle.Where(p => p.Proveedor.Id == proveedorId).Sum(p => p.SubtotalProrra).ToString("#,##0.00") + "<br>";
                                acumIvaProveedor += compraDatos.Detalle.Where(p => p.Proveedor.Id == proveedorId).Sum(p => p.IvaProrra).ToString("#,##0.00") + "<br>";
                                acumTotalProveedor += compraDatos.Detalle.Where(p => p.Proveedor.Id == proveedorId).Sum(p => p.TotalProrra).ToString("#,##0.00") + "<br>";
                            }
                            // A rule line and the document-wide prorated sums close each column.
                            acumSubtotalProveedor += "_________<br>" + compraDatos.Detalle.Sum(p => p.SubtotalProrra).ToString("#,##0.00") + "<br>";
                            acumIvaProveedor += "______<br>" + compraDatos.Detalle.Sum(p => p.IvaProrra).ToString("#,##0.00") + "<br>";
                            acumTotalProveedor += "_________<br>" + compraDatos.Detalle.Sum(p => p.TotalProrra).ToString("#,##0.00") + "<br>";

                            if (sm.nombreEmpresa != "EMPRESA DELTA EJEMPLO")
                            {
                                complementoVelleLio.Campo36 = "Nombre de Proveedor      Subtotal         IVA           Total";
                            }

                            complementoVelleLio.AcumNombreProveedor = acumNombreProveedor;
                            complementoVelleLio.AcumSubtotalProveedor = acumSubtotalProveedor;
                            complementoVelleLio.AcumIvaProveedor = acumIvaProveedor;
                            complementoVelleLio.AcumTotalProveedor = acumTotalProveedor;
                        }

                        if (esAvisoPago)
                        {
                            // The invoices are sorted, and an invoice is kept only when it differs
                            // from the previous one. Invoices B, A, A give "A\nB". The trailing
                            // newline is trimmed afterwards.
                            for (int indice = 0; indice < oEntity.Detalle.OrderBy(p => p.FacturaProveedor).Count(); indice++)
                            {
                                if (facturaAnterior != oEntity.Detalle.OrderBy(p => p.FacturaProveedor).ToList()[indice].FacturaProveedor)
                                {
                                    facturasProveedorAP += oEntity.Detalle.OrderBy(p => p.FacturaProveedor).ToList()[indice].FacturaProveedor.ToString() + "\n";
                                    facturaAnterior = oEntity.Detalle.OrderBy(p => p.FacturaProveedor).ToList()[indice].FacturaProveedor.ToString();
                                }
                            }

                            if (!string.IsNullOrEmpty(facturasProveedorAP))
                            {
                                facturasProveedorAP = facturasProveedorAP.Substring(0, facturasProveedorAP.Length - 1);
                            }

                            if (oEntity.Proveedor != null)
                            {
                                // The bank message shows the bank name and the last four
                                // characters of the supplier's first account, read in a single
                                // query, followed by the emission date.
                                complementoVelleLio.Campo26 = "El pago se reflejará en la institucion bancaria:    " +
                                                             (string) serviciosBaseDatos.ExecuteScalar(currentTransaction,
                                                                 " select isnull(b.nombre +'    en su Cuenta: '+SUBSTRING( p.cuenta1, LEN(p.cuenta1)-3  ,4),'') from tblProveedores as p left join tblBancos as b on b.id = p.banco1 where p.id  = " +
                                                                 oEntity.Proveedor.Id) +
                                                             "    Con Fecha: " +
                                                             oEntity.FechaEmision.Value.ToString("dd/MM/yyyy");
                            }

                            // For each distinct invoice, the internal series-folio is repeated and
                            // the line totals with that invoice are summed. The three columns stay
                            // aligned by newline.
                            for (int indiceFactura = 0; indiceFactura < facturasProveedorAP.Split('\n').Length; indiceFactura++)
                            {
                                foliosContraRecibo += oEntity.Serie + oEntity.Folio + "\n";
                                importesContraRecibo += oEntity.Detalle
                                                            .Where(p => p.FacturaProveedor == facturasProveedorAP.Split('\n')[indiceFactura])
                                                            .Sum(p => p.Total).ToString("#,##0.00") + "\n";
                            }

                            totalContraRecibo += oEntity.Detalle.Sum(p => p.Total).ToString("#,##0.00");
                            complementoVelleLio.FacturasProveedor = facturasProveedorAP;
                            complementoVelleLio.ImportesFacturasContraRecibo = importesContraRecibo;
                            complementoVelleLio.FoliosContraRecibo = foliosContraRecibo;
                            complementoVelleLio.TotalFacturaContraRecibo = totalContraRecibo;
                        }
                        if (sm.nombreEmpresa != "EMPRESA DELTA EJEMPLO")
                        {
                            if (oEntity.Proveedor != null)
                            {
                                complementoVelleLio.Campo34 = oEntity.Proveedor.Rfc;
                            }
                        }

                        if (EsEvmevia() || sm.nombreEmpresa == "EMPRESA BETA EJEMPLO")
                        {
                            // When the summed line subtotals differ from the prorated ones once
                            // formatted, Campo34 and Campo35 show an unprorated subtotal, IVA and
                            // total block.
                            if (oEntity.Detalle.Sum(p => p.Subtotal).ToString("#,##0.00") != oEntity.Detalle.Sum(p => p.SubtotalProrra).ToString("#,##0.00"))
                            {
                                complementoVelleLio.Campo34 = "Subtotal \n IVA \nTotal ";
                                complementoVelleLio.Campo35 = oEntity.Detalle.Sum(p => p.Subtotal).ToString("#,##0.00") + "\n " +
                                                            (oEntity.Detalle.Sum(p => p.Total) -
                                                             oEntity.Detalle.Sum(p => p.Subtotal)).ToString("#,##0.00") + " \n" +
                                                            oEntity.Detalle.Sum(p => p.Total).ToString("#,##0.00");
                            }

                            // Two more slots for the EsEvmevia branch, together with the two added
                            // for every document, cover the header row and the totals row.
                            consecutivo = consecutivo + 2;
                        }

                        consecutivo = consecutivo + 2;
                        string[] cars = new string[consecutivo];
                        string[] carsf = new string[consecutivo];
                        int indiceCargo = 0;
                        // With the header switch on, row 0 holds the column titles and charges
                        // start at index 1. Otherwise charges start at 0.
                        if (mostrarEncabezado)
                        {
                            cars.SetValue("Nombre de Cargo", 0);
                            carsf.SetValue("FactProv   Subtotal   IVA        IVARetenido Total", 0);
                            indiceCargo = 1;
                        }

                        decimal subtotalCargoEmpresa = 0;
                        decimal ivaCargoEmpresa = 0;
                        decimal ivaRetenidoCargoEmpresa = 0;
                        decimal totalCargoEmpresa = 0;
                        // Charges are listed only when the series allows other charges. The arrays
                        // otherwise go out empty.
                        if (serieFolio.OtrosCargos)
                        {
                            foreach (CargoExtraCompra oCargoE in oEntity.CargosExtras)
                            {
                                cars.SetValue(oCargoE.CargoCompra.Nombre, indiceCargo);
                                // For one company name, the formatted column carries just the
                                // charge amount. The running totals and temporal are not updated
                                // in that case.
                                if (oEntity.Empresa.Nombre == "EMPRESA GAMMA EJEMPLO")
                                {
                                    carsf.SetValue(oCargoE.Importe.ToString("#,##0.00"), indiceCargo);
                                }
                                else
                                {
                                    if (EsEvmevia() ||
                                        sm.nombreEmpresa == "EMPRESA BETA EJEMPLO")
                                    {
                                        // The EsEvmevia HTML columns accumulate Importe. The
                                        // header branch accumulates Subtotal into the same totals,
                                        // so both add up when both conditions hold.
                                        complementoVelleLio.CargoSubtotal = complementoVelleLio.CargoSubtotal + oCargoE.Importe.ToString("#,##0.00") + "<br>";
                                        complementoVelleLio.CargoIva = complementoVelleLio.CargoIva + oCargoE.Iva.ToString("#,##0.00") + "<br>";
                                        complementoVelleLio.CargoTotal = complementoVelleLio.CargoTotal + oCargoE.Total.ToString("#,##0.00") + "<br>";
                                        subtotalCargoEmpresa += oCargoE.Importe;
                                        ivaCargoEmpresa += oCargoE.Iva;
                                        totalCargoEmpresa += oCargoE.Total;
                                    }

                                    if (oCargoE.CargoCompra.ImporteTonelada)
                                    {
                                        // Per-ton charges multiply kilos / 1000 by the per-ton
                                        // value, or by Importe when that value is 0. 2500 kg at
                                        // 300 gives 750. Without kilos, the value is added once.
                                        temporal += oEntity.TotalCantidadKilos > 0
                                            ? (oEntity.TotalCantidadKilos / decimal.Parse("1000")) *
                                              (oCargoE.ImporteToneladaValor == 0
                                                  ? oCargoE.Importe
                                                  : oCargoE.ImporteToneladaValor)
                                            : (oCargoE.ImporteToneladaValor == 0
                                                ? oCargoE.Importe
                                                : oCargoE.ImporteToneladaValor);
                                    }
                                    else
                                    {
                                        temporal += oCargoE.Importe;
                                    }

                                    if (mostrarEncabezado)
                                    {
                                        // PadLeft(10 − length) pads only text shorter than five
                                        // characters: "1.00" becomes "  1.00", while "1,234.56"
                                        // gets a width of 2 and stays unchanged. espaciosCargo
                                        // adds spacing based on each value's length.
                                        carsf.SetValue(oCargoE.Factura + espaciosCargo(oCargoE.Factura.Length) + "  "
                                                    + espaciosCargo(oCargoE.Subtotal.ToString("#,##0.00").Length) +
                                                       oCargoE.Subtotal.ToString("#,##0.00").PadLeft(10 - oCargoE.Subtotal.ToString("#,##0.00").Length, ' ') + "  "
                                                     + espaciosCargo(oCargoE.Iva.ToString("#,##0.00").Length) +
                                                      oCargoE.Iva.ToString("#,##0.00").PadLeft(10 - oCargoE.Iva.ToString("#,##0.00").Length, ' ') + "  "

                                                     + espaciosCargo(oCargoE.IvaRetenido.ToString("#,##0.00").Length) +
                                                      (oCargoE.IvaRetenido).ToString("#,##0.00").PadLeft(10 - oCargoE.IvaRetenido.ToString("#,##0.00").Length, ' ') + "  "

                                                     + espaciosCargo(oCargoE.Total.ToString("#,##0.00").Length) +
                                                       oCargoE.Total.ToString("#,##0.00").PadLeft(10 - oCargoE.Total.ToString("#,##0.00").Length, ' '), indiceCargo);
                                        subtotalCargoEmpresa += oCargoE.Subtotal;
                                        ivaCargoEmpresa += oCargoE.Iva;
                                        ivaRetenidoCargoEmpresa += oCargoE.IvaRetenido;
                                        totalCargoEmpresa += oCargoE.Total;
                                    }
                                    else
                                    {
                                        carsf.SetValue(oCargoE.Subtotal.ToString("#,##0.00").PadLeft(10 - oCargoE.Subtotal.ToString("#,##0.00").Length, ' ') + "  "
                                                     + oCargoE.Iva.ToString("#,##0.00").PadLeft(10 - oCargoE.Iva.ToString("#,##0.00").Length, ' ') + "  "
                                                     + (oCargoE.IvaRetenido).ToString("#,##0.00").PadLeft(10 - oCargoE.IvaRetenido.ToString("#,##0.00").Length, ' ') + "  "
                                                     + oCargoE.Total.ToString("#,##0.00").PadLeft(10 - oCargoE.Total.ToString("#,##0.00").Length, ' '), indiceCargo);
                                    }
                                }

                                indiceCargo += 1;
                            }

                            // The totals row goes into the slot after the last charge. It is
                            // written only with the header and more than one charge.
                            if (mostrarEncabezado)
                            {
                                if (oEntity.CargosExtras.Count > 1)
                                {
                                    cars.SetValue("Totales", indiceCargo);
                                    carsf.SetValue("                  "
                                                    + espaciosCargo(subtotalCargoEmpresa.ToString("#,##0.00").Length)
                                                    + subtotalCargoEmpresa.ToString("#,##0.00")
                                                    + "  " + espaciosCargo(ivaCargoEmpresa.ToString("#,##0.00").Length)
                                                    + ivaCargoEmpresa.ToString("#,##0.00")
                                                    + "  " + espaciosCargo(ivaRetenidoCargoEmpresa.ToString("#,##0.00").Length)
                                                    + ivaRetenidoCargoEmpresa.ToString("#,##0.00")
                                                    + "  " + espaciosCargo(totalCargoEmpresa.ToString("#,##0.00").Length)
                                                    + totalCargoEmpresa.ToString("#,##0.00"), indiceCargo);
                                }
                            }

                            // The EsEvmevia HTML columns get a rule and their totals. Campo37
                            // becomes the charge header, but only when the subtotal total is
                            // positive.
                            if (EsEvmevia() || sm.nombreEmpresa == "EMPRESA BETA EJEMPLO")
                            {
                                if (subtotalCargoEmpresa > 0)
                                {
                                    complementoVelleLio.CargoSubtotal += "_________<br>" + subtotalCargoEmpresa.ToString("#,##0.00");
                                    complementoVelleLio.CargoIva += "______<br>" + ivaCargoEmpresa.ToString("#,##0.00");
                                    complementoVelleLio.CargoTotal += "_________<br>" + totalCargoEmpresa.ToString("#,##0.00");
                                    complementoVelleLio.Campo37 = "Nombre de Cargo      Subtotal         IVA           Total";
                                }
                            }
                        }

                        // Only saved documents read their first two "Otros" rows from the database
                        // into the entity and into Campo51 and Campo52. Rows with an empty value
                        // are skipped.
                        if (oEntity.Id != 0)
                        {
                            string sqlOtros = string.Format(
                                "  select ot.etiqueta ,ot.valor from tblDocumentosComprasEmitidos as c " +
                                " left join tblDocumentosComprasEmitidosOtros as ot on ot.idDocumentoCompraEmitido = c.id " +
                                "  where c.id  = {0} order by ot.id", oEntity.Id);
                            DataTable dtOtros = serviciosBaseDatos.ObtenerDataTable(currentTransaction, sqlOtros);
                            if (dtOtros.Rows.Count > 0)
                            {
                                if (!string.IsNullOrEmpty(dtOtros.Rows[0][1].ToString()))
                                {
                                    oEntity.Otro1Nombre = dtOtros.Rows[0][0].ToString();
                                    oEntity.Otro1Valor = dtOtros.Rows[0][1].ToString();
                                    complementoVelleLio.Campo51 = oEntity.Otro1Valor;
                                }

                                if (dtOtros.Rows.Count > 1)
                                {
                                    if (!string.IsNullOrEmpty(dtOtros.Rows[1][1].ToString()))
                                    {
                                        oEntity.Otro2Nombre = dtOtros.Rows[1][0].ToString();
                                        oEntity.Otro2Valor = dtOtros.Rows[1][1].ToString();
                                        complementoVelleLio.Campo52 = oEntity.Otro2Valor;
                                    }
                                }
                            }

                            // Campo53 concatenates the copied document's series and folio. Campo54
                            // strips HTML from the verdict text. Campo58 prints the supplier
                            // invoice date when present.
                            complementoVelleLio.Campo53 = (oEntity.SerieDocumentoCopia + oEntity.FolioDocumentoCopia);
                            complementoVelleLio.Campo54 = Tools.quitarCodigoHTML(oEntity.TextoVeredicto);
                            complementoVelleLio.Campo55 = oEntity.CantidadFacturada;
                            complementoVelleLio.Campo56 = oEntity.CantidadRecibida;
                            complementoVelleLio.Campo57 = oEntity.CantidadReclamada;
                            complementoVelleLio.Campo58 = oEntity.FechaEmisionProveedor != null
                                ? oEntity.FechaEmisionProveedor.Value.ToString("dd/MM/yyyy")
                                : "";

                            complementoVelleLio.Campo59 = oEntity.Trabajador != null ? oEntity.Trabajador.Nombre : "";
                        }

                        // Mailing always uses the plain generator, because an empty razones skips
                        // the reasoned one.
                        if (esEnviarCorreo)
                            razones = "";

                        // The addenda is serialized exactly once, here, after every field has been
                        // set. Anything assigned to complementoVelleLio after this line would not
                        // reach the report template.
                        complementoXml.Append(complementoVelleLio.SerializeObject());

                        // Inside this branch the scheme key is already 10, so this condition holds
                        // whenever execution reaches it.
                        bool generarEsquema10 = serieFolio != null ? serieFolio.Esquema.Clave == 10 : true;
                        if (generarEsquema10)
                        {
                            string nombreReporte = string.Empty;
                            string rutaReporteGenerado = string.Empty;
                            if (!esRazonado || string.IsNullOrEmpty(razones))
                            {
                                // Arguments are positional and must match the generator's
                                // signature order exactly. The generator returns the report name
                                // and folder through the two ref parameters.
                                GenerarEsquema10(folio, fecha, comprobanteImpreso, metodoPago, formaPago, subTotal, total,
                                    iTipoComprobante, comprobanteFuente, serieCsd, ordenCompraProveedor, descuento,
                                    condicionesPago, cuentaPago, empresaEmision.Rfc, empresaEmision.Nombre,
                                    calleEmisor, municipioEmisor, estadoEmisor, paisEmisor, cpEmisor, noExtEmisor,
                                    noIntEmisor, coloniaEmisor, localidadEmisor, referenciaEmisor, sucursalDTO.EsEmpDom,
                                    paisSucursal, calleSucursal, noExtSucursal, noIntSucursal, coloniaSucursal,
                                    cpSucursal, municipioSucursal, estadoSucursal, localidadSucursal, referenSucursal,
                                    receptor == null ? "" : receptor.Rfc, paisProveedor,
                                    receptor == null ? "" : receptor.Nombre, calleProveedor, noExtProveedor,
                                    noIntProveedor, coloniaProveedor, cpProveedor, municipioProveedor, estadoProveedor,
                                    localidadProveedor, referenProveedor, especifExtra, cantidadR, textoConceptos,
                                    listaTraslados, listaRetenciones, listaDetalles, path, nombreArch,
                                    complementoXml.ToString(), logoPeque, oEntity.Empresa.Id, oEntity.Sucursal.Id,
                                    ref nombreReporte, ref rutaReporteGenerado, oEntity.FechaCancelacion,
                                    oEntity.NoImprimirPrecios, cars, carsf, serieFolio.NumeroRegistrosPagina,
                                    cargosExtrasSubtotales, porcenIva, oEntity.ObservacionesCancelacion, temporal,
                                    oEntity.EsVistaPrevia);
                                oEntity.NombreReporte = nombreReporte;
                                oEntity.RutaReporte = rutaReporteGenerado;
                                // The relative URL joins the documents folder, the folder and the
                                // file name, with backslashes turned into '/'. Folder "1\2\" and
                                // file "doc" give "Archivos/DoctosEmitidos/1/2/doc".
                                rutaReporte = "Archivos/DoctosEmitidos/" +
                                              oEntity.RutaReporte.Replace("\\", "/") +
                                              oEntity.NombreReporte.Replace("\\", "/");
                            }
                            else
                            {
                                GenerarEsquema10Razonado(folio, fecha, comprobanteImpreso, metodoPago, formaPago, subTotal,
                                    total, iTipoComprobante, comprobanteFuente, serieCsd, ordenCompraProveedor, descuento,
                                    condicionesPago, cuentaPago, empresaEmision.Rfc, empresaEmision.Nombre,
                                    calleEmisor, municipioEmisor, estadoEmisor, paisEmisor, cpEmisor, noExtEmisor,
                                    noIntEmisor, coloniaEmisor, localidadEmisor, referenciaEmisor, sucursalDTO.EsEmpDom,
                                    paisSucursal, calleSucursal, noExtSucursal, noIntSucursal, coloniaSucursal,
                                    cpSucursal, municipioSucursal, estadoSucursal, localidadSucursal, referenSucursal,
                                    receptor == null ? "" : receptor.Rfc, paisProveedor,
                                    receptor == null ? "" : receptor.Nombre, calleProveedor, noExtProveedor,
                                    noIntProveedor, coloniaProveedor, cpProveedor, municipioProveedor, estadoProveedor,
                                    localidadProveedor, referenProveedor, especifExtra, cantidadR, textoConceptos,
                                    listaTraslados, listaRetenciones, listaDetalles, path, nombreArch,
                                    complementoXml.ToString(), logoPeque, oEntity.Empresa.Id, oEntity.Sucursal.Id,
                                    ref nombreReporte, ref rutaReporteGenerado, oEntity.FechaCancelacion, razones,
                                    oEntity.NoImprimirPrecios, cars, carsf, serieFolio.NumeroRegistrosPagina,
                                    cargosExtrasSubtotales, porcenIva, oEntity.ObservacionesCancelacion, temporal,
                                    oEntity.EsVistaPrevia);
                                oEntity.NombreReporte = nombreReporte;
                                oEntity.RutaReporte = rutaReporteGenerado;
                                rutaReporte = "Archivos/DoctosEmitidos/" +
                                              oEntity.RutaReporte.Replace("\\", "/") +
                                              oEntity.NombreReporte.Replace("\\", "/");
                            }
                        }
                    }
                    catch (CFDException ex)
                    {
                        // A CFD error number of 1 is kept on the translated exception. Any other
                        // number yields an exception with only the message.
                        int codigoerror = ex.NumeroError;
                        VelleLioException ce;
                        if (codigoerror.Equals(1))
                        {
                            ce = new VelleLioException(ex.Message, 1);
                        }
                        else
                        {
                            ce = new VelleLioException(ex.Message);
                        }

                        throw ce;
                    }
                }

                if (esEnviarCorreo)
                {
                    // For mailing, the relative path is prefixed with the application base
                    // directory, so the result is a file system path rather than a URL.
                    resultado = AppDomain.CurrentDomain.BaseDirectory + rutaReporte;
                }
                else
                {
                    resultado = rutaReporte;
                }
            }
            catch (VelleLioException ex)
            {
                // The rethrown exception carries only the message. An error number set by the
                // inner handler does not reach the caller.
                throw new VelleLioException(ex.Message);
            }


            // The result is the relative URL for prints, or the absolute path for mailing. It is
            // empty, or just the base directory, when no report was generated.
            return resultado;
        }
        #endregion
    }
}
