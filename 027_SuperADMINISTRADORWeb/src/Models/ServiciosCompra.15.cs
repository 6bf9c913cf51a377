/*
 * Renders a purchase document (Compra) into an ActiveReports Document by gathering its related
 * records, flattening them into strings and lists, and handing them with an .rpx template to
 * GenerarEsquema10. ImprimirVariosDocumentosCompras fetches each collaborating service from the
 * Spring context and reloads the issuer, supplier, consignee and branch into oEntity. It then
 * walks the detail lines twice: first to build printable rows and tax lists, then to fill an
 * InformacionAdicionalPuntoDeVenta object whose serialized text goes to the report. Diversos
 * flags, read per company and branch, switch many optional print lines, and oEntity is changed
 * along the way (Impreso, TextoComentario, line descriptions, addresses, FechaEmision, report name
 * and path). Only a missing series or schema clave 10 renders the template, and CFDException and
 * VelleLioException failures are rethrown as VelleLioException.
 */
#region Uses

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using DataDynamics.ActiveReports.Document;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Handlers;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.CFD;
using VelleLio.CFD.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCompra : ServiciosBarraBotones<Compra, long>, IServiciosCompra
    {
        /// <summary>
        /// Besides oEntity, the body reads esEnviarCorreo (skips the print-once guard),
        /// cargosExtrasSubtotales and imprimirComoInventario (choose which subtotal, total and tax
        /// amounts print), noManejaCosto (prefers the series' second template) and esAvisoPago with
        /// fechaAviso (payment-notice template and fields). oEntity must carry Empresa, Sucursal,
        /// TipoComprobanteCompra, Detalle and UsuarioElabora, because all of them are dereferenced
        /// without null checks.
        /// </summary>
        public Document ImprimirVariosDocumentosCompras(Compra oEntity, bool bEsUpdate = false, bool bEjecutarEsquema = false, bool bValidarCSD = true, bool esRazonado = false, string razones = "", bool esEnviarCorreo = false, bool cargosExtrasSubtotales = false, bool imprimirComoInventario = true, bool noManejaCosto = false, bool esAvisoPago = false, string fechaAviso = "")
        {
            // Every collaborator below is looked up by its registered name in the Spring
            // application context. A name that is not registered makes GetObject throw, and each
            // cast fixes the interface the rest of the method calls.
            var appContext = ContextRegistry.GetContext();

            var servSucursales = (IServiciosSucursal)appContext.GetObject("ServiciosSucursal");
            var servArticulosServicio = (IServiciosArticuloServicio)appContext.GetObject("ServiciosArticuloServicio");
            var servBaseDatos = (IServiciosBaseDatos)appContext.GetObject("ServiciosBaseDatos");
            var servCfd = (IServiciosCFD)appContext.GetObject("ServiciosCFD");
            var servSerieFolios = (IServiciosSerieFolioComprobanteCompra)appContext.GetObject("ServiciosSerieFolioComprobanteCompra");
            var servEmpresa = (IServiciosEmpresa)appContext.GetObject("ServiciosEmpresa");
            var servConductos = (IServiciosConductoEntrega)appContext.GetObject("ServiciosConductoEntrega");
            var servConsignadoA = (IServiciosConsignadoA)appContext.GetObject("ServiciosConsignadoA");
            var servProveedores = (IServiciosProveedor)appContext.GetObject("ServiciosProveedor");
            var servFormaPago = (IServiciosFormaPago)appContext.GetObject("ServiciosFormaPago");
            var servMetodoPago = (IServiciosMetodoPago)appContext.GetObject("ServiciosMetodoPago");
            var servMoneda = (IServiciosMoneda)appContext.GetObject("ServiciosMoneda");
            var servTipoCambio = (IServiciosTipoCambio)appContext.GetObject("ServiciosTipoCambio");
            var servTipoComprobanteCompra = (IServiciosTipoComprobanteCompra)appContext.GetObject("ServiciosTipoComprobanteCompra");
            var servUsuarios = (IServiciosUsuario)appContext.GetObject("ServiciosUsuario");
            var servTractores = (IServiciosTractor)appContext.GetObject("ServiciosTractor");
            var servRemolques = (IServiciosRemolque)appContext.GetObject("ServiciosRemolque");
            var servConfiguracionGlobal = (IServiciosConfiguracionGlobal)appContext.GetObject("ServiciosConfiguracionGlobal");
            var servPerfiles = (IServiciosPerfil)appContext.GetObject("ServiciosPerfil");
            var servOrigenDestino = (IServiciosOrigenDestino)appContext.GetObject("ServiciosOrigenDestino");
            var servMovimientoInv = (IServiciosMovimientoInventario)appContext.GetObject("ServiciosMovimientoInventario");
            var servC_FormaPago = (IServiciosc_FormaPago)appContext.GetObject("Serviciosc_FormaPago");
            var servC_UsoCFDI = (IServiciosc_UsoCFDI)appContext.GetObject("Serviciosc_UsoCFDI");
            // doc starts as an empty Document and is replaced only when the schema-10 branch near
            // the end renders the template. For any other schema, this empty document is what the
            // caller receives.
            Document doc = new Document();
            // sessionManager supplies the user id used for the reprint permission check and the
            // database id used to build the logo folder path.
            var sessionManager = new SessionManager();
            TipoComprobanteCompra tipoComprobanteCompra = new TipoComprobanteCompra();

            // This transaction is fetched once for the current database and is passed to most of
            // the raw SQL calls below, so they read inside the same transaction as the rest of the
            // request.
            System.Data.SqlClient.SqlTransaction scTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // The series and folio settings are keyed by company, branch, document type and series
            // letter. They supply the tax rate, the logo, the motto, the observations, the
            // template names, the page line count and the extra-charges switch.
            SerieFolioComprobanteCompra oSerieFolios = servSerieFolios.ObtenerSerieFolioComprobante(oEntity.Empresa.Id, oEntity.Sucursal.Id, oEntity.TipoComprobanteCompra.Id, oEntity.Serie);
            // These accumulators are filled only in the payment-notice block near the end.
            // datosBancos is filled only by the supplier bank-data table below.
            string facturasprovAP = "";
            string ImporteComprobantes = "";
            string ImportesFacturas = "";
            string TotalComprobantes = "";
            string facturaTemp = "";
            string datosBancos = "";
            // The value is parsed from the session's user id and is used only for the reprint
            // permission call; int.Parse throws if it is not numeric.
            var idPerfil = int.Parse(sessionManager.idUsuario.ToString());

            // This separately loaded type supplies AsignarDatosBancarioProv for the bank table and
            // the Tipo.Clave 10 exception in the row filter of the detail loop.
            tipoComprobanteCompra = obtenerTipoComprobanteCompra(oEntity.TipoComprobanteCompra.Id);
            // The entity's own type is reloaded when it arrives without a Clave or a Tipo. Later
            // code reads TipoComprobanteCompra.Clave and Tipo.Clave in many places and relies on
            // both being filled.
            if (oEntity.TipoComprobanteCompra.Clave == 0 || oEntity.TipoComprobanteCompra.Tipo == null)
            {
                TipoComprobanteCompra oTipoComprobanteCompra = servTipoComprobanteCompra.FindById(oEntity.TipoComprobanteCompra.Id);
                oEntity.TipoComprobanteCompra = oTipoComprobanteCompra;
            }

            // For a payment notice, fechaAviso is split on '-'. The first piece becomes the
            // emission date and the optional second piece becomes the supplier bank account shown
            // on each concept.
            if (esAvisoPago)
            {
                // DateTime.Parse uses the current culture, and a first piece that is not a valid
                // date throws before anything is printed.
                oEntity.FechaEmision = DateTime.Parse(fechaAviso.Split('-')[0]);
                if (fechaAviso.Split('-').Length > 1)
                {
                    oEntity.CuentaBancoProveedor = fechaAviso.Split('-')[1];
                }
            }

            // The default true means that with no configuration row the print-once guard below
            // stays off.
            bool bSoloImprimirUnaVez = true;
            ConfiguracionGlobal diversosImprimirUnaVez = servConfiguracionGlobal.ObtenerDiversos(new String[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosComprasImprimirUnaVez", oEntity.Empresa.Id, oEntity.Sucursal.Id });
            if (diversosImprimirUnaVez != null)
            {
                // The stored flag is inverted here. A Valor of "True" gives bSoloImprimirUnaVez =
                // false, which turns the guard on. Valor must be a boolean text, or bool.Parse
                // throws.
                bSoloImprimirUnaVez = !bool.Parse(diversosImprimirUnaVez.Valor);
            }
            // The guard is skipped for e-mail sends, so sending by e-mail never marks the document
            // as printed and never blocks it.
            if (!bSoloImprimirUnaVez && !esEnviarCorreo)
            {
                // A document already marked Impreso can be printed again only if
                // obtenerImprimirComprobantes returns true for idPerfil. Otherwise printing stops
                // here with a message, before any data is loaded.
                if (oEntity.Impreso && !obtenerImprimirComprobantes(idPerfil))
                    throw new VelleLioException("El Comprobante ya fue impreso.", 0, "");
                // The flag is set on the in-memory entity before the report is built, so it stays
                // true on this object even if a later step throws.
                oEntity.Impreso = true;
            }

            // When present, this flag is copied onto the entity as NoImprimirCodigoProveedor;
            // without a row the entity keeps its current value.
            var diversosNoImprimirIdProveedor = servConfiguracionGlobal.ObtenerDiversos(new String[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosComprasNoImprimirCodigoProvedor", oEntity.Empresa.Id, oEntity.Sucursal.Id });
            if (diversosNoImprimirIdProveedor != null)
            {
                oEntity.NoImprimirCodigoProveedor = bool.Parse(diversosNoImprimirIdProveedor.Valor);
            }

            // The observations start empty and take the series text when a series exists. They are
            // printed only if the series also has ImprimirObservaciones set.
            String observaciones = "";
            if (oSerieFolios != null)
            {
                if (oSerieFolios.Observaciones != null)
                    observaciones = oSerieFolios.Observaciones;
            }

            // When the document was copied from others, their ids are turned into a series-folio
            // text that is later printed after "Comp. Copiados:".
            if (!string.IsNullOrEmpty(oEntity.IdsComprobantesCopiados))
            {
                oEntity.SerieFoliosCopiados = obtenerSerieFoliosCopias(oEntity.IdsComprobantesCopiados);
            }

            // The bank table is appended only when the loaded document type asks for supplier bank
            // data and the entity's type Clave is 10.
            if (tipoComprobanteCompra.AsignarDatosBancarioProv == true)
            {
                if (oEntity.TipoComprobanteCompra.Clave == 10) // CXP
                {
                    // datosBancos holds records separated by '|' and fields separated by ','. For
                    // example, "B1,C1,K1|B2,C2" yields two table rows, the first with three cells
                    // and the second with two.
                    datosBancos = obtenerDatosBancosProveedor(oEntity.Proveedor.Id);
                    // The HTML is appended to the entity's own TextoComentario, which later
                    // becomes the global comment. Printing the same object twice therefore appends
                    // the table twice.
                    oEntity.TextoComentario += "<font size=2>Datos Bancarios:</font> ";
                    oEntity.TextoComentario += "<TABLE BORDER = 1 width=600> ";
                    oEntity.TextoComentario += "<tbody>";
                    // Each record becomes one row. Only the first three comma fields are printed,
                    // and a record with fewer fields simply gets fewer cells.
                    for (int i = 0; i < datosBancos.Split('|').Count(); i++)
                    {
                        // The conditional parts add the second and third cells only when the
                        // record has more than one or more than two fields.
                        oEntity.TextoComentario += ("<tr><TD WIDTH=200> <font size=2>" + datosBancos.Split('|')[i].Split(',')[0] + "</font></TD> " + ((datosBancos.Split('|')[i].Split(',').Count() <= 1) ? "" : " <TD WIDTH=200> <font size=2>" + datosBancos.Split('|')[i].Split(',')[1] + "</font></TD> ") + ((datosBancos.Split('|')[i].Split(',').Count() <= 2) ? "" : " <TD WIDTH=200> <font size=2>" + datosBancos.Split('|')[i].Split(',')[2] + "</font></TD> ") + " </tr>");
                    }
                    oEntity.TextoComentario += "</tbody>";
                    oEntity.TextoComentario += "</TABLE> ";
                }
            }

            string pathFac = string.Empty;
            // The pathSettings configuration section is read here and used only at the end to
            // prefix the rendered report path with RutaDoctosEmitidos.
            PathSettings settings = (PathSettings)ConfigurationManager.GetSection("pathSettings");

            // For two specific company names, inventory-style printing is forced off whatever the
            // caller passed. This changes prices, totals and tax amounts throughout.
            if (sm.nombreEmpresa == "EMPRESA EJEMPLO UNO" || sm.nombreEmpresa == "PERSONA EJEMPLO DOS")
            {
                imprimirComoInventario = false;
            }

            // The outer try only intercepts VelleLioException; any other exception type leaves the
            // method unchanged.
            try
            {
                // The series tax rate is passed to GenerarEsquema10 in the Total_I_13 slot.
                decimal IVA = oSerieFolios.Impuesto.Tasa;
                // The issuer data comes from the company record; its RFC is copied at once because
                // the supplier placeholder below may reuse oEntity.Empresa.Rfc.
                Empresa emisor = servEmpresa.ObtenerEmpresaComoEmisorCFD(oEntity.Empresa.Id, false);
                oEntity.Empresa.Rfc = emisor.Rfc;

                // The consignee is reloaded by id only when the entity references one.
                ConsignadoA consignadoA = oEntity.ConsignadoA != null ? servConsignadoA.ObtenerConsignadoA(oEntity.ConsignadoA.Id) : null;
                Proveedor proveedor = null;
                // A supplier reference with Id 0 or less is cleared from the entity, which leaves
                // both proveedor and oEntity.Proveedor null for the rest of the method.
                if (oEntity.Proveedor != null)
                {
                    if(oEntity.Proveedor.Id > 0)
                    {
                        // The full supplier is loaded in its receptor form, and its address, name,
                        // RFC, code and CURP are copied onto the entity below.
                        proveedor = servProveedores.ObtenerProveedorComoReceptor(oEntity.Proveedor.Id);
                    }
                    else
                    {
                        oEntity.Proveedor = null;
                    }

                }
                else
                {
                    // With no supplier, a placeholder is built only for the report header.
                    // oEntity.Proveedor stays null, so the copy step below skips it.
                    proveedor = new Proveedor();
                    if (EsEvmevia() || sm.nombreEmpresa == "EMPRESA EJEMPLO TRES")
                    {
                        // The EsEvmevia() case and one company name get a foreign-supplier
                        // placeholder with the literal RFC XEXX010101000. The total logic below
                        // and the EsEvmevia() block also compare supplier RFCs against this value.
                        proveedor.Nombre = "Proveedor Extranjero";
                        proveedor.Rfc = "XEXX010101000";
                    }
                    else
                    {
                        proveedor.Rfc = oEntity.Empresa.Rfc;
                        // Otherwise the header shows a branch transfer: "De: " plus the origin
                        // branch, a line break, and "A: " plus the destination branch, or nothing
                        // when there is no destination.
                        proveedor.Nombre = "De: " + oEntity.Sucursal.Nombre + "\nA: " + (oEntity.SucursalDestino != null ? oEntity.SucursalDestino.Nombre : "");
                        proveedor.Direccion = oEntity.Sucursal.Direccion;
                    }
                }

                // The branch DTO decides whether the branch has its own address. When EsEmpDom is
                // false, the branch address is loaded into the entity and later becomes the
                // shipping (Embarque) address.
                SucursalDTO sucursal = servSucursales.ObtenerSucursalDTOById(oEntity.Sucursal.Id);
                Direccion sucursalDireccion = null;
                if (!sucursal.EsEmpDom)
                {
                    sucursalDireccion = servSucursales.ObtenerSucursalDireccion(new Sucursal { Id = oEntity.Sucursal.Id });
                    oEntity.Sucursal.Direccion = sucursalDireccion;
                }

                // Issuer name, RFC, address and CURP come from the company, while the logo name
                // and the motto come from the series.
                if (emisor != null)
                {
                    oEntity.Empresa.Direccion = emisor.Direccion;
                    oEntity.Empresa.Nombre = emisor.Nombre;
                    oEntity.Empresa.Rfc = emisor.Rfc;
                    // oSerieFolios is dereferenced here without a null check, so this step and the
                    // tax rate above assume a series was found.
                    oEntity.Empresa.NombreLogotipo = oSerieFolios.NombreLogotipo;
                    oEntity.Empresa.Curp = emisor.Curp;
                    oEntity.Empresa.Lema = oSerieFolios.Lema;
                }

                // The reloaded consignee's address, name and RFC replace whatever the entity
                // carried.
                if (consignadoA != null)
                {
                    oEntity.ConsignadoA.Direccion = consignadoA.Direccion;
                    oEntity.ConsignadoA.Nombre = consignadoA.Nombre;
                    oEntity.ConsignadoA.RFC = consignadoA.RFC;
                }

                // This copy runs only for a real supplier. With the placeholder, oEntity.Proveedor
                // is null and the inner check skips it.
                if (proveedor != null)
                {
                    if (oEntity.Proveedor != null)
                    {
                        oEntity.Proveedor.Direccion = proveedor.Direccion;
                        oEntity.Proveedor.Nombre = proveedor.Nombre;
                        oEntity.Proveedor.Rfc = proveedor.Rfc;
                        oEntity.Proveedor.Clave = proveedor.Clave;
                        oEntity.Proveedor.Curp = proveedor.Curp;
                    }
                }

                // The branch name and the EsEmpDom flag are copied so that the later branch reads
                // through oEntity.Sucursal see the loaded values.
                if (sucursal != null)
                {
                    oEntity.Sucursal.Nombre = sucursal.Nombre;
                    oEntity.Sucursal.EsEmpDom = sucursal.EsEmpDom;
                }

                // These locals default to empty or zero, so every address part or header value
                // that is never found prints as blank rather than null.
                string CfdFolio = string.Empty;
                DateTime CfdFechaEmision = System.DateTime.Now;
                long CfdAno = 0;
                long CfdAnoAprobacion = 0;
                int CfdNoAprobacion = 0;
                int iFolioFactura = 0;
                // totalPlanMaestroVenta collects the extra-charge amounts in the charges block and
                // is passed to the report as CargosExtrasTotal.
                decimal CfdSubtotal = 0, CfdImporteDesc = 0, totalPlanMaestroVenta = 0, CfdTotal = 0;
                string CfdMotivoDesc = string.Empty;
                string CfdCondicionesDePago = string.Empty;
                string CfdMetodoDePago = string.Empty;
                string CfdOrdenEntrada = string.Empty;
                string CfdOrigen = string.Empty;
                string CfdLugarExpedicion = string.Empty;
                string CfdLote = string.Empty;
                string CfdZona = string.Empty;
                string CfdTipoComprobante = string.Empty;
                string CfdReferenciaPago = string.Empty;
                string Empresa_Direccion_Calle = string.Empty;
                string Empresa_Direccion_Municipio = string.Empty;
                string Empresa_Direccion_Estado = string.Empty;
                string Empresa_Direccion_Pais = string.Empty;
                string Empresa_Direccion_CP = string.Empty;
                string Empresa_Direccion_NumeroExterior = string.Empty;
                string Empresa_Direccion_NumeroInterior = string.Empty;
                string Empresa_Direccion_Colonia = string.Empty;
                string Empresa_Direccion_Localidad = string.Empty;
                string Empresa_Direccion_Referencia = string.Empty;
                string Empresa_Telefono = string.Empty;
                string Empresa_Internet = string.Empty;
                string Empresa_Curp = string.Empty;
                string Empresa_SLema = string.Empty;
                string Empresa_Archivo = string.Empty;
                string Proveedor_Curp = string.Empty;
                string Proveedor_Direccion_Calle = string.Empty;
                string Proveedor_Direccion_Municipio = string.Empty;
                string Proveedor_Direccion_Estado = string.Empty;
                string Proveedor_Direccion_Pais = string.Empty;
                string Proveedor_Direccion_CP = string.Empty;
                string Proveedor_Direccion_NumeroExterior = string.Empty;
                string Proveedor_Direccion_NumeroInterior = string.Empty;
                string Proveedor_Direccion_Colonia = string.Empty;
                string Proveedor_Direccion_Localidad = string.Empty;
                string Proveedor_Direccion_Referencia = string.Empty;
                string Embarque_Direccion_Calle = string.Empty;
                string Embarque_Direccion_Municipio = string.Empty;
                string Embarque_Direccion_Estado = string.Empty;
                string Embarque_Direccion_Pais = string.Empty;
                string Embarque_Direccion_CP = string.Empty;
                string Embarque_Direccion_NumeroExterior = string.Empty;
                string Embarque_Direccion_NumeroInterior = string.Empty;
                string Embarque_Direccion_Colonia = string.Empty;
                string Embarque_Direccion_Localidad = string.Empty;
                string Embarque_Direccion_Referencia = string.Empty;
                string Embarque_Telefono = string.Empty;
                string Consignado_RFC = string.Empty;
                string Consignado_Nombre = string.Empty;
                string Consignado_Direccion_Calle = string.Empty;
                string Consignado_Direccion_Municipio = string.Empty;
                string Consignado_Direccion_Estado = string.Empty;
                string Consignado_Direccion_Pais = string.Empty;
                string Consignado_Direccion_CP = string.Empty;
                string Consignado_Direccion_NumeroExterior = string.Empty;
                string Consignado_Direccion_NumeroInterior = string.Empty;
                string Consignado_Direccion_Colonia = string.Empty;
                string Consignado_Direccion_Localidad = string.Empty;
                string Consignado_Direccion_Referencia = string.Empty;
                string sCIOperador = string.Empty;
                string sCVOperador = string.Empty;
                string sCITractor = string.Empty;
                string sCVTractor = string.Empty;
                string sCIRemolque = string.Empty;
                string sCVRemolque = string.Empty;
                string rutaPlantilla = string.Empty;
                // lstImpuestos holds one [name, amount, rate] row per line tax, lstImpuestosDC
                // holds the summarized tax rows sent to the report, lstRetenciones holds [name,
                // amount] per retention, and lstRetencionesTotales always ends with an IVA row and
                // an ISR row.
                List<string[]> lstImpuestosDC = new List<string[]>();
                List<string[]> lstRetencionesTotales = new List<string[]>();
                StringBuilder sbDatasource = new StringBuilder("");
                // Each dataSource entry is one printable detail row of 20 strings in a fixed order
                // that the report template reads by position.
                List<string[]> dataSource = new List<string[]>();
                List<String[]> lstImpuestos = new List<String[]>();
                List<string[]> lstRetenciones = new List<string[]>();

                // The inner try exists only to convert a CFDException into a VelleLioException
                // while keeping its error number.
                try
                {
                    // The issuer address is flattened into separate strings. A null CodigoPostal
                    // leaves its string empty instead of failing on ToString.
                    EmpresaDTO empresa = oEntity.Empresa;
                    Empresa_Curp = empresa.Curp;
                    Empresa_SLema = empresa.Lema;
                    if (empresa.Direccion != null)
                    {
                        Empresa_Direccion_Calle = empresa.Direccion.Calle;
                        Empresa_Direccion_Municipio = empresa.Direccion.Municipio;
                        Empresa_Direccion_Estado = empresa.Direccion.EstadoNombre;
                        Empresa_Direccion_Pais = empresa.Direccion.PaisNombre;
                        if (empresa.Direccion.CodigoPostal != null)
                            Empresa_Direccion_CP = empresa.Direccion.CodigoPostal.ToString();
                        Empresa_Direccion_NumeroExterior = empresa.Direccion.NumeroExterior;
                        Empresa_Direccion_NumeroInterior = empresa.Direccion.NumeroInterior;
                        Empresa_Direccion_Colonia = empresa.Direccion.Colonia;
                        Empresa_Direccion_Localidad = empresa.Direccion.Ciudad;
                        Empresa_Direccion_Referencia = empresa.Direccion.EntreCalle;
                        Empresa_Telefono = empresa.Direccion.Telefono;
                        Empresa_Internet = empresa.Direccion.Internet;
                    }

                    // The consignee fields stay empty when there is no consignee, which later
                    // keeps PersonaEmbarcar from being created.
                    var dataConsig = oEntity.ConsignadoA != null ? oEntity.ConsignadoA : null;
                    if (dataConsig != null)
                    {
                        Consignado_RFC = dataConsig.RFC;
                        Consignado_Nombre = dataConsig.Nombre;
                        if (dataConsig.Direccion != null)
                        {
                            Consignado_Direccion_Calle = dataConsig.Direccion.Calle;
                            Consignado_Direccion_Municipio = dataConsig.Direccion.Municipio;
                            Consignado_Direccion_Estado = dataConsig.Direccion.EstadoNombre;
                            Consignado_Direccion_Pais = dataConsig.Direccion.PaisNombre;
                            if (dataConsig.Direccion.CodigoPostal != null)
                                Consignado_Direccion_CP = dataConsig.Direccion.CodigoPostal.ToString();
                            Consignado_Direccion_NumeroExterior = dataConsig.Direccion.NumeroExterior;
                            Consignado_Direccion_NumeroInterior = dataConsig.Direccion.NumeroInterior;
                            Consignado_Direccion_Colonia = dataConsig.Direccion.Colonia;
                            Consignado_Direccion_Localidad = dataConsig.Direccion.Ciudad;
                            // Phone numbers from the first contact are appended to the street
                            // reference only when the consignee has more than one contact. For
                            // example, with two contacts where the first has home phone 111 and
                            // cell 222, the result is EntreCalle + "Tel. Casa: 111 Cel: 222".
                            Consignado_Direccion_Referencia = dataConsig.Direccion.EntreCalle + (dataConsig.Contactos != null ? dataConsig.Contactos.Count > 1 ? (dataConsig.Contactos[0].Tel_casa == null ? "" : "Tel. Casa: " + dataConsig.Contactos[0].Tel_casa) + (dataConsig.Contactos[0].Tel_trabajo == null ? "" : " Tel. Trabajo: " + dataConsig.Contactos[0].Tel_trabajo) + (dataConsig.Contactos[0].Celular == null ? "" : " Cel: " + dataConsig.Contactos[0].Celular) : "" : "");
                        }
                    }

                    // cliente only feeds the flattened supplier address and CURP. With no
                    // supplier, a DTO is created so these fields can still be filled.
                    ProveedorDTO cliente = oEntity.Proveedor;
                    if (oEntity.Proveedor == null)
                    {
                        cliente = new ProveedorDTO();
                        // This condition is true unless both EsEvmevia() and the EMPRESA EJEMPLO
                        // TRES name hold. A foreign-supplier placeholder is therefore almost
                        // always overwritten with the "De Matriz" text here.
                        if(!EsEvmevia() || sm.nombreEmpresa != "EMPRESA EJEMPLO TRES")
                        {
                            // This transfer placeholder uses the company's own address, so the
                            // supplier address block prints the issuer address.
                            cliente.Nombre = "De Matriz \n A Matriz 2";
                            cliente.Rfc = "SA";
                            cliente.Direccion = oEntity.Empresa.Direccion;
                        }

                    }

                    if (cliente != null)
                    {
                        Proveedor_Curp = cliente.Curp;
                        if (cliente.Direccion != null)
                        {
                            Proveedor_Direccion_Calle = cliente.Direccion.Calle;
                            Proveedor_Direccion_Municipio = cliente.Direccion.Municipio;
                            Proveedor_Direccion_Estado = cliente.Direccion.EstadoNombre;
                            Proveedor_Direccion_Pais = cliente.Direccion.PaisNombre;
                            if (cliente.Direccion.CodigoPostal != null)
                                Proveedor_Direccion_CP = cliente.Direccion.CodigoPostal.ToString();
                            Proveedor_Direccion_NumeroExterior = cliente.Direccion.NumeroExterior;
                            Proveedor_Direccion_NumeroInterior = cliente.Direccion.NumeroInterior;
                            Proveedor_Direccion_Colonia = cliente.Direccion.Colonia;
                            Proveedor_Direccion_Localidad = cliente.Direccion.Ciudad;
                            Proveedor_Direccion_Referencia = cliente.Direccion.EntreCalle;
                        }
                    }

                    // From here on, sucursal refers to the entity's branch, whose address was
                    // loaded above only when EsEmpDom is false. The shipping address is therefore
                    // filled only in that case.
                    sucursal = oEntity.Sucursal;
                    if (!sucursal.EsEmpDom)
                    {
                        Direccion direccion = sucursal.Direccion;
                        if (direccion != null)
                        {
                            Embarque_Direccion_Calle = direccion.Calle;
                            Embarque_Direccion_Municipio = direccion.Municipio;
                            Embarque_Direccion_Estado = direccion.EstadoNombre;
                            Embarque_Direccion_Pais = direccion.PaisNombre;
                            if (direccion.CodigoPostal != null)
                                Embarque_Direccion_CP = direccion.CodigoPostal.ToString();
                            Embarque_Direccion_NumeroExterior = direccion.NumeroExterior;
                            Embarque_Direccion_NumeroInterior = direccion.NumeroInterior;
                            Embarque_Direccion_Colonia = direccion.Colonia;
                            Embarque_Direccion_Localidad = direccion.Ciudad;
                            Embarque_Direccion_Referencia = direccion.EntreCalle;
                            Embarque_Telefono = direccion.Telefono;
                        }
                    }
                    // serie is the printed line number. It advances for every line that has an
                    // article code and name, including lines the row filter later drops.
                    var serie = 0;
                    // Lines are processed in Partida order, so the row order and the numbering
                    // follow Partida and not the list order.
                    foreach (var item in oEntity.Detalle.OrderBy(f => f.Partida))
                    {
                        CompraDetalle compraDetalle = item;

                        // A line whose article lacks a code or a name gets no row, no tax entry
                        // and no line number.
                        if (compraDetalle.Articulo.Clave != null && compraDetalle.Articulo.Nombre != null)
                        {
                            decimal tot_ieps = 0;
                            var seriePed = "";
                            // The pedimento series are joined with commas and the trailing comma
                            // is removed. For example, series S1 and S2 give "S1,S2,", which is
                            // trimmed to "S1,S2".
                            if (compraDetalle.SeriePedimento != null)
                            {
                                foreach (CompraDetalleSeriePedimento seri in compraDetalle.SeriePedimento)
                                {
                                    seriePed = seriePed + seri.Serie + ",";
                                }
                            }
                            if (!string.IsNullOrEmpty(seriePed))
                            {
                                seriePed = seriePed.Substring(0, seriePed.Length - 1);
                                // The series are appended after a "\n Series: " marker. If the
                                // description already has that marker, everything from it onward
                                // is replaced, so repeated prints do not stack series text. Lot
                                // text that came after the marker is cut as well and is rebuilt
                                // below.
                                if (compraDetalle.Descripcion.IndexOf("\n Series: ") == -1)
                                {
                                    compraDetalle.Descripcion = compraDetalle.Descripcion + "\n Series: " + seriePed;
                                }
                                else
                                {
                                    compraDetalle.Descripcion = compraDetalle.Descripcion.Substring(0, compraDetalle.Descripcion.IndexOf("\n Series: ")) + "\n Series: " + seriePed;
                                }
                            }

                            // For lot-managed articles, each lot adds a line with its identifier,
                            // its original quantity and, when present, its expiry date formatted
                            // dd/MM/yyyy.
                            if (compraDetalle.Articulo.ManejoLotes)
                            {
                                IList<LotesdeInventario> lotes = servMovimientoInv.ObtenerListaLotesPorIdCompraDetalle(compraDetalle.Id);
                                if (lotes != null)
                                    if (lotes.Count() > 0)
                                    {
                                        string lot = "";
                                        foreach (LotesdeInventario hitlote in lotes)
                                        {
                                            lot = lot + "\n Lote: " + hitlote.Identificador + " - Cant: " + hitlote.CantidadOriginal + (hitlote.FechaCaducidad != null ? " - Cad: " + DateTime.Parse(hitlote.FechaCaducidad.ToString()).ToString("dd/MM/yyyy") : "");
                                        }
                                        // As with the series, an existing "\n Lote: " marker cuts
                                        // the description at that point before the fresh lot text
                                        // is added, so a reprint shows the lots only once.
                                        if (compraDetalle.Descripcion.IndexOf("\n Lote: ") != -1)
                                        {
                                            compraDetalle.Descripcion = compraDetalle.Descripcion.Substring(0, compraDetalle.Descripcion.IndexOf("\n Lote: ")) + lot;
                                        }
                                        else
                                        {
                                            compraDetalle.Descripcion += lot;
                                        }
                                    }
                            }


                            // tot_ieps is the amount that is later removed from the prorated
                            // subtotal before the IVA for type-30 inventory printing is
                            // recomputed.
                            List<CompraImpuesto> impuestosRet = new List<CompraImpuesto>();
                            for (int cntImp = 0; cntImp < compraDetalle.Impuestos.Count; cntImp++)
                            {
                                if (compraDetalle.Impuestos[cntImp] != null)
                                {
                                    if (compraDetalle.Impuestos[cntImp].Impuesto != null)
                                    {
                                        // Only taxes with Impuesto Id 3 or 2 contribute to
                                        // tot_ieps; null entries and entries without an Impuesto
                                        // are skipped.
                                        if (compraDetalle.Impuestos[cntImp].Impuesto.Id.Equals(3) || compraDetalle.Impuestos[cntImp].Impuesto.Id.Equals(2))
                                        {
                                            impuestosRet.Add(compraDetalle.Impuestos[cntImp]);
                                        }
                                    }
                                }
                            }
                            foreach (CompraImpuesto imp in impuestosRet)
                            {
                                if (imp.Impuesto.Id.Equals(3))
                                {
                                    // Id 3 adds a per-unit amount: Cantidad1 times Tasa. For
                                    // example, 10 units at a Tasa of 2.5 add 25.
                                    tot_ieps = tot_ieps + compraDetalle.Cantidad1 * imp.Tasa;
                                }
                                else if (imp.Impuesto.Id.Equals(2))
                                {
                                    // Id 2 adds a percentage of the subtotal after the prorated
                                    // global discount, rounded to two decimals. For example,
                                    // subtotal 1000, discount 100 and Tasa 8 add 72.00.
                                    tot_ieps = tot_ieps + decimal.Parse(((compraDetalle.Subtotal - compraDetalle.DescuentoGlobalProrrateado) * imp.Tasa / 100).ToString("0.00"));
                                }
                            }

                            // The printable tax list keeps Id 1, labeled IVA, and Id 2, labeled
                            // IEPS. Id 3 appears only inside tot_ieps.
                            List<CompraImpuesto> impuestos = new List<CompraImpuesto>();
                            for (int cntImp = 0; cntImp < compraDetalle.Impuestos.Count; cntImp++)
                            {
                                if (compraDetalle.Impuestos[cntImp] != null)
                                {
                                    if (compraDetalle.Impuestos[cntImp].Impuesto != null)
                                    {
                                        if (compraDetalle.Impuestos[cntImp].Impuesto.Id.Equals(1) || compraDetalle.Impuestos[cntImp].Impuesto.Id.Equals(2))
                                        {
                                            impuestos.Add(compraDetalle.Impuestos[cntImp]);
                                        }
                                    }
                                }
                            }

                            foreach (CompraImpuesto imp in impuestos)
                            {
                                CompraImpuesto item_impuesto = imp;
                                if (item_impuesto.Impuesto.Id.Equals(1) || item_impuesto.Impuesto.Id.Equals(2))
                                {
                                    // Index 2 is the rate text; a "T" tax with rate 0 prints as
                                    // 16.0000. Index 1 is the stored Importe except when the
                                    // entity's type Clave is 30, inventory printing is on and
                                    // cargosExtrasSubtotales is off. In that case IVA is
                                    // recomputed as (SubtotalProrra − tot_ieps) × rate/100 −
                                    // Cantidad1 × CargoExtraTasa0 × rate/100. For example, 1100 −
                                    // 100 at 16% is 160; with 2 units and CargoExtraTasa0 5 it
                                    // becomes 160 − 1.6 = 158.4.
                                    var respImp1 = new[]
                                    {
                                        item_impuesto.Impuesto.Id.Equals(1) ? "IVA" : "IEPS", //0
                                        oEntity.TipoComprobanteCompra.Clave != 30 ? item_impuesto.Importe.ToString() : (!imprimirComoInventario ? item_impuesto.Importe.ToString() : (!cargosExtrasSubtotales ? ((compraDetalle.SubtotalProrra - tot_ieps) * (item_impuesto.Tasa / 100) - compraDetalle.Cantidad1 * (compraDetalle.CargoExtraTasa0 * ((item_impuesto.Tipo == "T" && item_impuesto.Tasa == 0 ? (decimal)16 : item_impuesto.Tasa) / 100))).ToString() : item_impuesto.Importe.ToString())), //1
                                        (item_impuesto.Tipo == "T" && item_impuesto.Tasa == 0 ? "16.0000" : item_impuesto.Tasa.ToString())//2
                                    };
                                    // Every line contributes its IVA and IEPS rows here. The
                                    // totals are worked out from this list after the loop.
                                    lstImpuestos.Add(respImp1);
                                }
                            }

                            #region impuestos retenidos

                            // Retentions with Impuesto Id 5, 6 or 7 are classified by the clave
                            // stored in tblImpuestosTipos. This loop reads Impuesto without the
                            // null check used above.
                            for (int k = 0; k < compraDetalle.Impuestos.Count; k++)
                            {
                                if (compraDetalle.Impuestos[k].Impuesto.Id.Equals(5) || compraDetalle.Impuestos[k].Impuesto.Id.Equals(6) || compraDetalle.Impuestos[k].Impuesto.Id.Equals(7))
                                {
                                    // The ISNULL wrapper turns a missing tax type into clave 0,
                                    // which matches neither retention kind and is skipped.
                                    var claveRet = int.Parse(servBaseDatos.ExecuteScalar(scTransaction, "select ISNULL((select clave from tblImpuestosTipos where id = " + compraDetalle.Impuestos[k].Impuesto.Id + "),0);").ToString());
                                    // Clave 41 is listed as ISR and clave 51 as IVA; any other
                                    // clave adds no retention row.
                                    if (claveRet == 41 || claveRet == 51)
                                    {
                                        var arrImpR = new[]
                                        {
                                            claveRet.Equals(41) ? "ISR" : "IVA",
                                            compraDetalle.Impuestos[k].Importe.ToString()
                                        };
                                        lstRetenciones.Add(arrImpR);
                                    }
                                }
                            }

                            #endregion

                            serie = serie + 1;
                            // A per-line query reads whether the article is prorrateable (NULL
                            // read as false) and its class clave. The code assumes the article row
                            // exists and that the class clave is not NULL, since both casts read
                            // row 0 directly.
                            var existeEn = servBaseDatos.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase),
                                "select isnull(esProrrateable,0), clase.clave from tblArticulos art with(nolock) left join tblClasesArticulo clase with(nolock)  on clase.id = art.idClase where art.id = " +
                                compraDetalle.Articulo.Id);
                            bool esProrrateable = (bool)existeEn.Rows[0][0];
                            int claseArtClave = (int)existeEn.Rows[0][1];

                            // Column 2 is the unit price. Without inventory printing it is
                            // PrecioBase less the line discount, for example 200 at 10% gives 180,
                            // and a 100% discount prints "0". With inventory printing it is Costo
                            // when positive, else PrecioBase. Column 3 is the line amount: for a
                            // type whose Tipo.Clave is 30 printed as inventory it is
                            // ImporteInventario when positive, else Subtotal.
                            var renglon = new[]
                            {
                                compraDetalle.Cantidad1.ToString(),
                                compraDetalle.Descripcion != null ? compraDetalle.Descripcion.ToString() : "",
                                !imprimirComoInventario ? (compraDetalle.DescuentoUnidadMedida1 != decimal.Parse("100") ? (compraDetalle.PrecioBase - (compraDetalle.PrecioBase * (compraDetalle.DescuentoUnidadMedida1 / 100))).ToString() : "0") : (compraDetalle.Costo > 0 ? compraDetalle.Costo.ToString() : compraDetalle.PrecioBase.ToString()),
                                oEntity.TipoComprobanteCompra.Tipo != null ? (oEntity.TipoComprobanteCompra.Tipo.Clave != 30 ? compraDetalle.Subtotal.ToString() : !imprimirComoInventario ? compraDetalle.Subtotal.ToString() : (compraDetalle.ImporteInventario > 0 ? compraDetalle.ImporteInventario.ToString() : compraDetalle.Subtotal.ToString()) ) : compraDetalle.Subtotal.ToString(),
                                compraDetalle.UnidadMedidaCompra != null ? compraDetalle.UnidadMedidaCompra.Abreviacion : null,
                                compraDetalle.CodigoBarra,
                                serie.ToString(),
                                compraDetalle.AduanaPedimento,
                                compraDetalle.AduanaFecha != null ? Convert.ToDateTime(compraDetalle.AduanaFecha).ToShortDateString(): null,
                                compraDetalle.Aduana,
                                compraDetalle.CuentaPredial,
                                compraDetalle.NoImprimirEnFactura.ToString(),
                                compraDetalle.SubTotalQueGravaIva.ToString(),
                                compraDetalle.SubTotalIeps.ToString(),
                                compraDetalle.TipoIeps,
                                compraDetalle.IvaRetenido.ToString(),
                                compraDetalle.DescuentoUnidadMedida1.ToString(),
                                compraDetalle.CostoUltimaCompra.ToString(),
                                compraDetalle.DescripcionUnidadMedidaConversion,
                                compraDetalle.Articulo.Clave
                            };
                            // Prorrateable articles of class clave 2 are hidden when printing as
                            // inventory, because they appear as prorated charges instead of as
                            // rows. Printing not as inventory shows every line.
                            if (!esProrrateable || !claseArtClave.Equals(2) || !imprimirComoInventario)
                            {
                                dataSource.Add(renglon);
                            }
                            else if (tipoComprobanteCompra.Tipo.Clave.Equals(10))
                            {
                                dataSource.Add(renglon);
                            }
                        }
                    }
                    //si solo tiene un detalle y es de Prorrateo, mandar excepcion
                    //para que el comprobante no se imprima vacio
                    //a menos que NO se tenga seleccionado imprimir como inventario
                    if (dataSource.Count == 0 && oEntity.Detalle.Count == 1)
                    {
                        var existeEn = servBaseDatos.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase),
                                "select isnull(esProrrateable,0), clase.clave from tblArticulos art with(nolock) left join tblClasesArticulo clase with(nolock)  on clase.id = art.idClase where art.id = " +
                                oEntity.Detalle[0].Articulo.Id);
                        bool esProrrateable = (bool)existeEn.Rows[0][0];
                        int claseArtClave = (int)existeEn.Rows[0][1];
                        // Tipo.Clave 50 is exempt, so that type can still print with no visible
                        // rows.
                        if (esProrrateable && claseArtClave.Equals(2) && oEntity.TipoComprobanteCompra.Tipo.Clave != 50)
                        {
                            throw new VelleLioException("El documento solo tiene un detalle, el articulo es no inventariable y es prorrateable, los Artículos prorrateables no aparecen en la impresion. ¡Para poder imprimir debe desactivar la opción Impresion como inventario.!", 0, "");
                        }
                    }
                    // IVA rows are summarized by distinct rate text. Rates are compared as
                    // strings, so the same rate written with a different number of decimals counts
                    // as a different rate.
                    var arr2 = lstImpuestos.Where(f => f.GetValue(0).ToString().Equals("IVA")).ToList();
                    if (arr2.Count > 0)
                    {
                        var arr = arr2.Select(s => s.GetValue(2).ToString()).Distinct().ToArray();
                        // With a single IVA rate, one summary row is produced, and the source of
                        // its amount depends on the global discount, the company checks and
                        // inventory printing.
                        if (arr.Length == 1)
                        {
                            decimal tasa = decimal.Parse(arr.GetValue(0).ToString());
                            // sumaImporte rounds each IVA row to four decimals, adds them, and
                            // rounds the total to two. For example, 10.00004 + 5.00004 gives
                            // 10.0000 + 5.0000 = 15.00.
                            var sumaImporte = decimal.Parse(lstImpuestos.Where(f => f.GetValue(0).Equals("IVA")).Sum(f => decimal.Parse(decimal.Parse(f.GetValue(1).ToString()).ToString("0.0000"))).ToString("0.00"));
                            // sumaImporte2 applies the same rounding to every detail line's
                            // prorated IVA (IvaProrra), including lines that were not printed as
                            // rows.
                            var sumaImporte2 = decimal.Parse(oEntity.Detalle.Sum(f => decimal.Parse(f.IvaProrra.ToString("0.0000"))).ToString("0.00"));

                            // With a prorated global discount, the entity's TotalIvaTrasladado is
                            // used directly, so the printed IVA matches the figure shown on screen
                            // rather than a sum of the rows.
                            if (oEntity.DescuentoGlobalProrrateado != 0) //si hay descuento global prorrateado, usar el total mostrado en pantalla para cuadrar el comprobante
                            {
                                sumaImporte = oEntity.TotalIvaTrasladado;
                                lstImpuestosDC.Add(new[] { "IVA", sumaImporte.ToString(), tasa.ToString() });
                            }
                            else
                            {
                                // EsEvmevia(), one session company name and one issuer name always
                                // use the prorated IVA sum. Inventory printing uses it as well.
                                if (EsEvmevia() || sm.nombreEmpresa == "EMPRESA EJEMPLO TRES" || oEntity.Empresa.Nombre == "EMPRESA EJEMPLO CUATRO")
                                {
                                    lstImpuestosDC.Add(new[] { "IVA", sumaImporte2.ToString(), tasa.ToString() });
                                }
                                else if (imprimirComoInventario)
                                {
                                    lstImpuestosDC.Add(new[] { "IVA", sumaImporte2.ToString(), tasa.ToString() });
                                }
                                else
                                {
                                    // Only non-inventory printing outside those companies uses the
                                    // sum of the printed IVA rows.
                                    lstImpuestosDC.Add(new[] { "IVA", sumaImporte.ToString(), tasa.ToString() });
                                }
                            }
                        }
                        else
                        {
                            // With more than one distinct rate, only the first two, in order of
                            // first appearance, are summed, each over the rows with exactly that
                            // rate text.
                            var tasa1 = arr.GetValue(0).ToString();
                            var tasa2 = arr.GetValue(1).ToString();
                            if (string.IsNullOrEmpty(tasa1))
                            {
                                tasa1 = "0";
                            }
                            if (string.IsNullOrEmpty(tasa2))
                            {
                                tasa2 = "0";
                            }

                            decimal tasa = decimal.Parse(tasa1);
                            var sumaImporte5 = lstImpuestos.Where(f => f.GetValue(0).ToString().Equals("IVA") && f.GetValue(2).ToString().Equals(tasa1)).Sum(f => decimal.Parse(f.GetValue(1).ToString()));
                            // The first rate's row is skipped when its sum is zero, while the
                            // second rate's row is always added, even at zero.
                            if (sumaImporte5 != 0)
                                lstImpuestosDC.Add(new[] { "IVA", sumaImporte5.ToString(), tasa.ToString() });

                            tasa = decimal.Parse(tasa2);
                            var sumaImporte22 = lstImpuestos.Where(f => f.GetValue(0).ToString().Equals("IVA") && f.GetValue(2).ToString().Equals(tasa2)).Sum(f => decimal.Parse(f.GetValue(1).ToString()));

                            lstImpuestosDC.Add(new[] { "IVA", sumaImporte22.ToString(), tasa.ToString() });
                        }
                    }

                    // IEPS rows are not summed; each line's IEPS entry goes to the report as its
                    // own row, after the IVA summary.
                    foreach (var item2 in lstImpuestos.Where(f => f.GetValue(0).ToString().Equals("IEPS")))
                    {
                        lstImpuestosDC.Add(item2);
                    }

                    // Both retention totals are always added, IVA first and then ISR, even when
                    // they are zero.
                    var totalIvaTra = lstRetenciones.Where(f => f.GetValue(0).ToString().Equals("IVA")).Sum(f => decimal.Parse(f.GetValue(1).ToString()));
                    lstRetencionesTotales.Add(new[] { "IVA", totalIvaTra.ToString() });

                    var totalIva2tra = lstRetenciones.Where(f => f.GetValue(0).ToString().Equals("ISR")).Sum(f => decimal.Parse(f.GetValue(1).ToString()));
                    lstRetencionesTotales.Add(new[] { "ISR", totalIva2tra.ToString() });


                    // Template choice: with no series, Compra.rpx is used. With noManejaCosto, the
                    // series' second format is used if set. Otherwise the first format is used. A
                    // payment notice always overrides this with FormatoAvisoPago.
                    // The formats (Web.config's RutaCompras) are a folder of the application, as ImprimirDocumentoCompra finds them.
                    string rutaCompras = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Archivos", "Compras") + Path.DirectorySeparatorChar;
                    if (oSerieFolios == null)
                    {
                        rutaPlantilla = rutaCompras + "Compra.rpx";
                    }
                    else
                    {
                        if (noManejaCosto)
                        {
                            if (string.IsNullOrEmpty(oSerieFolios.SegundoFormatoImpresion))
                            {
                                rutaPlantilla = rutaCompras + oSerieFolios.FormatoImpresion + ".rpx";
                            }
                            else
                            {
                                rutaPlantilla = rutaCompras + oSerieFolios.SegundoFormatoImpresion + ".rpx";
                            }
                        }
                        else
                        {
                            rutaPlantilla = rutaCompras + oSerieFolios.FormatoImpresion + ".rpx";
                        }
                    }
                    if (esAvisoPago)
                    {
                        rutaPlantilla = rutaCompras + oSerieFolios.FormatoAvisoPago + ".rpx";
                    }
                    // The check runs after the template path is chosen, so a series that names a
                    // format missing from the folder fails here with a message that points to the
                    // series setup.
                    if (!File.Exists(rutaPlantilla))
                    {
                        throw new VelleLioException("No se encontró la plantilla del reporte rpx, favor de ir al menú Compras - Series y Folios y seleccionar un formato de impresión para esta Serie.", 0, "");
                    }

                    // This flag only decides whether the condition line below starts with "Tipo de
                    // Compra: ". Without a row, the prefix is left out.
                    var diversosNoImprimirLeyendas = servConfiguracionGlobal.ObtenerDiversos(new String[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosComprasImprimirLeyendas", oEntity.Empresa.Id, oEntity.Sucursal.Id });
                    bool imprimirLeyenda = false;
                    String exentoIva = "";
                    if (diversosNoImprimirLeyendas != null)
                    {
                        imprimirLeyenda = bool.Parse(diversosNoImprimirLeyendas.Valor.ToString());
                    }
                    // For series with schema clave 60 or 70, the effect id of the series' document
                    // type is sent as iFolioFactura; otherwise it stays 0.
                    if (oSerieFolios != null)
                    {
                        if (oSerieFolios.Esquema.Clave.Equals(60)
                            || oSerieFolios.Esquema.Clave.Equals(70))
                        {
                            iFolioFactura = oSerieFolios.ObtenerTipoDocumento().Efecto.Id;
                        }
                    }

                    var leyenda = "";
                    if (oSerieFolios != null)
                    {
                        // The leyenda is the document type's Imprimir text and becomes
                        // NombreDocumento in the extra fields when it is not empty.
                        leyenda = oSerieFolios.ObtenerTipoDocumento().Imprimir;
                    }

                    CfdFolio = oEntity.Folio.ToString();
                    // FechaEmision must hold a value, or the conversion gives DateTime.MinValue;
                    // this date heads the report.
                    CfdFechaEmision = Convert.ToDateTime(oEntity.FechaEmision);
                    CfdAno = 0;
                    CfdMetodoDePago = "Pago en una sola exhibición";
                    // Subtotal and total normally come straight from the entity. Only types with
                    // Tipo.Clave 30 or 15, printed as inventory without cargosExtrasSubtotales,
                    // use the purchase-only subtotal and a prorated total.
                    if (oEntity.TipoComprobanteCompra.Tipo != null)
                    {
                        if (oEntity.TipoComprobanteCompra.Tipo.Clave == 30 || oEntity.TipoComprobanteCompra.Tipo.Clave == 15)
                        {
                            if (imprimirComoInventario)
                            {
                                if (!cargosExtrasSubtotales)
                                {
                                    CfdSubtotal = oEntity.TotalSubtotalCompra;
                                    // When the entity's total differs from the prorated total and
                                    // there is prorated IVA, or the supplier has the RFC
                                    // XEXX010101000, the prorated total is printed.
                                    if (oEntity.Total != oEntity.TotalProrra && (oEntity.TotalIvaTrasladadoProrra > 0 || (oEntity.Proveedor != null && oEntity.Proveedor.Rfc == "XEXX010101000")))
                                    {
                                        CfdTotal = oEntity.TotalProrra;
                                    }
                                    else
                                    {
                                        // With no prorated IVA at all, the entity's plain Total is
                                        // printed.
                                        if (oEntity.TotalIvaTrasladadoProrra != 0)
                                        {
                                            if (oEntity.DescuentoGlobalProrrateado != 0)
                                            {
                                                CfdTotal = oEntity.TotalProrra;
                                            }
                                            else
                                            {
                                                if (string.IsNullOrEmpty(oEntity.CargosExtras.ToString()))
                                                {
                                                    CfdTotal = oEntity.TotalProrra;
                                                }
                                                else
                                                {
                                                    // The total is rebuilt as the subtotal rounded to
                                                    // two decimals, plus prorated IVA, minus retained
                                                    // IVA, and rounded again. For example, 1000.004
                                                    // rounds to 1000.00, and 1000.00 + 160 − 10 gives
                                                    // 1150.00.
                                                    CfdTotal = decimal.Parse((decimal.Parse(oEntity.TotalSubtotalCompra.ToString("0.00")) + oEntity.TotalIvaTrasladadoProrra - oEntity.TotalIvaRetenido).ToString("0.00"));
                                                }
                                            }
                                        }
                                        else
                                        {
                                            CfdTotal = oEntity.Total;
                                        }
                                    }
                                }
                                else
                                {
                                    // With cargosExtrasSubtotales on, the entity's ordinary
                                    // subtotal and total print even for these types.
                                    CfdSubtotal = oEntity.TotalSubtotal;
                                    CfdTotal = oEntity.Total;
                                }
                            }
                            else
                            {
                                CfdSubtotal = oEntity.TotalSubtotal;
                                CfdTotal = oEntity.Total;
                            }
                        }
                        else
                        {
                            CfdSubtotal = oEntity.TotalSubtotal;
                            CfdTotal = oEntity.Total;
                        }
                    }
                    else
                    {
                        CfdSubtotal = oEntity.TotalSubtotal;
                        CfdTotal = oEntity.Total;
                    }
                    // The entity's Id is passed to GenerarEsquema10 in the CfdAnoAprobacion slot.
                    CfdAnoAprobacion = oEntity.Id;

                    #region

                    // The series letter is printed in upper case through CfdZona.
                    if (!string.IsNullOrEmpty(oEntity.Serie))
                    {
                        CfdZona = oEntity.Serie.ToUpper();
                    }
                    // The discount amount is sent only when there is a positive prorated global
                    // discount; otherwise it stays 0.
                    if (oEntity.DescuentoGlobalProrrateado > 0)
                    {
                        CfdImporteDesc = oEntity.ImporteDescuentoGen;
                    }
                    // CfdTipoComprobante collects the optional free-text header lines. The ones
                    // added up to the extra-field object are copied into OtrasCondiciones, and
                    // later additions go to OtrasCondiciones directly.
                    if (!string.IsNullOrEmpty(oEntity.OrdenCompraProveedor))
                    {
                        var ordenCompraImprimirDiversos = servConfiguracionGlobal.ObtenerDiversos(new String[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosComprasImprimirOrdenCompra", oEntity.Empresa.Id, oEntity.Sucursal.Id });
                        if (ordenCompraImprimirDiversos != null)
                        {
                            if (bool.Parse(ordenCompraImprimirDiversos.Valor.ToString()))
                            {
                                // The order line is printed only when the flag is on. Its date,
                                // formatted dd/MM/yyyy, is added only if set, and only then is a
                                // line break appended.
                                CfdTipoComprobante = "Orden de Compra: " + oEntity.OrdenCompraProveedor;
                                if (oEntity.OrdenCompraFecha != null)
                                    CfdTipoComprobante = CfdTipoComprobante + " Fecha: " + Convert.ToDateTime(oEntity.OrdenCompraFecha).ToString("dd/MM/yyyy") + "\n";
                            }
                        }
                    }
                    // Payment conditions are skipped for Tipo.Clave 1. This line assumes Tipo is
                    // not null.
                    if (oEntity.TipoComprobanteCompra.Tipo.Clave != 1)
                        if (oEntity.Pagos != null)
                        {
                            var condicionImprimirDiversos = servConfiguracionGlobal.ObtenerDiversos(new String[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosComprasImprimirCondicionPago", oEntity.Empresa.Id, oEntity.Sucursal.Id });
                            // Only the payment with the lowest Id is used for the condition and
                            // the method lines.
                            CompraPago compraPagos = oEntity.Pagos.OrderBy(f => f.Id).FirstOrDefault();
                            if (compraPagos != null)
                            {
                                if (compraPagos.Condicion != null)
                                {
                                    var clienteCondicion = compraPagos.Condicion;
                                    if (clienteCondicion != null)
                                    {
                                        if (clienteCondicion.Id != 0)
                                        {
                                            // The condition is reloaded from the catalog to get
                                            // its type and name. A condition whose type Id is 3
                                            // also takes the payment due date, which later fills
                                            // FechaVencimientoCredito.
                                            clienteCondicion = servFormaPago.FindById(clienteCondicion.Id);
                                            if (clienteCondicion.Tipo != null)
                                            {
                                                if (clienteCondicion.Tipo.Id.Equals(3))
                                                {
                                                    CfdReferenciaPago = Convert.ToDateTime(compraPagos.Vencimiento).ToShortDateString();
                                                }
                                            }
                                            // exentoIva holds only this optional prefix text; it
                                            // is set whenever a condition with a non-zero id
                                            // exists.
                                            if (imprimirLeyenda)
                                            {
                                                exentoIva = "Tipo de Compra: ";
                                            }
                                            else
                                            {
                                                exentoIva = "";
                                            }
                                            // The condition line is printed only when its flag is
                                            // on, and it includes "Fecha de pago" only when a due
                                            // date was found.
                                            if (condicionImprimirDiversos != null)
                                            {
                                                if (bool.Parse(condicionImprimirDiversos.Valor.ToString()))
                                                {
                                                    if (!string.IsNullOrEmpty(CfdReferenciaPago))
                                                    {
                                                        CfdTipoComprobante = CfdTipoComprobante + exentoIva + "Condiciones: " + clienteCondicion.Nombre + ". Fecha de pago: " + CfdReferenciaPago + "\n";
                                                    }
                                                    else
                                                    {
                                                        CfdTipoComprobante = CfdTipoComprobante + exentoIva + "Condiciones: " + clienteCondicion.Nombre + "\n";
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // The method line is independent of the condition line. It is
                                // reloaded from the catalog and appended with no trailing line
                                // break.
                                var metodoImprimirDiversos = servConfiguracionGlobal.ObtenerDiversos(new String[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosComprasImprimirMetodoPago", oEntity.Empresa.Id, oEntity.Sucursal.Id });
                                if (metodoImprimirDiversos != null)
                                {
                                    if (bool.Parse(metodoImprimirDiversos.Valor.ToString()))
                                    {
                                        if (compraPagos.Metodo != null)
                                        {
                                            var metodoPagos = compraPagos.Metodo;
                                            if (metodoPagos != null)
                                            {
                                                if (metodoPagos.Id != 0)
                                                {
                                                    metodoPagos = servMetodoPago.FindById(metodoPagos.Id);
                                                    CfdTipoComprobante = CfdTipoComprobante + "Metodo: " + metodoPagos.Nombre;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    // The delivery channel is reloaded by id and printed with the delivery type
                    // only when the conducto flag is on. oEntity.TipoEntrega must be set in that
                    // case.
                    ConductoEntrega clienteConducto = null;
                    if (oEntity.ConductoEntrega != null)
                    {
                        clienteConducto = servConductos.FindById(oEntity.ConductoEntrega.Id);
                    }

                    if (clienteConducto != null)
                    {
                        var conductoImprimirDiversos = servConfiguracionGlobal.ObtenerDiversos(new String[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosComprasImprimirConducto", oEntity.Empresa.Id, oEntity.Sucursal.Id });
                        if (conductoImprimirDiversos != null)
                        {
                            if (bool.Parse(conductoImprimirDiversos.Valor.ToString()))
                            {
                                CfdTipoComprobante = CfdTipoComprobante + "\nTipo: " + oEntity.TipoEntrega.Nombre;
                                CfdTipoComprobante = CfdTipoComprobante + "\nTransporte: " + clienteConducto.Nombre;
                            }
                        }
                    }

                    // Each of the next blocks reads one Diversos flag for this company and branch.
                    // A missing row leaves the line out, and any present Valor must be boolean
                    // text for bool.Parse.
                    var usuarioElaboraImprimirDiversos = servConfiguracionGlobal.ObtenerDiversos(new String[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosComprasImprimirFechaElabora", oEntity.Empresa.Id, oEntity.Sucursal.Id });
                    if (usuarioElaboraImprimirDiversos != null)
                    {
                        if (bool.Parse(usuarioElaboraImprimirDiversos.Valor.ToString()))
                        {
                            if (oEntity.UsuarioElaboraFecha != null)
                                CfdTipoComprobante = CfdTipoComprobante + "\nFecha Elabora: " + Convert.ToDateTime(oEntity.UsuarioElaboraFecha).ToString("dd/MM/yyyy");
                        }
                    }

                    var diversosComprasImprimirFechaFactProv = servConfiguracionGlobal.ObtenerDiversos(new String[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosComprasImprimirFechaFactProv", oEntity.Empresa.Id, oEntity.Sucursal.Id });
                    if (diversosComprasImprimirFechaFactProv != null)
                    {
                        // The supplier invoice date prints only for Tipo.Clave 30 or 35, and only
                        // when both the date and the supplier invoice number exist.
                        if (bool.Parse(diversosComprasImprimirFechaFactProv.Valor.ToString()) && (oEntity.TipoComprobanteCompra.Tipo.Clave == 30 || oEntity.TipoComprobanteCompra.Tipo.Clave == 35))
                        {
                            if (oEntity.FechaEmisionProveedor != null)
                                if (!string.IsNullOrEmpty(oEntity.FacturaProveedor))
                                    CfdTipoComprobante = CfdTipoComprobante + "\nFecha Fact. Prov.: " + Convert.ToDateTime(oEntity.FechaEmisionProveedor).ToString("dd/MM/yyyy");
                        }
                    }

                    var horaCapturaImprimirDiversos = servConfiguracionGlobal.ObtenerDiversos(new String[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosComprasImprimirHoraCaptura", oEntity.Empresa.Id, oEntity.Sucursal.Id });
                    if (horaCapturaImprimirDiversos != null)
                    {
                        if (bool.Parse(horaCapturaImprimirDiversos.Valor.ToString()))
                        {
                            if (oEntity.HoraEmision != null)
                                CfdTipoComprobante = CfdTipoComprobante + "\nHora de Captura: " + Convert.ToDateTime(oEntity.HoraEmision).ToString("HH:mm:ss");
                        }
                    }

                    var fechaEntregaImprimirDiversos = servConfiguracionGlobal.ObtenerDiversos(new String[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosComprasImprimirFechaEntrega", oEntity.Empresa.Id, oEntity.Sucursal.Id });
                    if (fechaEntregaImprimirDiversos != null)
                    {
                        if (bool.Parse(fechaEntregaImprimirDiversos.Valor.ToString()))
                        {
                            if (oEntity.FechaEntrega != null)
                                CfdTipoComprobante = CfdTipoComprobante + "\nF. Entrega: " + Convert.ToDateTime(oEntity.FechaEntrega).ToString("dd/MM/yyyy");
                        }
                    }

                    // Vehicle dates, the prompt-payment discount, the source order and the copied
                    // documents are printed without any flag, whenever their values are present.
                    if (oEntity.FechaSalidaVehiculo != null)
                        CfdTipoComprobante = CfdTipoComprobante + "\nFecha Salida Vehículo: " + Convert.ToDateTime(oEntity.FechaSalidaVehiculo).ToString("dd/MM/yyyy");

                    if (oEntity.FechaEstimadaEntregaVehiculo != null)
                        CfdTipoComprobante = CfdTipoComprobante + "\nFecha Estimada Entrega Vehículo: " + Convert.ToDateTime(oEntity.FechaEstimadaEntregaVehiculo).ToString("dd/MM/yyyy");

                    // The discount prints with two decimals and a percent sign, for example 2.5
                    // becomes "2.50%".
                    if (oEntity.PorcDescProntoPago > 0)
                        CfdTipoComprobante = CfdTipoComprobante + "\nDesc. Pronto Pago: " + oEntity.PorcDescProntoPago.ToString("0.00") + "%";

                    // A positive source folio prints as the upper-cased series followed by the
                    // folio, for example series "oc" with folio 15 becomes "OC15".
                    if (oEntity.FolioDocuFuenteActualizandoSaldo > 0)
                        CfdTipoComprobante = CfdTipoComprobante + "\nOrden de Compra: " + oEntity.SerieDocuFuenteActualizandoSaldo.ToUpper() + oEntity.FolioDocuFuenteActualizandoSaldo;

                    if (!string.IsNullOrEmpty(oEntity.SerieFoliosCopiados))
                    {
                        CfdTipoComprobante = CfdTipoComprobante + "\nComp. Copiados: " + oEntity.SerieFoliosCopiados;
                    }



                    // The logo is looked up under a per database, company, branch and series
                    // folder under the application, where Compras/RecuperarLogoCedulaSL keeps it. If the file is absent, Empresa_Archivo stays
                    // empty and no logo is printed.
                    string rutaLogotipo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Archivos", sessionManager.idBaseDatos.ToString(),
                        oEntity.Empresa.Id.ToString(), oEntity.Sucursal.Id.ToString(), "Compras", oSerieFolios.Id.ToString(), "Archivos", "Logotipos") + Path.DirectorySeparatorChar;
                    // Empresa_Archivo stays empty unless the company service confirms that the
                    // series' logo file exists in that folder.
                    var logo = servEmpresa.ExisteLogotipoEnRutaSistema(oSerieFolios.NombreLogotipo, rutaLogotipo);
                    if (logo)
                    {
                        Empresa_Archivo = rutaLogotipo + oSerieFolios.NombreLogotipo;
                    }

                    // When the user-elabora flag is on, a user without a short name prints the
                    // full name cut to 15 characters plus a line break. Otherwise the short name
                    // prints without a break, and the untruncated name goes to UsuarioElabora in
                    // the extra fields.
                    var usuarioElaboraImprimirDiversos2 = servConfiguracionGlobal.ObtenerDiversos(new String[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosComprasImprimirUsuarioElabora", oEntity.Empresa.Id, oEntity.Sucursal.Id });
                    var usuarioElabNombre = "";
                    if (usuarioElaboraImprimirDiversos2 != null)
                    {
                        if (bool.Parse(usuarioElaboraImprimirDiversos2.Valor.ToString()))
                        {
                            var usuariosClaveNombre = servUsuarios.obtenerUsuarioClaveNombrePorId(oEntity.UsuarioElabora.Id);
                            if (usuariosClaveNombre.NombreCorto == "")
                            {
                                CfdTipoComprobante = CfdTipoComprobante + "\nUsuario Elabora: " + Tools.StringTruncate(usuariosClaveNombre.Nombre, 15) + "\n";
                                usuarioElabNombre = usuariosClaveNombre.Nombre;
                            }
                            else
                            {
                                CfdTipoComprobante = CfdTipoComprobante + "\nUsuario Elabora: " + usuariosClaveNombre.NombreCorto;
                                usuarioElabNombre = usuariosClaveNombre.NombreCorto;
                            }
                        }
                    }

                    // The authorizer prints only with its flag on and a set UsuarioAutoriza, cut
                    // to 25 characters; the full name goes to the extra fields.
                    var usuarioAutorizaImprimirDiversos = servConfiguracionGlobal.ObtenerDiversos(new String[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosComprasImprimirUsuarioAutoriza", oEntity.Empresa.Id, oEntity.Sucursal.Id });
                    var usuarioAutNombre = "";
                    if (usuarioAutorizaImprimirDiversos != null)
                    {
                        if (bool.Parse(usuarioAutorizaImprimirDiversos.Valor.ToString()))
                        {
                            if (oEntity.UsuarioAutoriza != null)
                            {
                                var usuariosClaveNombre = servUsuarios.obtenerUsuarioClaveNombrePorId(oEntity.UsuarioAutoriza.Id);
                                CfdTipoComprobante = CfdTipoComprobante + "\nAutoriza: " + Tools.StringTruncate(usuariosClaveNombre.Nombre, 25) + "\n";
                                usuarioAutNombre = usuariosClaveNombre.Nombre;
                            }
                        }
                    }

                    // The worker and buyer names are looked up without any flag, only for the
                    // extra fields; an unset reference leaves them empty.
                    var trabajadorNombre = "";
                    if (oEntity.Trabajador != null)
                    {
                        var usuariosClaveNombre = servUsuarios.obtenerUsuarioClaveNombrePorId(oEntity.Trabajador.Id);
                        trabajadorNombre = usuariosClaveNombre.Nombre;
                    }

                    var compradorNombre = "";
                    if (oEntity.Comprador != null)
                    {
                        var usuariosClaveNombre = servUsuarios.obtenerUsuarioClaveNombrePorId(oEntity.Comprador.Id);
                        compradorNombre = usuariosClaveNombre.Nombre;
                    }

                    var tipoCompraVehicularNombre = "";
                    if (oEntity.TipoMovimientoVehiculo != null)
                    {
                        // The vehicle purchase type name is read inside the transaction; ISNULL
                        // returns an empty text for an unknown id.
                        tipoCompraVehicularNombre = servBaseDatos.ExecuteScalar(scTransaction, "select ISNULL((select nombre from tblTipoCompraVehiculos where id = " + oEntity.TipoMovimientoVehiculo.Id + "),'');").ToString();
                    }

                    // Tipo.Clave 2, 12, 35 and 95 print the vehicle, the odometer, the driver and
                    // the department lines.
                    if (oEntity.TipoComprobanteCompra.Tipo.Clave == 2 || oEntity.TipoComprobanteCompra.Tipo.Clave == 12 || oEntity.TipoComprobanteCompra.Tipo.Clave == 35 || oEntity.TipoComprobanteCompra.Tipo.Clave == 95)
                    {
                        if (oEntity.Vehiculo != null)
                        {
                            CfdTipoComprobante = CfdTipoComprobante + "\nVehiculo: " + oEntity.Vehiculo.Clave + " " + oEntity.Vehiculo.Nombre;
                            // The odometer line appears only when the current reading is positive
                            // and shows the previous reading next to it.
                            if (oEntity.MarcadorVehiculo > 0)
                                CfdTipoComprobante = CfdTipoComprobante + "\nOdometro: Ant: " + oEntity.MarcadorAnterior + "   Act:" + oEntity.MarcadorVehiculo;
                        }
                        if (oEntity.Chofer != null)
                            CfdTipoComprobante = CfdTipoComprobante + "\nChofer: " + oEntity.Chofer.Clave + " " + oEntity.Chofer.Nombre;
                        if (oEntity.Departamento != null)
                            CfdTipoComprobante = CfdTipoComprobante + "\nDepartamento: " + oEntity.Departamento.Clave + " " + oEntity.Departamento.Nombre;
                    }
                    // The buyer line follows the same rule as the elabora line: a short name when
                    // present, otherwise the full name cut to 15 characters.
                    if (oEntity.TipoComprobanteCompra.Tipo.Clave != 1)
                    {
                        if (oEntity.Comprador != null)
                        {
                            var compradorNombreInst = servConfiguracionGlobal.ObtenerDiversos(new String[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosComprasImprimirComprador", oEntity.Empresa.Id, oEntity.Sucursal.Id });
                            if (compradorNombreInst != null)
                            {
                                if (bool.Parse(compradorNombreInst.Valor.ToString()))
                                {
                                    var usuariosClaveNombre = servUsuarios.obtenerUsuarioClaveNombrePorId(oEntity.Comprador.Id);
                                    if (string.IsNullOrEmpty(usuariosClaveNombre.NombreCorto))
                                    {
                                        CfdTipoComprobante = CfdTipoComprobante + "\nComprador: " + Tools.StringTruncate(usuariosClaveNombre.Nombre, 15) + "\n";
                                    }
                                    else
                                    {
                                        CfdTipoComprobante = CfdTipoComprobante + "\nComprador: " + usuariosClaveNombre.NombreCorto + "\n";
                                    }
                                }
                            }
                        }
                    }

                    if (oEntity.OrigenDestino != null)
                    {
                        var origenDestinoInst = servConfiguracionGlobal.ObtenerDiversos(new String[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosComprasImprimirOrigenDestino", oEntity.Empresa.Id, oEntity.Sucursal.Id });
                        if (origenDestinoInst != null)
                        {
                            if (bool.Parse(origenDestinoInst.Valor.ToString()))
                            {
                                var origenDestino = servOrigenDestino.FindById(oEntity.OrigenDestino.Id);
                                // The catalog entry is reloaded for printing, and its clave is
                                // zero-padded to four digits, so 7 prints as "0007".
                                CfdTipoComprobante = CfdTipoComprobante + "\nOrigen/Destino: " + origenDestino.Clave.ToString("0000") + " " + origenDestino.Nombre + " " + origenDestino.CodigoContable;
                            }
                        }
                    }

                    // The inventory and purchase account lines each need both the reference and
                    // their own flag, and also pad the account clave to four digits.
                    if (oEntity.CuentaInventario != null)
                    {
                        var cuentaInvInst = servConfiguracionGlobal.ObtenerDiversos(new String[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosComprasImprimirCuentaInventario", oEntity.Empresa.Id, oEntity.Sucursal.Id });
                        if (cuentaInvInst != null)
                        {
                            if (bool.Parse(cuentaInvInst.Valor.ToString()))
                            {
                                CfdTipoComprobante = CfdTipoComprobante + "\nCuenta Inv.: " + oEntity.CuentaInventario.Clave.ToString("0000") + " " + oEntity.CuentaInventario.Nombre;
                            }
                        }
                    }
                    if (oEntity.CuentaCompra != null)
                    {
                        var cuentaCompraInst = servConfiguracionGlobal.ObtenerDiversos(new String[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosComprasImprimirCuentaCompra", oEntity.Empresa.Id, oEntity.Sucursal.Id });
                        if (cuentaCompraInst != null)
                        {
                            if (bool.Parse(cuentaCompraInst.Valor.ToString()))
                            {
                                CfdTipoComprobante = CfdTipoComprobante + "\nCuenta Compra: " + oEntity.CuentaCompra.Clave.ToString("0000") + " " + oEntity.CuentaCompra.Nombre;
                            }
                        }
                    }

                    // These three import lines are appended with a trailing line break instead of
                    // a leading one, so they start on whatever line the previous text ended.
                    if (oEntity.FechaImportacion != null)
                    {
                        CfdTipoComprobante = CfdTipoComprobante + "Fecha Importacion: " + oEntity.FechaImportacion + "\n";
                    }
                    if (!string.IsNullOrEmpty(oEntity.AgenciaAduanal))
                    {
                        CfdTipoComprobante = CfdTipoComprobante + "Agencia Aduanal: " + oEntity.AgenciaAduanal + "\n";
                    }
                    if (!string.IsNullOrEmpty(oEntity.NumPedimento))
                    {
                        CfdTipoComprobante = CfdTipoComprobante + "Num. Pedimento: " + oEntity.NumPedimento + "\n";
                    }
                    #endregion
                    // This object carries every non-tabular extra field; it is serialized into
                    // sbDatasource and sent to the template as one string.
                    var embarque_Embarcador = new VelleLio.CFD.Core.Addendas.VelleLio.InformacionAdicionalPuntoDeVenta();

                    #region

                    // The names found above are always set, even when empty.
                    embarque_Embarcador.UsuarioElabora = usuarioElabNombre;
                    embarque_Embarcador.Trabajador = trabajadorNombre;
                    embarque_Embarcador.Comprador = compradorNombre;
                    embarque_Embarcador.TipoCompraVehiculo = tipoCompraVehicularNombre;

                    embarque_Embarcador.Referencia = "";
                    embarque_Embarcador.Internet = "";
                    // The issuer address and the shipping address fields are filled only when the
                    // company address is known. Without it, the shipping fields stay unset even if
                    // a branch address exists.
                    if (oEntity.Empresa.Direccion != null)
                    {
                        embarque_Embarcador.EmisorDomicilio = new t_Ubicacion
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
                            Referencia = oEntity.Empresa.Direccion.EntreCalle,

                        };

                        embarque_Embarcador.ExpCalle = Embarque_Direccion_Calle;
                        embarque_Embarcador.ExpMpio = Embarque_Direccion_Municipio;
                        embarque_Embarcador.ExpEdo = Embarque_Direccion_Estado;
                        embarque_Embarcador.ExpPais = Embarque_Direccion_Pais;
                        embarque_Embarcador.ExpCp = Embarque_Direccion_CP;
                        embarque_Embarcador.ExpNoExt = Embarque_Direccion_NumeroExterior;
                        embarque_Embarcador.ExpNoInt = Embarque_Direccion_NumeroInterior;
                        embarque_Embarcador.ExpCol = Embarque_Direccion_Colonia;
                        embarque_Embarcador.ExpCd = Embarque_Direccion_Localidad;
                        embarque_Embarcador.ExpRef = Embarque_Direccion_Referencia;
                        embarque_Embarcador.ExpTelefono = Embarque_Telefono;
                    }

                    // The receptor address and RFC are set only for a real supplier with an
                    // address.
                    if (oEntity.Proveedor != null)
                    {

                        if (oEntity.Proveedor.Direccion != null)
                        {
                            embarque_Embarcador.ReceptorDomicilio = new t_Ubicacion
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
                            embarque_Embarcador.Receptor = new VelleLio.CFD.Core.Addendas.VelleLio.Receptor
                            {
                                Rfc = oEntity.Proveedor.Rfc
                            };
                        }

                    }
                    if (oEntity.TipoComprobanteCompra != null)
                    {
                        if (oEntity.TipoComprobanteCompra.Tipo != null)
                        {
                            // Vehicle code, name and odometer go to dedicated fields for
                            // Tipo.Clave 15, 35 and 95.
                            if (oEntity.TipoComprobanteCompra.Tipo.Clave == 15 || oEntity.TipoComprobanteCompra.Tipo.Clave == 35 || oEntity.TipoComprobanteCompra.Tipo.Clave == 95)
                            {
                                if (oEntity.Vehiculo != null)
                                {
                                    embarque_Embarcador.CodigoVehiculo = oEntity.Vehiculo.Clave.ToString();
                                    embarque_Embarcador.NombreVehiculo = oEntity.Vehiculo.Nombre;
                                    // The "#,###" format groups thousands and prints nothing for
                                    // 0, for example 12345 becomes "12,345".
                                    embarque_Embarcador.OdometroVehiculo = oEntity.MarcadorVehiculo.ToString("#,###");
                                }
                            }
                        }
                    }

                    embarque_Embarcador.Serie = oEntity.Serie;
                    embarque_Embarcador.Folio = oEntity.Folio.ToString();
                    embarque_Embarcador.FechaEmision = oEntity.FechaEmision.ToString();
                    embarque_Embarcador.RfcEmisor = oEntity.Empresa.Rfc;
                    // A MetodoPagoSAT of 1 prints the single-payment text and any other non-zero
                    // value prints the deferred text; 0 prints neither.
                    if (oEntity.MetodoPagoSAT != 0)
                    {
                        embarque_Embarcador.MetodoPagoCompra = oEntity.MetodoPagoSAT == 1 ? "PUE = Pago en una sola Exhibición" : "PPD = Pago en parcialidades o diferido";
                    }
                    if (oEntity.FormaPagoSAT != null)
                    {
                        embarque_Embarcador.FormaPagoCompra = oEntity.FormaPagoSAT.Clave + " = " + oEntity.FormaPagoSAT.Nombre;
                    }
                    if (oEntity.UsoCFDI != null)
                    {
                        embarque_Embarcador.UsoCfdiCompra = oEntity.UsoCFDI.Clave + " = " + oEntity.UsoCFDI.Nombre;
                        // The CFDI use text is also copied into Campo50 for templates that read it
                        // from there.
                        embarque_Embarcador.Campo50 = embarque_Embarcador.UsoCfdiCompra;
                    }
                    if (!string.IsNullOrEmpty(sCIOperador) || !string.IsNullOrEmpty(sCVOperador) || !string.IsNullOrEmpty(sCITractor) || !string.IsNullOrEmpty(sCVTractor) || !string.IsNullOrEmpty(sCIRemolque) || !string.IsNullOrEmpty(sCVRemolque))
                    {
                        embarque_Embarcador.CartaPorte = new VelleLio.CFD.Core.Addendas.VelleLio.CartaPorte();
                        embarque_Embarcador.CartaPorte.EtiquetaOperador = sCIOperador;
                        embarque_Embarcador.CartaPorte.ValorOperador = sCVOperador;
                        embarque_Embarcador.CartaPorte.EtiquetaTractor = sCITractor;
                        embarque_Embarcador.CartaPorte.ValorTractor = sCVTractor;
                        embarque_Embarcador.CartaPorte.EtiquetaRemolque = sCIRemolque;
                        embarque_Embarcador.CartaPorte.ValorRemolque = sCVRemolque;
                    }
                    // OtrasCondiciones receives the header text collected so far. The later
                    // source-document, courier and guide lines are appended to this field
                    // directly.
                    embarque_Embarcador.OtrasCondiciones = CfdTipoComprobante;
                    // The Emisor block is created only if at least one of its values exists, and
                    // each property is set only when non-empty.
                    if (!string.IsNullOrEmpty(Empresa_Curp) || !string.IsNullOrEmpty(Empresa_Internet) || !string.IsNullOrEmpty(Empresa_Telefono) || !string.IsNullOrEmpty(Embarque_Telefono) || !string.IsNullOrEmpty(Empresa_SLema))
                    {
                        embarque_Embarcador.Emisor = new VelleLio.CFD.Core.Addendas.VelleLio.Emisor();
                        if (!string.IsNullOrEmpty(Empresa_Curp)) embarque_Embarcador.Emisor.Curp = Empresa_Curp;
                        if (!string.IsNullOrEmpty(Empresa_Internet)) embarque_Embarcador.Emisor.Internet = Empresa_Internet;
                        if (!string.IsNullOrEmpty(Empresa_Telefono)) embarque_Embarcador.Emisor.Telefono = Empresa_Telefono;
                        if (!string.IsNullOrEmpty(Embarque_Telefono)) embarque_Embarcador.Emisor.TelefonoDomicilioExpedicion = Embarque_Telefono;
                        if (!string.IsNullOrEmpty(Empresa_SLema)) embarque_Embarcador.Emisor.Eslogan = Empresa_SLema;
                    }
                    if (!string.IsNullOrEmpty(sucursal.Nombre)) embarque_Embarcador.Sucursal = sucursal.Nombre;
                    if (!string.IsNullOrEmpty(leyenda)) embarque_Embarcador.NombreDocumento = leyenda;
                    // The delivery channel name comes from the entity's own reference, not from
                    // the reloaded catalog entry used above.
                    if (!string.IsNullOrEmpty(oEntity.ConductoEntrega != null ? oEntity.ConductoEntrega.Nombre : string.Empty)) embarque_Embarcador.ConductoDeEntrega = oEntity.ConductoEntrega != null ? oEntity.ConductoEntrega.Nombre : string.Empty;


                    // PersonaEmbarcar is created only when some consignee value is non-empty;
                    // otherwise the template receives no consignee block.
                    if (!string.IsNullOrEmpty(Consignado_RFC) || !string.IsNullOrEmpty(Consignado_Nombre) || !string.IsNullOrEmpty(Consignado_Direccion_Calle) || !string.IsNullOrEmpty(Consignado_Direccion_NumeroExterior) || !string.IsNullOrEmpty(Consignado_Direccion_NumeroInterior) || !string.IsNullOrEmpty(Consignado_Direccion_Colonia) || !string.IsNullOrEmpty(Consignado_Direccion_Localidad) || !string.IsNullOrEmpty(Consignado_Direccion_Referencia) || !string.IsNullOrEmpty(Consignado_Direccion_Municipio) || !string.IsNullOrEmpty(Consignado_Direccion_Estado) || !string.IsNullOrEmpty(Consignado_Direccion_Pais) || !string.IsNullOrEmpty(Consignado_Direccion_CP))
                    {
                        embarque_Embarcador.PersonaEmbarcar = new VelleLio.CFD.Core.Addendas.VelleLio.PersonaEmbarcar();
                        embarque_Embarcador.PersonaEmbarcar.Rfc = Consignado_RFC;
                        embarque_Embarcador.PersonaEmbarcar.Nombre = Consignado_Nombre;
                        embarque_Embarcador.PersonaEmbarcar.Domicilio = new t_Ubicacion();
                        embarque_Embarcador.PersonaEmbarcar.Domicilio.Calle = Consignado_Direccion_Calle;
                        embarque_Embarcador.PersonaEmbarcar.Domicilio.NoExterior = Consignado_Direccion_NumeroExterior;
                        embarque_Embarcador.PersonaEmbarcar.Domicilio.NoInterior = Consignado_Direccion_NumeroInterior;
                        embarque_Embarcador.PersonaEmbarcar.Domicilio.Colonia = Consignado_Direccion_Colonia;
                        embarque_Embarcador.PersonaEmbarcar.Domicilio.Localidad = Consignado_Direccion_Localidad;
                        embarque_Embarcador.PersonaEmbarcar.Domicilio.Referencia = Consignado_Direccion_Referencia;
                        embarque_Embarcador.PersonaEmbarcar.Domicilio.Municipio = Consignado_Direccion_Municipio;
                        embarque_Embarcador.PersonaEmbarcar.Domicilio.Estado = Consignado_Direccion_Estado;
                        embarque_Embarcador.PersonaEmbarcar.Domicilio.Pais = Consignado_Direccion_Pais;
                        embarque_Embarcador.PersonaEmbarcar.Domicilio.CodigoPostal = Consignado_Direccion_CP;
                    }
                    if (oEntity.Otros != null)
                    {
                        embarque_Embarcador.Otros = new VelleLio.CFD.Core.Addendas.VelleLio.Otros();
                        foreach (var compraOtro in oEntity.Otros)
                        {
                            var ot = new VelleLio.CFD.Core.Addendas.VelleLio.Otro();
                            // Entries with an empty value are left out, so the Otros list may end
                            // up empty.
                            if (!string.IsNullOrEmpty(compraOtro.Valor))
                            {
                                ot.Etiqueta = compraOtro.Etiqueta;
                                ot.Descripcion = compraOtro.Valor;
                                embarque_Embarcador.Otros.Add(ot);
                            }
                        }
                    }

                    // For a real supplier, a new Receptor with the code and the CURP is created
                    // when either is present. With no supplier, an empty Receptor is always
                    // created.
                    if (oEntity.Proveedor != null)
                    {
                        if (oEntity.Proveedor.Clave != 0 || !string.IsNullOrEmpty(Proveedor_Curp))
                        {
                            embarque_Embarcador.Receptor = new VelleLio.CFD.Core.Addendas.VelleLio.Receptor();
                            if (oEntity.Proveedor.Clave != 0)
                                embarque_Embarcador.Receptor.Codigo = oEntity.Proveedor.Clave.ToString();
                            if (!string.IsNullOrEmpty(Proveedor_Curp)) embarque_Embarcador.Receptor.Curp = Proveedor_Curp;
                        }
                    }
                    else
                    {
                        embarque_Embarcador.Receptor = new VelleLio.CFD.Core.Addendas.VelleLio.Receptor();
                    }
                    ConvertirImporteALetras convertidorImporteALetras = new ConvertirImporteALetras();
                    // ApocoparUnoParteEntera is turned on before any conversion to words below.
                    convertidorImporteALetras.ApocoparUnoParteEntera = true;
                    if (oEntity.Moneda != null)
                    {
                        if (oEntity.Moneda.Id != 0)
                        {
                            var clienteMoneda = servMoneda.FindById(oEntity.Moneda.Id);
                            if (clienteMoneda != null)
                            {
                                embarque_Embarcador.Moneda = new VelleLio.CFD.Core.Addendas.VelleLio.Moneda();

                                if (clienteMoneda.TipoMoneda != null)
                                {
                                    if (clienteMoneda.TipoMoneda.Id != 0)
                                    {
                                        // Currency type Id 2 is handled as foreign and any other
                                        // non-zero type as national. The cents mask is "00" plus
                                        // the currency's cents legend, and the plural name goes in
                                        // the separator.
                                        if (clienteMoneda.TipoMoneda.Id.Equals(2))
                                        {
                                            convertidorImporteALetras.MascaraSalidaDecimal = "00" + clienteMoneda.LeyendaCentavos;
                                            convertidorImporteALetras.SeparadorDecimalSalida = clienteMoneda.NombrePlural;

                                            // Idioma 1 writes the total in Spanish words; any
                                            // other value writes it in English and adds the
                                            // "Exchange rate: " label.
                                            if (clienteMoneda.Idioma.Equals(1))
                                            {
                                                embarque_Embarcador.Moneda.TotalLetra = convertidorImporteALetras.Espanol(CfdTotal);
                                            }
                                            else
                                            {
                                                embarque_Embarcador.Moneda.TotalLetra = convertidorImporteALetras.Ingles(CfdTotal);
                                                embarque_Embarcador.LeyendaTipoCambio = "Exchange rate: ";
                                            }
                                            var TC = decimal.Parse("0");
                                            // A non-zero rate on the entity wins. Otherwise
                                            // today's rate for the currency is used, but only if
                                            // exactly one such rate is found; zero or several
                                            // leave TC at 0.
                                            if (!oEntity.TipoCambio.Equals(0))
                                            {
                                                TC = oEntity.TipoCambio;
                                            }
                                            else
                                            {
                                                var clienteTipoCambio = servTipoCambio.ObtenerTipoCambioPorMonedaFecha(clienteMoneda.Id, DateTime.Now);
                                                if (clienteTipoCambio.Count > 0 && clienteTipoCambio.Count <= 1)
                                                {
                                                    TipoCambio clienteTipoCambioTemp = clienteTipoCambio.FirstOrDefault();
                                                    TC = clienteTipoCambioTemp.Compra;
                                                }
                                            }

                                            if (!string.IsNullOrEmpty(clienteMoneda.ClaveEstandarMoneda) || !string.IsNullOrEmpty(clienteMoneda.Nombre) || !string.IsNullOrEmpty(clienteMoneda.LeyendaCentavos))
                                            {
                                                if (!string.IsNullOrEmpty(clienteMoneda.ClaveEstandarMoneda)) embarque_Embarcador.Moneda.Clave = clienteMoneda.ClaveEstandarMoneda;
                                                if (!string.IsNullOrEmpty(clienteMoneda.Nombre)) embarque_Embarcador.Moneda.Nombre = clienteMoneda.Nombre;
                                                // A zero rate prints as "0.00000". A non-zero rate
                                                // prints with five decimals unless the
                                                // no-exchange-rate flag is on; for example 17.5
                                                // prints as "17.50000".
                                                if (TC.Equals(0))
                                                {
                                                    embarque_Embarcador.Moneda.TipoCambio = "0.00000";
                                                }
                                                else
                                                {
                                                    bool imprimirTC = true;
                                                    var diversosNoImprimirTC = servConfiguracionGlobal.ObtenerDiversos(new String[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosComprasNoImprimirTipoCambio", oEntity.Empresa.Id, oEntity.Sucursal.Id });
                                                    if (diversosNoImprimirTC != null)
                                                    {
                                                        if (bool.Parse(diversosNoImprimirTC.Valor.ToString()))
                                                        {
                                                            imprimirTC = false;
                                                        }
                                                    }
                                                    if (imprimirTC)
                                                    {
                                                        embarque_Embarcador.Moneda.TipoCambio = TC.ToString("#.00000");
                                                    }
                                                }
                                            }
                                            embarque_Embarcador.Moneda.TipoMoneda = "Extranjera";
                                        }
                                        else
                                        {
                                            // National currency always prints its total in Spanish
                                            // words with its own cents legend and plural name.
                                            embarque_Embarcador.Moneda.TipoMoneda = "Nacional";
                                            convertidorImporteALetras.MascaraSalidaDecimal = "00" + clienteMoneda.LeyendaCentavos;
                                            convertidorImporteALetras.SeparadorDecimalSalida = clienteMoneda.NombrePlural;
                                            embarque_Embarcador.Moneda.TotalLetra = convertidorImporteALetras.Espanol(CfdTotal);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without a currency on the entity, fixed peso masks are used and the
                        // total is written with the English converter.
                        embarque_Embarcador.Moneda = new VelleLio.CFD.Core.Addendas.VelleLio.Moneda();
                        convertidorImporteALetras.MascaraSalidaDecimal = "00/100 M.N.";
                        convertidorImporteALetras.SeparadorDecimalSalida = "PESOS";
                        embarque_Embarcador.Moneda.TotalLetra = convertidorImporteALetras.Ingles(CfdTotal);
                        embarque_Embarcador.Moneda.TipoMoneda = "Nacional";
                    }

                    // An order block is added when either the supplier order number or its date
                    // exists. A null date passes through Convert.ToDateTime as DateTime.MinValue.
                    if (!string.IsNullOrEmpty(oEntity.OrdenCompraProveedor) || oEntity.OrdenCompraFecha != null)
                    {
                        embarque_Embarcador.OrdenesCompra = new VelleLio.CFD.Core.Addendas.VelleLio.OrdenesCompra();
                        var oc = new VelleLio.CFD.Core.Addendas.VelleLio.OrdenCompra();
                        oc.Numero = oEntity.OrdenCompraProveedor;
                        oc.Fecha = Convert.ToDateTime(oEntity.OrdenCompraFecha);
                        embarque_Embarcador.OrdenesCompra.Add(oc);
                    }

                    int tipoDocumento = 0;
                    if (oEntity.DocuFuenteTipo != null)
                    {
                        tipoDocumento = oEntity.DocuFuenteTipo.Id;
                    }
                    // A source document entry is added when any of type, series or folio is set,
                    // and each of those fields is filled only when present.
                    if (!tipoDocumento.Equals(0) || !string.IsNullOrEmpty(oEntity.DocuFuenteSerie) || !oEntity.DocuFuenteFolio.Equals(0))
                    {
                        embarque_Embarcador.DocumentosFuente = new VelleLio.CFD.Core.Addendas.VelleLio.DocumentosFuente();
                        var df = new VelleLio.CFD.Core.Addendas.VelleLio.DocumentoFuente();
                        if (!tipoDocumento.Equals(0))
                        {
                            var tmpDto = servTipoComprobanteCompra.FindById(tipoDocumento);
                            if (tmpDto != null)
                                if (!string.IsNullOrEmpty(tmpDto.Nombre)) df.NombreDocumento = tmpDto.Nombre;
                        }
                        if (!string.IsNullOrEmpty(oEntity.DocuFuenteSerie)) df.Serie = oEntity.DocuFuenteSerie;
                        if (!oEntity.DocuFuenteFolio.Equals(0)) df.Folio = oEntity.DocuFuenteFolio.ToString();
                        embarque_Embarcador.DocumentosFuente.Add(df);
                    }

                    #endregion

                    int rc = 1;
                    // cnombre is the full name of the user who made the document. It prints in
                    // CampoUno for Tipo.Clave 1 and always goes to Campo41.
                    string cnombre = servUsuarios.obtenerUsuarioClaveNombrePorId(oEntity.UsuarioElabora.Id).Nombre;
                    embarque_Embarcador.Conceptos = new VelleLio.CFD.Core.Addendas.VelleLio.Conceptos();
                    // Campo35 starts with the total kilos. One company's branch in the loop
                    // appends per-line text to it, and other branches reset it.
                    embarque_Embarcador.Campo35 = oEntity.TotalCantidadKilos.ToString("#,##0.00");
                    // cantidadArticulos sums Cantidad1 across all lines, printed or not, and ends
                    // up in Campo46 for most companies.
                    decimal cantidadArticulos = 0;

                    // The second pass covers every detail line in Partida order, including the
                    // ones the first pass dropped, and rc numbers the concepts from 1.
                    foreach (var item in oEntity.Detalle.OrderBy(f => f.Partida))
                    {
                        CompraDetalle compraDetalle = item;

                        cantidadArticulos += compraDetalle.Cantidad1;

                        List<string[]> lImpDetLocal = new List<string[]>();
                        List<string[]> lImpDetRetLocal = new List<string[]>();

                        // Only the first entry of this list matters for the concepts: its rate
                        // drives CampoNueve. For example, a suggested price of 100 with a rate of
                        // 16 gives 116.00.
                        var impuestos2 = compraDetalle.Impuestos.Where(f => f.Impuesto.Id.Equals(1) || f.Impuesto.Id.Equals(2)).ToList();
                        foreach (CompraImpuesto imp in impuestos2)
                        {
                            CompraImpuesto item_impuesto = imp;
                            // This recomputes the IVA amount with the same condition as the first
                            // pass but without subtracting tot_ieps and without the 16%
                            // substitution for a zero "T" rate.
                            var respImp = new[]
                            {
                                item_impuesto.Impuesto.Id.Equals(1) ? "IVA" : "IEPS", //0
                                 oEntity.TipoComprobanteCompra.Clave != 30 ? item_impuesto.Importe.ToString() : (!imprimirComoInventario ? item_impuesto.Importe.ToString() : (!cargosExtrasSubtotales ? (compraDetalle.SubtotalProrra * (item_impuesto.Tasa / 100) - compraDetalle.Cantidad1 * (compraDetalle.CargoExtraTasa0 * (item_impuesto.Tasa / 100))).ToString() : item_impuesto.Importe.ToString())), //1
                                item_impuesto.Tasa.ToString(), //2
                            };
                            lImpDetLocal.Add(respImp);
                        }
                        // The per-line retention list uses Impuesto Id 4 as ISR and Id 5 as IVA.
                        // Its first rate is the fallback for CampoNueve when the line has no IVA
                        // or IEPS entry.
                        var impuestosRetLocal = compraDetalle.Impuestos.Where(f => f.Impuesto.Id.Equals(4) || f.Impuesto.Id.Equals(5)).ToList();
                        foreach (CompraImpuesto imp in impuestosRetLocal)
                        {
                            CompraImpuesto item_impuesto = imp;
                            var respImp = new[]
                            {
                                item_impuesto.Impuesto.Id.Equals(4) ? "ISR" : "IVA",//0
                                item_impuesto.Importe.ToString(),//1
                                item_impuesto.Tasa.ToString() //2
                            };
                            lImpDetRetLocal.Add(respImp);
                        }

                        #region

                        // CampoDos is the discounted price, for example 100 at 10% gives 90.0000.
                        // CampoSiete is Cantidad1 × Costo, and CampoNueve is the suggested price
                        // plus the first tax rate, or 0. CampoDiez is the margin percentage (1 −
                        // Costo/PrecioVentaSugerido) × 100, for example cost 80 and price 100 give
                        // 20.00, with "0" when there is no suggested price. CampoTrece joins eight
                        // supplier and first-contact lines, and CampoCatorce marks priority lines
                        // with "*".
                        embarque_Embarcador.Conceptos.Add(new VelleLio.CFD.Core.Addendas.VelleLio.Concepto
                        {
                            RenglonCfd = rc,
                            TipoIeps = compraDetalle.TipoIeps,
                            SubTotalQueGravaIva = compraDetalle.SubTotalQueGravaIva,
                            TotalIeps = compraDetalle.SubTotalIeps,
                            PorcentajeDescuento = compraDetalle.DescuentoUnidadMedida1.ToString("0.00"),
                            CampoUno = compraDetalle.PrecioBase.ToString("#,##0.0000##"),
                            CampoDos = (compraDetalle.PrecioBase - (compraDetalle.PrecioBase * (compraDetalle.DescuentoUnidadMedida1 / 100))).ToString("#,##0.0000##"),
                            CampoTres = compraDetalle.CostoUltimaCompra.ToString("#,##0.0000##"),
                            CampoCuatro = compraDetalle.Costo.ToString("#,##0.00"),
                            CampoCinco = compraDetalle.Articulo.CodigoEspecialProveedor,
                            CampoSeis = compraDetalle.Articulo.CodigosExtras,
                            CampoSiete = (compraDetalle.Cantidad1 * compraDetalle.Costo).ToString("#,##0.00"),
                            CampoOcho = compraDetalle.PrecioVentaSugerido.ToString("#,##0.00"),

                            NombreCorto = compraDetalle.Articulo.Id > 0 ? servBaseDatos.ExecuteScalar(scTransaction, "select isnull(nombrecorto,'') from tblArticulos with(nolock) where id = " + compraDetalle.Articulo.Id).ToString() : "",

                            CampoNueve = (compraDetalle.PrecioVentaSugerido * (1 + (((lImpDetLocal.Count != 0 ? decimal.Parse(lImpDetLocal[0][2].ToString()) : (lImpDetRetLocal.Count != 0 ? decimal.Parse(lImpDetRetLocal[0][2].ToString()) : decimal.Parse("0"))) / 100)))).ToString("#,##0.00"),
                            CampoDiez = compraDetalle.PrecioVentaSugerido != 0 ? ((1 - (compraDetalle.Costo / compraDetalle.PrecioVentaSugerido)) * 100).ToString("#0.00") : "0",
                            CampoOnce = compraDetalle.DescripcionUnidadMedidaConversion,//unidad medida
                            
                            CampoDoce = compraDetalle.OrigenDestino != null ? compraDetalle.OrigenDestino.Nombre : null, //campo 12
                            NoImprimirEnFactura = compraDetalle.NoImprimirEnFactura,
                            CampoTrece = (oEntity.Proveedor == null ? "" : oEntity.Proveedor.Nombre) + "\n" +
                                         (oEntity.Proveedor == null ? "" : oEntity.Proveedor.Direccion.Internet) + "\n" +
                                         (oEntity.Proveedor == null ? "" : oEntity.Proveedor.Direccion.DireccionFormatoReporteSilver) + "\n" +
                                         (oEntity.Proveedor == null ? "" : oEntity.Proveedor.Tax) + "\n" +
                                         (oEntity.Proveedor == null ? "" : oEntity.Proveedor.Contactos == null ? "" : oEntity.Proveedor.Contactos.Count() == 0 ? "" : oEntity.Proveedor.Contactos[0].Nombre) + "\n" +
                                         (oEntity.Proveedor == null ? "" : oEntity.Proveedor.Contactos == null ? "" : oEntity.Proveedor.Contactos.Count() == 0 ? "" : oEntity.Proveedor.Contactos[0].Correo) + "\n" +
                                         (oEntity.Proveedor == null ? "" : oEntity.Proveedor.Contactos == null ? "" : oEntity.Proveedor.Contactos.Count() == 0 ? "" : oEntity.Proveedor.Contactos[0].Tel_trabajo + " " + oEntity.Proveedor.Contactos[0].Tel_casa) + "\n" +
                                         (oEntity.Proveedor == null ? "" : oEntity.Proveedor.Contactos == null ? "" : oEntity.Proveedor.Contactos.Count() == 0 ? "" : oEntity.Proveedor.Contactos[0].Fax), //campo 13
                            CampoCatorce = compraDetalle.EsPrioridad ? "*" : ""
                        });

                        // Extra discounts are cascaded onto the last concept's CampoDos, each
                        // applied to the previous result. For example, 90 with extras "5,2"
                        // becomes 85.5 and then 83.79.
                        if (!string.IsNullOrEmpty(compraDetalle.DescuentoUnidadMedida1Extras))
                        {
                            var descuentosExtras = compraDetalle.DescuentoUnidadMedida1Extras.Split(',');
                            for (int de = 0; de < descuentosExtras.Length; de++)
                            {
                                // The value is parsed back from its formatted text, so it has to
                                // parse under the current culture's separators.
                                var campoDos = decimal.Parse(embarque_Embarcador.Conceptos[embarque_Embarcador.Conceptos.Count - 1].CampoDos);
                                embarque_Embarcador.Conceptos[embarque_Embarcador.Conceptos.Count - 1].CampoDos = (campoDos - campoDos * (decimal.Parse(descuentosExtras[de]) / 100)).ToString("#,##0.0000##");
                            }
                        }

                        // For one company name, shipping text is appended per line when
                        // KilosXPieza is positive. The piece count is Cantidad1 / KilosXPieza, so
                        // 100 units at 25 gives 4. The supplier block is also repeated in
                        // CampoCatorce with the RFC.
                        if (sm.nombreEmpresa == "EMPRESA EJEMPLO CINCO")
                        {
                            if (compraDetalle.KilosXPieza > 0)
                            {
                                embarque_Embarcador.Campo34 = embarque_Embarcador.Campo34 + "Pieces in shipment   " + (compraDetalle.Cantidad1 / compraDetalle.KilosXPieza) + "  " + oEntity.DetallePaqueteEnvio + "\n";
                                embarque_Embarcador.Campo35 = embarque_Embarcador.Campo35 + "NET WEIGHT PER UNIT    " + compraDetalle.KilosXPieza + "    Kg \n";
                                embarque_Embarcador.Campo36 += "INNER DOUBLE PE BAGS \n";
                            }
                            embarque_Embarcador.Conceptos[embarque_Embarcador.Conceptos.Count - 1].CampoCatorce = (oEntity.Proveedor == null ? "" : oEntity.Proveedor.Nombre) + "\n" +
                                         (oEntity.Proveedor == null ? "" : oEntity.Proveedor.Direccion.Internet) + "\n" +
                                         (oEntity.Proveedor == null ? "" : oEntity.Proveedor.Direccion.DireccionFormatoReporteSilver) + "\n" +
                                         (oEntity.Proveedor == null ? "" : oEntity.Proveedor.Rfc) + "\n" +
                                         (oEntity.Proveedor == null ? "" : oEntity.Proveedor.Contactos == null ? "" : oEntity.Proveedor.Contactos.Count() == 0 ? "" : oEntity.Proveedor.Contactos[0].Nombre) + "\n" +
                                         (oEntity.Proveedor == null ? "" : oEntity.Proveedor.Contactos == null ? "" : oEntity.Proveedor.Contactos.Count() == 0 ? "" : oEntity.Proveedor.Contactos[0].Correo) + "\n" +
                                         (oEntity.Proveedor == null ? "" : oEntity.Proveedor.Contactos == null ? "" : oEntity.Proveedor.Contactos.Count() == 0 ? "" : oEntity.Proveedor.Contactos[0].Tel_trabajo + " " + oEntity.Proveedor.Contactos[0].Tel_casa) + "\n" +
                                         (oEntity.Proveedor == null ? "" : oEntity.Proveedor.Contactos == null ? "" : oEntity.Proveedor.Contactos.Count() == 0 ? "" : oEntity.Proveedor.Contactos[0].Fax);
                        }

                        // Campo37 and Campo38 are overwritten with the package detail on every
                        // line; the vehicle sums and the extra-charges block below can replace
                        // them afterward.
                        embarque_Embarcador.Campo37 = oEntity.DetallePaqueteEnvio; //Detalle de armado del paquete

                        embarque_Embarcador.Campo38 = oEntity.DetallePaqueteEnvio;

                        // The consignee name and its HTML address, with &nbsp; turned into two
                        // spaces, are also set on every line, always with the same value.
                        if (oEntity.ConsignadoA != null)
                        {
                            embarque_Embarcador.Campo45 = oEntity.ConsignadoA.Nombre;
                            if (oEntity.ConsignadoA.Direccion != null)
                            {
                                embarque_Embarcador.Campo40 = oEntity.ConsignadoA.Direccion.DireccionFormatoReporteSilverHTML.Replace("&nbsp;", "  ");
                            }
                        }
                        // For two company names, each line reads price list 1 for the article. Its
                        // cost goes to CampoQuince, its price plus 16% goes to CampoDiez (100
                        // gives 116.00), and its profit percentage goes to CampoDoce.
                        if (sm.nombreEmpresa == "EMPRESA EJEMPLO UNO" || sm.nombreEmpresa == "PERSONA EJEMPLO DOS")
                        {
                            var servBase = (IServiciosBaseDatos)appContext.GetObject("ServiciosBaseDatos");
                            var sqlMDLP = "select mdlp.costo,mdlp.precio from tblMantenimientoDetalleDeListaDePrecio as mdlp where idListaDePrecio = 1 and idArticulo = " + compraDetalle.Articulo.Id;
                            var dtMDLP = servBase.ObtenerDataTable(scTransaction, sqlMDLP);
                            decimal costo_mdlp = 0;
                            decimal precio_mdlp = 0;

                            // When several rows come back, the last non-empty cost and price win.
                            if (dtMDLP.Rows.Count > 0)
                            {
                                foreach (var hitRow in dtMDLP.Rows)
                                {
                                    var temp = (DataRow)hitRow;

                                    if (temp[0] != null)
                                    {
                                        if (!string.IsNullOrEmpty(temp[0].ToString()))
                                        {
                                            costo_mdlp = decimal.Parse(temp[0].ToString());
                                        }
                                        if (!string.IsNullOrEmpty(temp[1].ToString()))
                                        {
                                            precio_mdlp = decimal.Parse(temp[1].ToString());
                                        }
                                    }
                                }
                            }
                            // Zero or missing list values leave the concept fields computed above
                            // unchanged.
                            if (costo_mdlp > 0)
                            {
                                embarque_Embarcador.Conceptos[embarque_Embarcador.Conceptos.Count - 1].CampoQuince = costo_mdlp.ToString("#,##0.00");
                            }
                            if (precio_mdlp > 0)
                            {
                                embarque_Embarcador.Conceptos[embarque_Embarcador.Conceptos.Count - 1].CampoDiez = (precio_mdlp * decimal.Parse("1.16")).ToString("#,##0.00");
                            }
                            sqlMDLP = "select porcentageUtilidad from tblArticulos as mdlp where id = " + compraDetalle.Articulo.Id;
                            dtMDLP = servBase.ObtenerDataTable(scTransaction, sqlMDLP);

                            if (dtMDLP.Rows.Count > 0)
                            {
                                foreach (var hitRow in dtMDLP.Rows)
                                {
                                    var temp = (DataRow)hitRow;
                                    decimal audPorUtilidad = 0;
                                    decimal.TryParse(temp[0].ToString(), out audPorUtilidad);

                                    // The profit percentage replaces the origin-destination name
                                    // in CampoDoce only when it is positive; TryParse leaves
                                    // unreadable values at 0.
                                    if(audPorUtilidad > 0)
                                        embarque_Embarcador.Conceptos[embarque_Embarcador.Conceptos.Count - 1].CampoDoce = audPorUtilidad.ToString("#0.00");
                                }
                            }

                            // The total-kilos text is restored here so that only the kilos total
                            // remains, unless the session company is the one whose per-line
                            // shipping text uses Campo35.
                            if (sm.nombreEmpresa != "EMPRESA EJEMPLO CINCO")
                            {
                                embarque_Embarcador.Campo35 = oEntity.TotalCantidadKilos.ToString("#,##0.00");
                            }

                            if (compraDetalle.TotalKilos > 0)
                            {
                                if (compraDetalle.Cantidad1 > 0)
                                {
                                    // With total kilos and quantity present, CampoCatorce becomes
                                    // the cost per kilo: Costo / (TotalKilos / Cantidad1). For
                                    // example, cost 50 with 20 kilos over 10 units gives 25.00.
                                    embarque_Embarcador.Conceptos[embarque_Embarcador.Conceptos.Count - 1].CampoCatorce = (compraDetalle.Costo / (compraDetalle.TotalKilos / compraDetalle.Cantidad1)).ToString("#,##0.00");
                                }
                            }
                        }

                        // In a payment notice, each concept shows the document series+folio, the
                        // line's supplier invoice (or the document's own when the line has none)
                        // and the line subtotal.
                        if (esAvisoPago)
                        {
                            embarque_Embarcador.Conceptos[embarque_Embarcador.Conceptos.Count - 1].CampoTres = oEntity.Serie + oEntity.Folio;
                            embarque_Embarcador.Conceptos[embarque_Embarcador.Conceptos.Count - 1].CampoCuatro = string.IsNullOrEmpty(compraDetalle.FacturaProveedor) ? oEntity.FacturaProveedor : compraDetalle.FacturaProveedor;
                            embarque_Embarcador.Conceptos[embarque_Embarcador.Conceptos.Count - 1].CampoCinco = compraDetalle.Subtotal.ToString("#,##0.00");
                            // The emission date is parsed again from the first '-' piece of
                            // fechaAviso on every line, which keeps the notice date on the entity.
                            oEntity.FechaEmision = DateTime.Parse(fechaAviso.Split('-')[0]);
                        }

                        if (sm.nombreEmpresa == "EMPRESA EJEMPLO SEIS" || sm.nombreEmpresa == "EMPRESA EJEMPLO SIETE" || sm.nombreEmpresa == "EMPRESA EJEMPLO OCHO")
                        {
                            embarque_Embarcador.Campo35 = oEntity.TotalCantidadKilos.ToString("#,##0.00");
                        }

                        // EsEvmevia() and one company name clear CampoDiez, CampoTrece and
                        // CampoCatorce. They then refill them with the line's own supplier code
                        // and name and the bank account taken from fechaAviso.
                        if (EsEvmevia() || sm.nombreEmpresa == "EMPRESA EJEMPLO TRES")
                        {
                            embarque_Embarcador.Conceptos[embarque_Embarcador.Conceptos.Count - 1].CampoDiez = "";
                            embarque_Embarcador.Conceptos[embarque_Embarcador.Conceptos.Count - 1].CampoTrece = "";
                            embarque_Embarcador.Conceptos[embarque_Embarcador.Conceptos.Count - 1].CampoCatorce = "";
                            if (compraDetalle.Proveedor != null)
                            {
                                if (compraDetalle.Proveedor.Id != 0)
                                {
                                    embarque_Embarcador.Conceptos[embarque_Embarcador.Conceptos.Count - 1].CampoDiez = compraDetalle.Proveedor.Clave.ToString();
                                    embarque_Embarcador.Conceptos[embarque_Embarcador.Conceptos.Count - 1].CampoTrece = compraDetalle.Proveedor.Nombre;
                                }
                            }
                            if (!string.IsNullOrEmpty(oEntity.CuentaBancoProveedor))
                            {
                                embarque_Embarcador.Conceptos[embarque_Embarcador.Conceptos.Count - 1].CampoCatorce = oEntity.CuentaBancoProveedor;
                            }
                        }

                        if (oEntity.TipoComprobanteCompra != null)
                        {
                            if (oEntity.TipoComprobanteCompra.Tipo != null)
                            {
                                // Types with Tipo.Clave 12, 15, 35 and 95 that have a vehicle get
                                // running sums of subtotals from non-cancelled documents of type
                                // clave 35 for that vehicle. These queries run again for every
                                // line and give the same figures each time.
                                if (oEntity.TipoComprobanteCompra.Tipo.Clave == 12 || oEntity.TipoComprobanteCompra.Tipo.Clave == 15 || oEntity.TipoComprobanteCompra.Tipo.Clave == 35 || oEntity.TipoComprobanteCompra.Tipo.Clave == 95)
                                {
                                    if (oEntity.Vehiculo != null)
                                    {
                                        DateTime fechaEmisionDoc = (DateTime)oEntity.FechaEmision;
                                        string sqlSumaFacturas = "select sum(cd.subtotal) from tblDocumentosComprasEmitidosDetalle cd   inner join tblDocumentosComprasEmitidos as c on c.id = cd.idDocumentoCompraEmitido  inner join tblDocumentosCompras as tc on tc.id = c.idDocumentoCompra  inner join tblTiposDocumentosCompras as ttc on ttc.id  = tc.idComprobanteTipo  where c.fechaCancelacion is null and ttc.clave = 35";
                                        // The month start is built as text yyyyMM01 with a
                                        // zero-padded month, so March 2024 gives "20240301" and
                                        // October gives "20241001".
                                        string inicioMes = fechaEmisionDoc.Year + (fechaEmisionDoc.Month > 9 ? "" : "0") + fechaEmisionDoc.Month + "01";
                                        DataTable dtSuma;

                                        // Campo36 is month to date, from the first of the month
                                        // through the emission date. An empty SUM result prints
                                        // "0.00".
                                        dtSuma = servBaseDatos.ObtenerDataTable(scTransaction, sqlSumaFacturas + " and c.fechaEmision <= '" + fechaEmisionDoc.ToString("yyyyMMdd") + "' and c.fechaEmision >=  '" + inicioMes + "' and c.idVehiculo = " + oEntity.Vehiculo.Id);
                                        embarque_Embarcador.Campo36 = dtSuma.Rows.Count > 0 && !string.IsNullOrEmpty(dtSuma.Rows[0][0].ToString()) ? decimal.Parse(dtSuma.Rows[0][0].ToString()).ToString("#,##0.00") : "0.00";

                                        if (oEntity.OrigenDestino != null)
                                        {
                                            // Campo44 is the same month-to-date sum limited to the
                                            // document's origin or destination, or "0.00" when
                                            // none is set.
                                            dtSuma = servBaseDatos.ObtenerDataTable(scTransaction, sqlSumaFacturas + " and c.fechaEmision <= '" + fechaEmisionDoc.ToString("yyyyMMdd") + "' and c.idOrigenDestino = " + oEntity.OrigenDestino.Id + " and c.fechaEmision >=  '" + inicioMes + "' and c.idVehiculo = " + oEntity.Vehiculo.Id);
                                            embarque_Embarcador.Campo44 = dtSuma.Rows.Count > 0 && !string.IsNullOrEmpty(dtSuma.Rows[0][0].ToString()) ? decimal.Parse(dtSuma.Rows[0][0].ToString()).ToString("#,##0.00") : "0.00";
                                        }
                                        else
                                        {
                                            embarque_Embarcador.Campo44 = "0.00";
                                        }

                                        string finMesAnterior = string.Empty;
                                        string inicioMesAnterior = string.Empty;
                                        // The previous-month sums run only after January. In
                                        // January, Campo37 keeps the package detail set above, and
                                        // Campo42 is not set when an origin or destination exists.
                                        if (fechaEmisionDoc.Month > 1)
                                        {
                                            // The previous month ends the day before the first of
                                            // the emission month, parsed with DateTime.Parse from
                                            // a "01/MM/yyyy" text. It starts on the first of the
                                            // prior month.
                                            finMesAnterior = DateTime.Parse("01/" + (fechaEmisionDoc.Month > 9 ? "" : "0") + fechaEmisionDoc.Month + "/" + fechaEmisionDoc.Year.ToString()).AddDays(-1).ToString("yyyyMMdd");
                                            inicioMesAnterior = fechaEmisionDoc.Year + (fechaEmisionDoc.Month - 1 > 9 ? "" : "0") + (fechaEmisionDoc.Month - 1) + "01";
                                            dtSuma = servBaseDatos.ObtenerDataTable(scTransaction, string.Format(sqlSumaFacturas + " and c.fechaEmision between '{0}' and '{1}' and c.idVehiculo = {2}", inicioMesAnterior, finMesAnterior, oEntity.Vehiculo.Id));
                                            embarque_Embarcador.Campo37 = dtSuma.Rows.Count > 0 && !string.IsNullOrEmpty(dtSuma.Rows[0][0].ToString()) ? decimal.Parse(dtSuma.Rows[0][0].ToString()).ToString("#,##0.00") : "0.00";
                                        }
                                        if (oEntity.OrigenDestino != null)
                                        {
                                            if (fechaEmisionDoc.Month > 1)
                                            {
                                                dtSuma = servBaseDatos.ObtenerDataTable(scTransaction, string.Format(sqlSumaFacturas + " and c.idOrigenDestino = " + oEntity.OrigenDestino.Id + " and c.fechaEmision between '{0}' and '{1}' and c.idVehiculo = {2}", inicioMesAnterior, finMesAnterior, oEntity.Vehiculo.Id));
                                                embarque_Embarcador.Campo42 = dtSuma.Rows.Count > 0 && !string.IsNullOrEmpty(dtSuma.Rows[0][0].ToString()) ? decimal.Parse(dtSuma.Rows[0][0].ToString()).ToString("#,##0.00") : "0.00";
                                            }
                                        }
                                        else
                                        {
                                            embarque_Embarcador.Campo42 = "0.00";
                                        }

                                        // Campo48 and Campo49 are year to date, counted from dates
                                        // strictly after the first day of the emission year.
                                        dtSuma = servBaseDatos.ObtenerDataTable(scTransaction, string.Format(sqlSumaFacturas + " and c.fechaEmision > '{0}'  and c.idVehiculo = {1}", fechaEmisionDoc.Year + "0101", oEntity.Vehiculo.Id));
                                        embarque_Embarcador.Campo48 = dtSuma.Rows.Count > 0 && !string.IsNullOrEmpty(dtSuma.Rows[0][0].ToString()) ? decimal.Parse(dtSuma.Rows[0][0].ToString()).ToString("#,##0.00") : "0.00";
                                        if (oEntity.OrigenDestino != null)
                                        {
                                            dtSuma = servBaseDatos.ObtenerDataTable(scTransaction, string.Format(sqlSumaFacturas + " and c.idOrigenDestino = " + oEntity.OrigenDestino.Id + " and c.fechaEmision > '{0}' and c.idVehiculo = {1}", fechaEmisionDoc.Year + "0101", oEntity.Vehiculo.Id));
                                            embarque_Embarcador.Campo49 = dtSuma.Rows.Count > 0 && !string.IsNullOrEmpty(dtSuma.Rows[0][0].ToString()) ? decimal.Parse(dtSuma.Rows[0][0].ToString()).ToString("#,##0.00") : "0.00";
                                        }

                                        // Campo38 and Campo43 cover the previous year, from its
                                        // January 1 through January 1 of the emission year
                                        // inclusive.
                                        dtSuma = servBaseDatos.ObtenerDataTable(scTransaction, string.Format(sqlSumaFacturas + " and c.fechaEmision between '{0}' and '{1}' and c.idVehiculo = {2}", (fechaEmisionDoc.Year - 1) + "0101", fechaEmisionDoc.Year + "0101", oEntity.Vehiculo.Id));
                                        embarque_Embarcador.Campo38 = dtSuma.Rows.Count > 0 && !string.IsNullOrEmpty(dtSuma.Rows[0][0].ToString()) ? decimal.Parse(dtSuma.Rows[0][0].ToString()).ToString("#,##0.00") : "0.00";
                                        if (oEntity.OrigenDestino != null)
                                        {
                                            dtSuma = servBaseDatos.ObtenerDataTable(scTransaction, string.Format(sqlSumaFacturas + " and c.idOrigenDestino = " + oEntity.OrigenDestino.Id + " and c.fechaEmision between '{0}' and '{1}' and c.idVehiculo = {2}", (fechaEmisionDoc.Year - 1) + "0101", fechaEmisionDoc.Year + "0101", oEntity.Vehiculo.Id));
                                            embarque_Embarcador.Campo43 = dtSuma.Rows.Count > 0 && !string.IsNullOrEmpty(dtSuma.Rows[0][0].ToString()) ? decimal.Parse(dtSuma.Rows[0][0].ToString()).ToString("#,##0.00") : "0.00";
                                        }
                                    }
                                    else
                                    {
                                        // Without a vehicle, only Campo43 is set to "0.00"; the
                                        // other vehicle sum fields keep earlier values.
                                        embarque_Embarcador.Campo43 = "0.00";
                                    }
                                }
                                else
                                {
                                    // For any other type, Campo48 carries the supplier code
                                    // instead.
                                    if(oEntity.Proveedor != null)
                                        embarque_Embarcador.Campo48 = oEntity.Proveedor.Clave.ToString();
                                }
                            }
                        }

                        var referenciaAuth = "";
                        var referenciaAuth2 = "";

                        if (oEntity.Proveedor != null)
                        {
                            if(!string.IsNullOrEmpty(oEntity.ContactosOrdenCompra))
                            {
                                // The selected contacts in the JSON list are joined with commas,
                                // e-mails in referenciaAuth and names in referenciaAuth2, and the
                                // trailing comma is removed from each.
                                var arrContactos = (List<ContactoOrdenCompra>)JsonManager.ConvertJsonToObject(typeof(List<ContactoOrdenCompra>), oEntity.ContactosOrdenCompra);

                                foreach(var hitContacto in arrContactos)
                                {
                                    if(hitContacto.Seleccionado)
                                    {
                                        referenciaAuth = referenciaAuth + hitContacto.Correo + ",";
                                        referenciaAuth2 = referenciaAuth2 + hitContacto.Nombre + ",";
                                    }
                                }
                                if(!string.IsNullOrEmpty(referenciaAuth))
                                {
                                    referenciaAuth = referenciaAuth.Substring(0, referenciaAuth.Length - 1);
                                }
                                if (!string.IsNullOrEmpty(referenciaAuth2))
                                {
                                    referenciaAuth2 = referenciaAuth2.Substring(0, referenciaAuth2.Length - 1);
                                }
                            }

                            // For a supplier with the RFC XAXX010101000 and an address, the
                            // address Internet and EntreCalle fields replace the e-mails and the
                            // names when they are non-empty.
                            if(oEntity.Proveedor.Direccion != null && oEntity.Proveedor.Rfc == "XAXX010101000")
                            {
                                if(!string.IsNullOrEmpty(oEntity.Proveedor.Direccion.Internet))
                                {
                                    referenciaAuth = oEntity.Proveedor.Direccion.Internet;
                                }
                                if(!string.IsNullOrEmpty(oEntity.Proveedor.Direccion.EntreCalle))
                                {
                                    referenciaAuth2 = oEntity.Proveedor.Direccion.EntreCalle;
                                }
                            }
                        }
                        if (!string.IsNullOrEmpty(referenciaAuth))
                        {
                            // The commas become line breaks. For example, "n1,n2" and "e1,e2" end
                            // as "n1\nn2" + five spaces + "e1\ne2" in Referencia.
                            referenciaAuth = referenciaAuth.Replace(',', '\n').Trim();
                        }
                        if (!string.IsNullOrEmpty(referenciaAuth2))
                        {
                            referenciaAuth2 = referenciaAuth2.Replace(',', '\n').Trim();
                        }
                        // Referencia is set on every line but does not depend on the line, so the
                        // final value is the same.
                        embarque_Embarcador.Referencia = referenciaAuth2 + "     " + referenciaAuth;

                        // rc advances once per detail line, so concept numbers follow the full
                        // line list and not the printed rows.
                        rc = rc + 1;
                        #endregion
                    }

                    // The global comment includes any bank-data table appended to TextoComentario
                    // at the start.
                    if (!string.IsNullOrEmpty(oEntity.TextoComentario))
                    {
                        embarque_Embarcador.ComentarioGlobal = oEntity.TextoComentario;
                    }
                    if (oSerieFolios.ImprimirObservaciones)
                    {
                        if (!string.IsNullOrEmpty(oSerieFolios.Observaciones))
                        {
                            embarque_Embarcador.Observaciones = observaciones;
                        }
                    }
                    // The due date found from the payment condition of type 3 is passed on as the
                    // credit due date.
                    if (!string.IsNullOrEmpty(CfdReferenciaPago)) embarque_Embarcador.FechaVencimientoCredito = CfdReferenciaPago;

                    // With this flag on, a copied document adds its type name, series and folio. A
                    // document that was not copied adds its type's warning message when that type
                    // is set to alert on not copying.
                    var comprobanteFuenteImprimirDiversos = servConfiguracionGlobal.ObtenerDiversos(new String[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosComprasImprimirComprobanteFuente", oEntity.Empresa.Id, oEntity.Sucursal.Id });
                    if (comprobanteFuenteImprimirDiversos != null)
                    {
                        if (bool.Parse(comprobanteFuenteImprimirDiversos.Valor.ToString()))
                        {
                            if (oEntity.FolioDocumentoCopia > 0)
                            {
                                if (oEntity.TipoComprobanteCompraCopia != null)
                                {
                                    embarque_Embarcador.OtrasCondiciones += string.Format("\n{0}: {1}{2}", servTipoComprobanteCompra.FindById(oEntity.TipoComprobanteCompraCopia.Id).Nombre, oEntity.SerieDocumentoCopia == null ? "" : oEntity.SerieDocumentoCopia, oEntity.FolioDocumentoCopia);
                                }
                            }
                            else
                            {
                                // This query uses sm.cadenaConexion rather than the transaction,
                                // and it expects the document type row to exist.
                                var dtAlertaCopia = servBaseDatos.ObtenerDataTable(sm.cadenaConexion, "select isnull(alertarAlNoCopiarUnComprobante,0), isnull(mensajeAlNoCopiarUnComprobante,'') from tblDocumentosCompras where id = " + oEntity.TipoComprobanteCompra.Id);
                                bool alertarNoCopiar = (bool)dtAlertaCopia.Rows[0][0];
                                if (alertarNoCopiar)
                                {
                                    var mensajeNoCopiar = dtAlertaCopia.Rows[0][1].ToString();
                                    embarque_Embarcador.OtrasCondiciones = embarque_Embarcador.OtrasCondiciones + "\n" + mensajeNoCopiar;
                                }
                            }
                        }
                    }

                    // CampoUno prefers the single supplier invoice, then the list of supplier
                    // invoices. Tipo.Clave 1 overrides both with the name of the user who made the
                    // document.
                    if (!string.IsNullOrEmpty(oEntity.FacturaProveedor))
                    {
                        embarque_Embarcador.CampoUno = oEntity.FacturaProveedor;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(oEntity.FacturasProveedor)) embarque_Embarcador.CampoUno = oEntity.FacturasProveedor;
                    }
                    if (oEntity.TipoComprobanteCompra.Tipo.Clave == 1)
                    {
                        embarque_Embarcador.CampoUno = cnombre;
                    }
                    // CampoDos always carries a processed or not-processed marker.
                    if (oEntity.EstadoProcesado)
                    {
                        embarque_Embarcador.CampoDos = "* PROCESADA *";
                    }
                    else
                    {
                        embarque_Embarcador.CampoDos = "* NO PROCESADA *";
                    }
                    // CampoTres through CampoVeinticinco map the shipment fields; each boolean
                    // prints as "Y" when true and as empty when false.
                    embarque_Embarcador.CampoTres = oEntity.CondicionCompraEnvio;
                    embarque_Embarcador.CampoCuatro = oEntity.OrigenProductoEnvio;
                    embarque_Embarcador.CampoCinco = oEntity.CalidadProductoEnvio;
                    embarque_Embarcador.CampoSeis = oEntity.ETDEnvio;
                    embarque_Embarcador.CampoSiete = oEntity.OrigenEnvio;
                    embarque_Embarcador.CampoOcho = oEntity.ETAMexicoEnvio;
                    embarque_Embarcador.CampoNueve = oEntity.PuertoDestinoEnvio;
                    embarque_Embarcador.CampoDiez = oEntity.CondicionPagoEnvio;
                    embarque_Embarcador.CampoOnce = oEntity.ObservacionesImpEnvio;
                    embarque_Embarcador.CampoDoce = oEntity.DetallePaqueteEnvio;
                    embarque_Embarcador.CampoTrece = oEntity.TarimasEnvio;
                    embarque_Embarcador.CampoCatorce = oEntity.FabricanteEnvio;
                    embarque_Embarcador.CampoQuince = oEntity.FacturaEnvio ? "Y" : "";
                    embarque_Embarcador.CampoDiesiseis = oEntity.BajoEspecifAprobEnvio ? "Y" : "";
                    embarque_Embarcador.CampoDiesisiete = oEntity.MSDSFabricanteEnvio ? "Y" : "";
                    embarque_Embarcador.CampoDiesiocho = oEntity.ListaEmpaqueEnvio ? "Y" : "";
                    embarque_Embarcador.CampoDiesinueve = oEntity.NumeroRastreoEnvio ? "Y" : "";
                    embarque_Embarcador.CampoVeintiuno = oEntity.SeguroCdMexicoEnvio ? "Y" : "";
                    embarque_Embarcador.CampoVeintidos = oEntity.KosherEnvio ? "Y" : "";
                    embarque_Embarcador.CampoVeintitres = oEntity.CertificadoOrigenEnvio ? "Y" : "";
                    embarque_Embarcador.CampoVeinticuatro = oEntity.OtrosEnvio ? "Y" : "";
                    embarque_Embarcador.CampoVeinticinco = oEntity.DescripcionOtrosEnvio;
                    // Campo46 is the fumigation flag for one company name and the total article
                    // quantity for every other company, for example 12.5 prints as "12.50".
                    if (sm.nombreEmpresa == "EMPRESA EJEMPLO CINCO")
                    {
                        embarque_Embarcador.Campo46 = oEntity.CertificadoFumigacionTarima ? "Y" : "";
                    }
                    else
                    {
                        embarque_Embarcador.Campo46 = cantidadArticulos.ToString("#,##0.00");
                    }
                    // Campo47 carries the border delivery address with a fixed English prefix, or
                    // stays empty.
                    embarque_Embarcador.Campo47 = string.IsNullOrEmpty(oEntity.EntregaEnAgenciaAduanal) ? "" : "USA BORDER DELIVERY ADDRESS: " + oEntity.EntregaEnAgenciaAduanal;

                    // EsEvmevia() replaces several shipment fields with supplier contact data, the
                    // payment methods with their digits, the delivery type and date, the consignee
                    // address and insurance note, the supplier's first contact and the courier
                    // name.
                    if(EsEvmevia())
                    {
                        embarque_Embarcador.CampoDiesiseis = oEntity.Proveedor != null ? oEntity.Proveedor.Direccion != null ? oEntity.Proveedor.Direccion.Internet : "" : "";
                        embarque_Embarcador.CampoDiesisiete = oEntity.Proveedor != null ? oEntity.Proveedor.Direccion != null ? oEntity.Proveedor.Direccion.Telefono : "" : "";
                        var formasPagos = "";
                        if (oEntity.Pagos != null)
                        {
                            foreach (var pag in oEntity.Pagos)
                            {
                                // Each payment contributes its method name and digits with no
                                // separator between payments, and every payment must have a
                                // Metodo.
                                formasPagos = formasPagos + pag.Metodo.Nombre + " " + pag.Digitos;
                            }
                        }
                        embarque_Embarcador.CampoDiesiocho = formasPagos;
                        embarque_Embarcador.CampoDiesinueve = (oEntity.TipoEntrega == null ? "" : oEntity.TipoEntrega.Nombre) + " " + (oEntity.FechaEntrega != null ? ((DateTime)oEntity.FechaEntrega).ToString("dd/MM/yyyy") : "");

                        if (oEntity.ConsignadoA != null)
                        {
                            embarque_Embarcador.CampoVeinte = oEntity.ConsignadoA.Direccion == null ? "" : oEntity.ConsignadoA.Direccion.Calle + "  " + oEntity.ConsignadoA.Direccion.NumeroExterior + "  " + oEntity.ConsignadoA.Direccion.Colonia + "  " + oEntity.ConsignadoA.Direccion.Ciudad + "  " + oEntity.ConsignadoA.Direccion.EstadoNombre + "  " + oEntity.ConsignadoA.Direccion.PaisNombre + "  " + oEntity.ConsignadoA.Direccion.CodigoPostal;
                            // The insurance note comes from the first consignee contact's Otros
                            // field and is empty when there are no contacts.
                            if (oEntity.ConsignadoA.Contactos != null)
                                embarque_Embarcador.CampoVeintiuno = oEntity.ConsignadoA.Contactos.Count > 0 ? !string.IsNullOrEmpty(oEntity.ConsignadoA.Contactos[0].Otros) ? "Póliza de Seguro: " + oEntity.ConsignadoA.Contactos[0].Otros : "" : "";
                        }
                        if (oEntity.Proveedor != null)
                        {
                            // For a supplier with the RFC XEXX010101000, a non-empty
                            // customs-agency address replaces the consignee address in
                            // CampoVeinte.
                            if(oEntity.Proveedor.Rfc == "XEXX010101000")
                            {
                                var direccionAgenciaAduanera = oEntity.AgenciaAduanera == null ? "" : oEntity.AgenciaAduanera.Direccion == null ? "" : oEntity.AgenciaAduanera.Direccion.DireccionFormatoReporteSilver;
                                if(!string.IsNullOrEmpty(direccionAgenciaAduanera))
                                {
                                    embarque_Embarcador.CampoVeinte = direccionAgenciaAduanera;
                                }
                            }

                            if (oEntity.Proveedor.Contactos != null)
                            {
                                embarque_Embarcador.CampoVeintidos = oEntity.Proveedor.Contactos.Count > 0 ? oEntity.Proveedor.Contactos[0].Nombre : "";
                                embarque_Embarcador.CampoVeintitres = oEntity.Proveedor.Contactos.Count > 0 ? oEntity.Proveedor.Contactos[0].Correo : "";
                            }
                        }
                        if (oEntity.Paqueteria != null)
                        {
                            embarque_Embarcador.CampoVeinticuatro = oEntity.Paqueteria.Nombre;
                        }
                    }

                    // Campo26 prefers the customs agency name and falls back to the free-text
                    // AgenciaAduanal. Campo27 to Campo30 come from the agency record only.
                    embarque_Embarcador.Campo26 = oEntity.AgenciaAduanera == null ? (string.IsNullOrEmpty(oEntity.AgenciaAduanal) ? "" : oEntity.AgenciaAduanal) : oEntity.AgenciaAduanera.Nombre;
                    embarque_Embarcador.Campo27 = oEntity.AgenciaAduanera == null ? "" : oEntity.AgenciaAduanera.Responsable;
                    embarque_Embarcador.Campo28 = oEntity.AgenciaAduanera == null ? "" : oEntity.AgenciaAduanera.Contactos == null ? "" : oEntity.AgenciaAduanera.Contactos.Count() == 0 ? "" : oEntity.AgenciaAduanera.Contactos[0].Nombre + "\n" + oEntity.AgenciaAduanera.Contactos[0].Correo;
                    embarque_Embarcador.Campo29 = oEntity.AgenciaAduanera == null ? "" : oEntity.AgenciaAduanera.Direccion == null ? "" : oEntity.AgenciaAduanera.Direccion.DireccionFormatoReporteSilver;
                    embarque_Embarcador.Campo30 = oEntity.AgenciaAduanera == null ? "" : oEntity.AgenciaAduanera.Direccion == null ? "" : oEntity.AgenciaAduanera.Direccion.Telefono;
                    // Campo31 combines the English month name from en-US with the DayOfWeek name.
                    // For example, 15 March 2024 gives "March / Friday 15 / 2024".
                    var dateInfo = new System.Globalization.CultureInfo("en-US");
                    var mm = dateInfo.DateTimeFormat.GetMonthName(((DateTime)oEntity.FechaEmision).Month);
                    embarque_Embarcador.Campo31 = mm + " / " + ((DateTime)oEntity.FechaEmision).DayOfWeek + " " + ((DateTime)oEntity.FechaEmision).Day + " / " + ((DateTime)oEntity.FechaEmision).Year;
                    embarque_Embarcador.Campo32 = oEntity.Total.ToString("#,##0.00");
                    embarque_Embarcador.Campo33 = oEntity.Moneda == null ? "" : oEntity.Moneda.ClaveEstandarMoneda;

                    // The courier short name and the guide number are appended to OtrasCondiciones
                    // after the serialized header text was set.
                    if(oEntity.Paqueteria != null)
                    {
                        embarque_Embarcador.OtrasCondiciones += "\nPaquetería: " + oEntity.Paqueteria.NombreCorto;
                    }

                    embarque_Embarcador.Campo32 = oEntity.Total.ToString("#,##0.00");
                    if(!string.IsNullOrEmpty(oEntity.NumeroGuia))
                    {
                        embarque_Embarcador.OtrasCondiciones += "\nGuía No.: " + oEntity.NumeroGuia + " ";
                    }                               
                    // A null charge list is replaced with an empty one, so the count and the loop
                    // below work even without charges.
                    if (oEntity.CargosExtras == null)
                    {
                        oEntity.CargosExtras = new List<CargoExtraCompra>();
                    }
                    // Campo39 repeats the branch name, which is empty when the branch had no name.
                    embarque_Embarcador.Campo39 = embarque_Embarcador.Sucursal;
                    embarque_Embarcador.Campo41 = cnombre;
                    var longCargos = oEntity.CargosExtras.Count;
                    var tmpNombreProveedorCargosExtras = "";
                    var tmpSubTotalProveedoresCargosExtras = "";
                    var tmpImpuestosProveedoresCargosExtras = "";
                    var tmpTotalProveedoresCargosExtras = "";
                    var capturarMultiplesProveedoresCon = false;
                    // This flag is read by a direct scalar query; a missing row gives null and
                    // counts as false, and a present value must be "True" or "False" for
                    // Convert.ToBoolean.
                    var resMultiProveedoresCon = servBaseDatos.ExecuteScalar(scTransaction, string.Format("select valor from tblConfiguracionGlobal where idEmpresa = {0} and idSucursal = {1} and campo = '{2}'", oEntity.Empresa.Id, oEntity.Sucursal.Id, "DiversosComprasCapturarVariosProveedores"));
                    capturarMultiplesProveedoresCon = resMultiProveedoresCon != null && Convert.ToBoolean(resMultiProveedoresCon.ToString());
                    // Per-supplier totals are printed only when the document has no header
                    // supplier and several suppliers per document are allowed. Every detail line
                    // then needs its own Proveedor.
                    if(oEntity.Proveedor == null && capturarMultiplesProveedoresCon)
                    {
                        // The sums are taken over a JSON round-trip copy of the entity.
                        var compraCopia = (Compra)JsonManager.ConvertJsonToObject(typeof(Compra), JsonManager.ConvertObjectToJSON(oEntity, ""));
                        var arrProveedores = compraCopia.Detalle.OrderBy(p => p.Proveedor.Id).ToList();
                        var arrProveedoresIds = compraCopia.Detalle.Select(s => s.Proveedor.Id).Distinct().ToList();

                        // Each distinct supplier adds its code and name, plus its prorated
                        // subtotal, IVA and total, each followed by <br> for HTML rendering in the
                        // template.
                        foreach(var hitProv in arrProveedoresIds)
                        {
                            var idProveedor = hitProv;
                            tmpNombreProveedorCargosExtras = tmpNombreProveedorCargosExtras + servBaseDatos.ExecuteScalar(scTransaction, "select clave from tblproveedores where id = " + idProveedor) + " " + servBaseDatos.ExecuteScalar(scTransaction, "select nombre from tblproveedores where id = " + idProveedor) + "<br>";
                            tmpSubTotalProveedoresCargosExtras = tmpSubTotalProveedoresCargosExtras + compraCopia.Detalle.Where(p => p.Proveedor.Id == idProveedor).Sum(p => p.SubtotalProrra).ToString("#,##0.00") + "<br>";
                            tmpImpuestosProveedoresCargosExtras = tmpImpuestosProveedoresCargosExtras + compraCopia.Detalle.Where(p => p.Proveedor.Id == idProveedor).Sum(p => p.IvaProrra).ToString("#,##0.00") + "<br>";
                            tmpTotalProveedoresCargosExtras = tmpTotalProveedoresCargosExtras + compraCopia.Detalle.Where(p => p.Proveedor.Id == idProveedor).Sum(p => p.TotalProrra).ToString("#,##0.00") + "<br>";
                        }


                        // A rule line and the grand totals close each column. For example,
                        // suppliers with 100 and 50 give
                        // "100.00<br>50.00<br>_________<br>150.00<br>".
                        tmpSubTotalProveedoresCargosExtras = tmpSubTotalProveedoresCargosExtras + "_________<br>" + compraCopia.Detalle.Sum(p => p.SubtotalProrra).ToString("#,##0.00") + "<br>";
                        tmpImpuestosProveedoresCargosExtras = tmpImpuestosProveedoresCargosExtras + "______<br>" + compraCopia.Detalle.Sum(p => p.IvaProrra).ToString("#,##0.00") + "<br>";
                        tmpTotalProveedoresCargosExtras = tmpTotalProveedoresCargosExtras + "_________<br>" + compraCopia.Detalle.Sum(p => p.TotalProrra).ToString("#,##0.00") + "<br>";
                        // Campo36 receives the column header here unless the session company is
                        // the one that uses it for shipping text.
                        if (sm.nombreEmpresa != "EMPRESA EJEMPLO CINCO")
                        {
                            embarque_Embarcador.Campo36 = "Nombre de Proveedor      Subtotal         IVA           Total";
                        }
                        embarque_Embarcador.AcumNombreProveedor = tmpNombreProveedorCargosExtras;
                        embarque_Embarcador.AcumSubtotalProveedor = tmpSubTotalProveedoresCargosExtras;
                        embarque_Embarcador.AcumIvaProveedor = tmpImpuestosProveedoresCargosExtras;
                        embarque_Embarcador.AcumTotalProveedor = tmpTotalProveedoresCargosExtras;
                    }

                    if (esAvisoPago)
                    {
                        var facturasUnicas = new string[oEntity.Detalle.Select(p => p.FacturaProveedor).Distinct().Count()];
                        // The lines are visited in invoice order, and an invoice is added only
                        // when it differs from the last one added. For example, B, A, A gives
                        // "A\nB". Because facturaTemp starts empty, an empty invoice in first
                        // position is not listed.
                        for (int dd = 0; dd < oEntity.Detalle.OrderBy(p => p.FacturaProveedor).Count(); dd++)
                        {
                            if (facturaTemp != oEntity.Detalle.OrderBy(p => p.FacturaProveedor).ToList().Cast<CompraDetalle>().ToList()[dd].FacturaProveedor)
                            {
                                facturasprovAP = facturasprovAP + oEntity.Detalle.OrderBy(p => p.FacturaProveedor).ToList().Cast<CompraDetalle>().ToList()[dd].FacturaProveedor.ToString() + "\n";
                                facturaTemp = oEntity.Detalle.OrderBy(p => p.FacturaProveedor).ToList().Cast<CompraDetalle>().ToList()[dd].FacturaProveedor.ToString();
                            }
                        }
                        // The trailing line break is removed, so splitting on '\n' below yields
                        // one entry per invoice.
                        if (!string.IsNullOrEmpty(facturasprovAP))
                        {
                            facturasprovAP = facturasprovAP.Substring(0, facturasprovAP.Length - 1);
                        }
                        if (oEntity.Proveedor != null)
                        {
                            // The bank text shows the supplier's first bank and the last four
                            // characters of cuenta1, for example "0123456789" shows "6789". It
                            // becomes empty when either part is NULL and is followed by the notice
                            // date.
                            embarque_Embarcador.Campo26 = "El pago se reflejará en la institucion bancaria:    " + servBaseDatos.ExecuteScalar(scTransaction, @" select isnull(b.nombre +'    en su Cuenta: '+SUBSTRING( p.cuenta1, LEN(p.cuenta1)-3  ,4),'') from tblProveedores as p left join tblBancos as b on b.id = p.banco1 where p.id  = " + oEntity.Proveedor.Id) + "    Con Fecha: " + ((DateTime)oEntity.FechaEmision).ToString("dd/MM/yyyy");
                        }
                        // Each invoice adds the same document series+folio to the folio column and
                        // the sum of Total over the lines with that invoice. An empty invoice list
                        // still runs once with an empty invoice.
                        for (int rt = 0; rt < facturasprovAP.Split('\n').Length; rt++)
                        {
                            ImporteComprobantes = ImporteComprobantes + oEntity.Serie + oEntity.Folio + "\n";
                            ImportesFacturas = ImportesFacturas + oEntity.Detalle.Where(p => p.FacturaProveedor == facturasprovAP.Split('\n')[rt]).Sum(p => p.Total).ToString("#,##0.00") + "\n";
                        }
                        // The closing total is the sum of Total over all detail lines.
                        TotalComprobantes = TotalComprobantes + oEntity.Detalle.Sum(p => p.Total).ToString("#,##0.00");
                        embarque_Embarcador.FacturasProveedor = facturasprovAP;
                        embarque_Embarcador.ImportesFacturasContraRecibo = ImportesFacturas;
                        embarque_Embarcador.FoliosContraRecibo = ImporteComprobantes;
                        embarque_Embarcador.TotalFacturaContraRecibo = TotalComprobantes;
                    }
                    // Campo34 carries the supplier RFC for every company except the one whose
                    // per-line shipping text uses it.
                    if (sm.nombreEmpresa != "EMPRESA EJEMPLO CINCO")
                    {
                        if(oEntity.Proveedor != null)
                        {
                            embarque_Embarcador.Campo34 = oEntity.Proveedor.Rfc;
                        }
                    }                   
                    if (EsEvmevia() || sm.nombreEmpresa == "EMPRESA EJEMPLO TRES")
                    {
                        // The totals are compared as two-decimal texts. When the plain and
                        // prorated subtotals differ, Campo34 and Campo35 print the plain subtotal,
                        // its tax difference and total, for example 100.00, 16.00 and 116.00.
                        if (oEntity.Detalle.Sum(p => p.Subtotal).ToString("#,##0.00") != oEntity.Detalle.Sum(p => p.SubtotalProrra).ToString("#,##0.00"))
                        {
                            embarque_Embarcador.Campo34 = "Subtotal \n IVA \nTotal ";
                            embarque_Embarcador.Campo35 = oEntity.Detalle.Sum(p => p.Subtotal).ToString("#,##0.00") + "\n " + (oEntity.Detalle.Sum(p => p.Total) - oEntity.Detalle.Sum(p => p.Subtotal)).ToString("#,##0.00") + " \n" + oEntity.Detalle.Sum(p => p.Total).ToString("#,##0.00");
                        }
                        // Two extra slots are added to the charge arrays for EsEvmevia() and one
                        // company name.
                        longCargos = longCargos + 2;
                    }                    
                    // The charge name and text arrays are sized to the number of charges plus any
                    // extra slots, and are filled only when the series enables OtrosCargos.
                    // Unfilled slots stay null.
                    var CargoNombre = new string[longCargos];
                    var CargoSubtotal = new string[longCargos];
                    decimal tmpTotalCargosSubtotal = decimal.Parse("0");
                    decimal tmpTotalCargosIva = decimal.Parse("0");
                    decimal tmpTotalCargosTotal = decimal.Parse("0");
                    if (oSerieFolios.OtrosCargos)
                    {
                        int hj = 0;
                        foreach (CargoExtraCompra cargoExtra in oEntity.CargosExtras)
                        {
                            CargoNombre.SetValue(cargoExtra.CargoCompra.Nombre, hj);
                            // For one issuer name, the charge text is only its formatted Importe,
                            // and nothing is added to totalPlanMaestroVenta.
                            if(oEntity.Empresa.Nombre == "EMPRESA EJEMPLO CUATRO")
                            {
                                CargoSubtotal.SetValue(cargoExtra.Importe.ToString("#,##0.00"), hj);
                            }
                            else
                            {
                                // EsEvmevia() and one company name also build HTML columns of
                                // charge subtotal, IVA and total, and keep running sums for a
                                // closing line.
                                if(EsEvmevia() || sm.nombreEmpresa == "EMPRESA EJEMPLO TRES")
                               {
                                   embarque_Embarcador.CargoSubtotal = embarque_Embarcador.CargoSubtotal + cargoExtra.Importe.ToString("#,##0.00") + "<br>";
                                   embarque_Embarcador.CargoIva = embarque_Embarcador.CargoIva + cargoExtra.Iva.ToString("#,##0.00") + "<br>";
                                   embarque_Embarcador.CargoTotal = embarque_Embarcador.CargoTotal + cargoExtra.Total.ToString("#,##0.00") + "<br>";
                                   tmpTotalCargosSubtotal = tmpTotalCargosSubtotal + cargoExtra.Importe;
                                   tmpTotalCargosIva = tmpTotalCargosIva + cargoExtra.Iva;
                                   tmpTotalCargosTotal = tmpTotalCargosTotal + cargoExtra.Total;
                               }

                                // Per-ton charges scale by total kilos / 1000 times the per-ton
                                // value, or times Importe when that value is 0. For example, 2500
                                // kg at 40 adds 100. Without kilos, the per-ton value itself is
                                // added once.
                                if (cargoExtra.CargoCompra.ImporteTonelada)
                                {
                                    totalPlanMaestroVenta = totalPlanMaestroVenta + (oEntity.TotalCantidadKilos > 0 ? ((oEntity.TotalCantidadKilos / decimal.Parse("1000")) * (cargoExtra.ImporteToneladaValor == 0 ? cargoExtra.Importe : cargoExtra.ImporteToneladaValor)) : (cargoExtra.ImporteToneladaValor == 0 ? cargoExtra.Importe : cargoExtra.ImporteToneladaValor));
                                }
                                else
                                {
                                    totalPlanMaestroVenta = totalPlanMaestroVenta + (cargoExtra.Importe);
                                }
                                // The charge text joins subtotal, IVA, retained IVA and total with
                                // two spaces between them, in the same slot as the charge name.
                                CargoSubtotal.SetValue(cargoExtra.Subtotal.ToString("#,##0.00").PadLeft((10 - cargoExtra.Subtotal.ToString("#,##0.00").Length)) + "  " + cargoExtra.Iva.ToString("#,##0.00").PadLeft((10 - cargoExtra.Iva.ToString("#,##0.00").Length)) + "  " + cargoExtra.IvaRetenido.ToString("#,##0.00").PadLeft((10 - cargoExtra.IvaRetenido.ToString("#,##0.00").Length)) + "  " + cargoExtra.Total.ToString("#,##0.00").PadLeft((10 - cargoExtra.Total.ToString("#,##0.00").Length)), hj);
                            }

                            hj++;
                        }
                        if (EsEvmevia() || sm.nombreEmpresa == "EMPRESA EJEMPLO TRES")
                        {
                            // The closing line and the header in Campo37 appear only when the
                            // charge subtotals add up to more than zero.
                            if (tmpTotalCargosSubtotal > 0)
                            {
                                embarque_Embarcador.CargoSubtotal = embarque_Embarcador.CargoSubtotal + "_________<br>" + tmpTotalCargosSubtotal.ToString("#,##0.00");
                                embarque_Embarcador.CargoIva = embarque_Embarcador.CargoIva + "______<br>" + tmpTotalCargosIva.ToString("#,##0.00");
                                embarque_Embarcador.CargoTotal = embarque_Embarcador.CargoTotal + "_________<br>" + tmpTotalCargosTotal.ToString("#,##0.00");
                                embarque_Embarcador.Campo37 = "Nombre de Cargo      Subtotal         IVA           Total";
                            }
                        }

                    }
                    // A saved document rereads its first two Otros rows in id order. Because of
                    // the left join, a document without Otros still returns one row with NULL
                    // values, which is skipped because its value is empty.
                    if (oEntity.Id != 0)
                    {
                        var otrosInformacion = string.Format("  select ot.etiqueta ,ot.valor from tblDocumentosComprasEmitidos as c  left join tblDocumentosComprasEmitidosOtros as ot on ot.idDocumentoCompraEmitido = c.id   where c.id  = {0} order by ot.id", oEntity.Id);
                        DataTable dtOtros = servBaseDatos.ObtenerDataTable(scTransaction, otrosInformacion);
                        if (dtOtros.Rows.Count > 0)
                        {
                            // A non-empty first value fills Otro1 on the entity and Campo51; a
                            // non-empty second value fills Otro2 and Campo52.
                            if (!string.IsNullOrEmpty(dtOtros.Rows[0][1].ToString()))
                            {
                                oEntity.Otro1Nombre = dtOtros.Rows[0][0].ToString();
                                oEntity.Otro1Valor = dtOtros.Rows[0][1].ToString();
                                embarque_Embarcador.Campo51 = oEntity.Otro1Valor;
                            }
                            if (dtOtros.Rows.Count > 1)
                            {
                                if (!string.IsNullOrEmpty(dtOtros.Rows[1][1].ToString()))
                                {
                                    oEntity.Otro2Nombre = dtOtros.Rows[1][0].ToString();
                                    oEntity.Otro2Valor = dtOtros.Rows[1][1].ToString();
                                    embarque_Embarcador.Campo52 = oEntity.Otro2Valor;
                                }
                            }
                        }
                    }

                    if (esEnviarCorreo)
                    {
                        razones = "";
                    }

                    // The extra fields are serialized only after every field above is set, so any
                    // change made after this line would not reach the report.
                    sbDatasource.Append(embarque_Embarcador.SerializeObject());

                    // Only a document without a series or with schema clave 10 is rendered. The
                    // series must still exist here, since its line count is read directly.
                    if (oSerieFolios == null || oSerieFolios.Esquema.Clave.Equals(10))
                    {
                        var strNombreReporte = String.Empty;
                        var strRutaReporte = String.Empty;
                        DateTime? FechaCI_5 = oEntity.FechaCancelacion;
                        bool NoImprmirPrecioCI_5 = oEntity.NoImprimirPrecios;
                        var CargoNombreI_11 = CargoNombre;
                        var CargoSubtotalI_11 = CargoSubtotal;
                        // NumeroRegistrosPagina tells the report how many detail rows fit on a
                        // page.
                        int CantLines = oSerieFolios.NumeroRegistrosPagina;
                        bool CargosExtrasSubtotales = cargosExtrasSubtotales;
                        decimal Total_I_13 = IVA;
                        String CargoReferencia = oEntity.ObservacionesCancelacion;
                        decimal CargosExtrasTotal = totalPlanMaestroVenta;
                        bool EsVistaPrevia = oEntity.EsVistaPrevia;
                        // GenerarEsquema10 builds the Document from the template, the rows, the
                        // tax lists and the serialized fields. It returns the report name and
                        // relative path through the ref strings.
                        doc = GenerarEsquema10(CfdFolio, CfdFechaEmision, CfdAno, CfdNoAprobacion, CfdMetodoDePago, CfdSubtotal, CfdTotal, iFolioFactura, CfdAnoAprobacion, CfdZona,
                                            CfdTipoComprobante, CfdImporteDesc, CfdMotivoDesc, CfdCondicionesDePago, emisor.Rfc,
                                            emisor.Nombre, Empresa_Direccion_Calle,
                                            Empresa_Direccion_Municipio, Empresa_Direccion_Estado, Empresa_Direccion_Pais,
                                            Empresa_Direccion_CP, Empresa_Direccion_NumeroExterior, Empresa_Direccion_NumeroInterior,
                                            Empresa_Direccion_Colonia, Empresa_Direccion_Localidad, Empresa_Direccion_Referencia,
                                            sucursal.EsEmpDom, Embarque_Direccion_Pais, Embarque_Direccion_Calle,
                                            Embarque_Direccion_NumeroExterior, Embarque_Direccion_NumeroInterior, Embarque_Direccion_Colonia,
                                            Embarque_Direccion_CP, Embarque_Direccion_Municipio, Embarque_Direccion_Estado,
                                            Embarque_Direccion_Localidad, Embarque_Direccion_Referencia, (proveedor == null ? "" : proveedor.Rfc), Proveedor_Direccion_Pais,
                                            (proveedor == null ? "" : proveedor.Nombre), Proveedor_Direccion_Calle, Proveedor_Direccion_NumeroExterior,
                                            Proveedor_Direccion_NumeroInterior, Proveedor_Direccion_Colonia, Proveedor_Direccion_CP,
                                            Proveedor_Direccion_Municipio, Proveedor_Direccion_Estado, Proveedor_Direccion_Localidad,
                                            Proveedor_Direccion_Referencia, CfdOrdenEntrada, CfdOrigen, CfdLugarExpedicion,
                                            lstImpuestosDC, lstRetencionesTotales, dataSource, rutaPlantilla, CfdLote, sbDatasource.ToString(), Empresa_Archivo,
                                            oEntity.Empresa.Id, oEntity.Sucursal.Id, ref strNombreReporte, ref strRutaReporte, FechaCI_5, NoImprmirPrecioCI_5,
                                            CargoNombreI_11, CargoSubtotalI_11, CantLines, CargosExtrasSubtotales, Total_I_13, CargoReferencia,
                                            CargosExtrasTotal, EsVistaPrevia);

                        // The generated name and path are stored on the entity so the caller can
                        // find the emitted file.
                        oEntity.NombreReporte = strNombreReporte;
                        oEntity.RutaReporte = strRutaReporte;
                        pathFac = settings.RutaDoctosEmitidos.Replace("\\", "/") + oEntity.RutaReporte.Replace("\\", "/") + oEntity.NombreReporte.Replace("\\", "/");
                    }
                }
                catch (CFDException ecfdex)
                {
                    // Error number 1 keeps code 1 in the VelleLioException and any other number
                    // gets code 0; the message is kept as it is.
                    int errorNo = ecfdex.NumeroError;

                    VelleLioException opEx;
                    if (errorNo.Equals(1))
                    {
                        opEx = new VelleLioException(ecfdex.Message, 1, "");
                    }
                    else
                    {
                        opEx = new VelleLioException(ecfdex.Message, 0, "");
                    }
                    throw opEx;
                }

                // The returned document is empty unless the schema-10 branch rendered it.
                return doc;
            }
            catch (VelleLioException exc)
            {
                // The outer catch rethrows every VelleLioException with code 0, so the code 1 set
                // by the inner catch does not reach the caller.
                throw new VelleLioException(exc.Message, 0, "");
            }
        }
    }
}
