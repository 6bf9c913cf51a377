/*
 * Sales and salesperson endpoints. Each action gets a named service from the Spring application
 * context and then does one of two things. It either answers with JSON at once, or it builds a
 * list plus a ParametrosReporteDTO, stores both in session under "ImpresionParametros" and
 * "ImpresionListObject", and answers with an empty JSON body, so the report data reaches the
 * client only through session. Several actions run raw SQL through IServiciosBaseDatos against
 * sm.cadenaConexion. The two summary reports first rewrite tblArticulos.pesoEnKilosTablero, so
 * each one changes the article data the other reads. Payloads that travel encoded use
 * EncryptionHelper's Base64 helpers around JsonManager serialization.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.Dashboard;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using log4net;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.ActionFilters;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using NHibernate;
using VelleLio.Base.Security;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController : SuperAdminController
    {
        /// <summary>
        /// Receives the report filters as Base64 text of a JSON rptComisionesDetalleUI. It returns
        /// the service's string result placed, as is, between single quotes in a hand-built success
        /// literal.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerComisionesDetalle(String objParametros)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosComision servicio = (IServiciosComision)ctx.GetObject("ServiciosComision");
            // The order matters: the text is Base64-decoded first and only then parsed as JSON, so
            // the client must encode in the reverse order.
            rptComisionesDetalleUI obj = (rptComisionesDetalleUI)JsonManager.ConvertJsonToObject(typeof(rptComisionesDetalleUI), EncryptionHelper.Base64Decode(objParametros));
            String resultado = servicio.ObtenerComisionesDetalle(obj);
            return new JsonDataResult("{success:true, message:'" + resultado + "'}");
        }

        /// <summary>
        /// Creates inventory movements for a fixed set of sales that have none. Each id is looked
        /// up by its screen id, ids that return null are skipped, and a sale already showing
        /// movements is left untouched, so a repeated call skips sales whose movements are now
        /// found.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult RegenerarMovs()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta servicio = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            IServiciosMovimientoInventario servMovInv = (IServiciosMovimientoInventario)ctx.GetObject("ServiciosMovimientoInventario");
            IList<Venta> lstVenta = new List<Venta>();
            try
            {
                // These ids are passed to ObtenerVentaPorIdPantalla, so they are matched as screen
                // ids, not as entity keys.
                IList<long> lstIds = new List<long>{ 2844, 2845, 4412, 4413, 4414, 4415, 6945, 6946, 6947, 31578, 31579, 31580, 4055, 4056, 4057 };
                foreach (long id in lstIds)
                {
                    Venta venta = servicio.ObtenerVentaPorIdPantalla(id, sm.cadenaConexion, false);
                    if (venta != null)
                    {
                        lstVenta.Add(venta);
                    }
                }
                // Sales are first all loaded and then processed in a second loop, so a failed
                // lookup throws before any movement is saved.
                foreach (Venta ven in lstVenta)
                {
                    Venta venta = ven;
                    IList<MovimientoInventario> movs = servMovInv.ObtenerMovimientoInventarioPorComprobanteVenta(venta.Id);
                    // A null result from the movement query is treated the same as an empty list.
                    if (movs == null) movs = new List<MovimientoInventario>();
                    if (movs.Count == 0)
                    {
                        // Only sales with zero existing movements reach this call, with the sale's
                        // own TipoComprobanteVenta and a null third argument.
                        servicio.GuardarMovimientoInventario(venta, venta.TipoComprobanteVenta, null);
                    }
                }
            }
            catch
            {
                // Any exception in either loop rolls back the current transaction on
                // sm.currentDataBase and returns success:false. The exception itself is discarded
                // without logging.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false}");
            }
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Builds the per-line sales summary. It first normalizes pesoEnKilosTablero, then
        /// aggregates detail rows of income and expense documents by product line into a global
        /// temp table, and sums them. The vendedor argument only labels the output rows: the rows
        /// are filtered only by the dates and the caller's where fragment.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ResumenVendedorLineas(string fechaInicio, string fechaFin, string where, string rangoFechas, int vendedor)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicio = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IList<VentaLineaVendedor> lstVentas = new List<VentaLineaVendedor>();
            // Both updates match by substring of the unit name. Units whose name contains
            // "kilogramo" or "kg" get 1, and all others get the article's pesoEnKilos. Every
            // article joined to a unit is rewritten on each call.
            servicio.ExecuteNonQuery(sm.cadenaConexion, @"
                                    update art
                                       set art.pesoEnKilosTablero = 1
                                    from tblArticulos art with(nolock) 
                                    inner join tblUnidadesMedida um with(nolock)  
                                    on um.id = art.idUnidadMedidaUno
                                    where um.nombre like '%kilogramo%' or um.nombre like '%kg%' 

                                    update art
                                       set art.pesoEnKilosTablero = art.pesoEnKilos
                                    from tblArticulos art with(nolock) 
                                    inner join tblUnidadesMedida um with(nolock)  
                                    on um.id = art.idUnidadMedidaUno
                                    where um.nombre not like '%kilogramo%' and um.nombre not like '%kg%'");
            // {0} and {1} are compared with CONVERT(..., 112), which yields yyyymmdd text, so the
            // dates must be eight-digit year-month-day strings. {2} is appended verbatim after the
            // date test and so must begin with "and". pesoEnKilos is signed only for lines with
            // calculakilos = 1: for example, cantidad1 = 3 and valorConversion1 = 2.5 on a non-kg
            // unit with effect E give -7.5, while lines without calculakilos keep the raw,
            // unsigned cantidad1.
            String sql = @"
                  select 
                  niv.nombre as linea,
                  (case isnull(niv.nombre,0) when 'ANTICIPO' THEN 0 ELSE det.subtotal + det.subtotalNotaCredito END) as subtotal,
                  um.nombre as unidadmedida,
                                  (
				                   case isnull(linea.calculakilos,0) when 1 
		                THEN isnull((
		                case when (um.nombre like '%Kilogramo%' or um.nombre like '%kg%') 
			                then 
				                case when (efecto.clave like 'I')  then det.cantidad1 else  det.cantidad1 * -1  end
			                else  (
				                case when (efecto.clave like 'I')  then det.cantidad1 * art.valorConversion1  else  det.cantidad1 * art.valorConversion1 * -1 end)
		                end), 0) 
		                ELSE det.cantidad1 END				   
				                   ) as pesoEnKilos,
                  det.cantidad1 as cantidad
                  into ##tblTempVendedor
                  from tblDocumentosVentasEmitidos doc with(nolock)
                  inner join tblEmpresas emp with(nolock) on emp.id = doc.idEmpresa
                  inner join tblSucursales suc with(nolock) on suc.id = doc.idSucursal
                  inner join tbldocumentosventasemitidosdetalle det with(nolock) on det.iddocumentoventaemitido = doc.id
                  inner join tblArticulos art with(nolock) on art.id = det.idArticulo
                  inner join tblUnidadesMedida um with(nolock) on um.id = art.idUnidadMedidaUno
                  left join tblNiveles niv with(nolock) on niv.id = art.idLineaPrimerNivel
                  left join tblLineas linea with(nolock) on linea.idNivel = niv.id
                  inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
                  inner join tblTiposDocumentos tdv with(nolock) on tdv.id  = tcv.idComprobanteTipo
                  inner join tblEfectosCFD efecto with(nolock) on efecto.id = tcv.idEfecto
                  inner join tblusuarios vendedor with(nolock) on vendedor.id = doc.idvendedor
                  where isnull(doc.esVentaGlobal,0)= 0 
            and doc.totalComprobante != 0 
            --and (tdv.clave = 30 or tdv.clave = 1) 
             and efecto.clave in('I','E')
            and (CONVERT(varchar, doc.fechaemision, 112) between '{0}' and '{1}') {2}
                {3}
                  select 
                  linea, 
                  sum(subtotal),
                  sum(pesoEnKilos)
                  from ##tblTempVendedor group by linea
                  drop table ##tblTempVendedor
                  ";
            // The fourth placeholder is filled with an empty string, so nothing follows the where
            // fragment.
            sql = String.Format(sql, fechaInicio, fechaFin, where, "");
            DataTable res = servicio.ObtenerDataTable(sm.cadenaConexion, sql);
            // vendedor is matched against tblUsuarios.clave, not id, and only the first row is
            // used. If nothing matches, idVendedor stays 0 and the name stays empty, yet the
            // report is still built.
            DataTable vendedores = servicio.ObtenerDataTable(sm.cadenaConexion, "select top 1 id, nombre from tblUsuarios with(nolock) where clave = " + vendedor);
            int idVendedor = 0;
            String nombreVendedor = "";
            if (vendedores.Rows.Count > 0)
            {
                // The unboxing casts require id to come back as int.
                idVendedor = (int)vendedores.Rows[0][0];
                nombreVendedor = vendedores.Rows[0][1].ToString();
            }
            foreach (DataRow dr in res.Rows)
            {
                // Columns are read by position in the order of the final SELECT: line, summed
                // subtotal, summed kilos. Both sums must be non-null decimals for the unboxing
                // casts to succeed.
                lstVentas.Add(new VentaLineaVendedor
                {
                    IdVendedor = idVendedor,
                    ClaveVendedor = vendedor,
                    NombreVendedor = nombreVendedor,
                    Linea = dr[0].ToString(),
                    ImporteVenta = (decimal)dr[1],
                    ImporteSuma = dr[0].ToString() != "ANTICIPOS" ? (decimal)dr[1] : 0,
                    Kilos = (decimal)dr[2]
                });
            }
            // Rows are sorted ascending by ImporteVenta. The Cast to the same type does not change
            // the items.
            lstVentas = lstVentas.OrderBy(P => P.ImporteVenta).Cast<VentaLineaVendedor>().ToList();
            ParametrosReporteDTO parametrosReporte = new ParametrosReporteDTO();
            parametrosReporte.Titulo = "RESUMEN " + rangoFechas;
            parametrosReporte.TipoReporte = "true";
            parametrosReporte.Entidad = "ResumenVentasVendedorLineas";
            parametrosReporte.Reporte = "ResumenVentasVendedorLineas";
            parametrosReporte.Hql = "";
            parametrosReporte.IsTotalesDetalles = "";
            parametrosReporte.NombrePantalla = "";
            parametrosReporte.NumeroCeros = "";
            parametrosReporte.Seleccion = "";
            parametrosReporte.OcultarEncabezados = false;
            // Session.Add overwrites an existing key, so each report request replaces the
            // parameters and list left by the previous one.
            Session.Add("ImpresionParametros", parametrosReporte);
            Session.Add("ImpresionListObject", lstVentas);
            ActionResult result = new JsonDataResult("");
            return result;
        }

        /// <summary>
        /// Returns the documents waiting for SAT cancellation as plain JSON, with no Base64 step.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerComprobantesPendientesCancelarSAT()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta servicio = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            IList<VentaCancelarSAT> attr = servicio.ObtenerComprobantesPendientesCancelarSAT();
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(attr, ""));
        }

        /// <summary>
        /// Input arrives as plain JSON, but the reply is always Base64 of the JSON list.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CancelarComprobantesPendientesCancelarSAT(String json)
        {
            IList<VentaCancelarSAT> attr = (List<VentaCancelarSAT>)JsonManager.ConvertJsonToObject(typeof(List<VentaCancelarSAT>), json);
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta servicio = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            String resultado;
            try
            {
                // On success, attr is replaced by the service's returned list.
                attr = servicio.CancelarDirectoSAT(attr);
            }
            catch (Exception ex)
            {
                // On failure, attr still holds the list as received, so the client gets its own
                // input back, encoded the same way as a success reply.
                resultado = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(attr, ""));
                // The logger is named after the full request URL.
                ILog logger = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                logger.Error(ex);
                // The rollback happens after the reply is built but before it is returned.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult(resultado);
            }
            resultado = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(attr, ""));
            return new JsonDataResult(resultado);
        }

        /// <summary>
        /// Builds the per-client sales or credit-note summary for sellers. Unlike
        /// ResumenVendedorLineas, the preceding update only sets pesoEnKilosTablero to 1 for units
        /// containing "kilogramo". It has no else branch, so every other article keeps whatever
        /// value an earlier run, such as ResumenVendedorLineas, left there.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ResumenVendedorVentas(string fechaInicio, string fechaFin, string where, string rangoFechas, string tipo)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicio = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IList<VentaDetalleVendedor> lstVentas = new List<VentaDetalleVendedor>();
            servicio.ExecuteNonQuery(sm.cadenaConexion, @"
                                    update art
                                       set art.pesoEnKilosTablero = 1
                                    from tblArticulos art with(nolock) 
                                    inner join tblUnidadesMedida um with(nolock)  
                                    on um.id = art.idUnidadMedidaUno
                                    where um.nombre like '%kilogramo%'");
            // The first SELECT groups by doc.id, so the correlated kilos subquery can be computed
            // once per document. The second SELECT then adds those per-document figures up per
            // client and seller. {3} receives tipo and is compared with the effect key. {4}
            // receives a single space.
            String sql = @"
                            select 
                          cli.clave as cliClave,
                            cli.nombre cliNombre,
                            isnull(sum(doc.totalSubtotalSinFormula), 0) subtotal,
                            isnull(sum(doc.totalImporteDescuento), 0) descuento,
                            isnull(sum(doc.totalIvaTrasladadoSinFormula), 0) iva,
							isnull(sum(doc.totalComprobante), 0) total,
                            --(select sum(det2.totalKilos) from tblDocumentosVentasEmitidosDetalle det2 with(nolock) where det2.idDocumentoVentaEmitido = doc.id) as kilos,
                            isnull((select sum(art.pesoEnKilosTablero * det2.cantidad1) from tblDocumentosVentasEmitidosDetalle det2 with(nolock) inner join tblArticulos art with(nolock) on art.id = det2.idArticulo inner join tblniveles niv with(nolock) on niv.id = art.idLineaPrimerNivel where det2.idDocumentoVentaEmitido = doc.id and niv.clave in (1,3,4,5)),0) as kilos,
                            vendedor.Clave venClave,
                            vendedor.Nombre venNombre
							              into ##tempVentasVendedor
                            from tblDocumentosVentasEmitidos doc with(nolock) 
                            inner join tblEmpresas emp with(nolock) on emp.id = doc.idEmpresa
                            inner join tblSucursales suc with(nolock) on suc.id = doc.idSucursal
                            inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
                            inner join tblEfectosCFD efecto with(nolock) on efecto.id = tcv.idEfecto
                            inner join tblTiposDocumentos tdv with(nolock) on tdv.id  = tcv.idComprobanteTipo
                            inner join tblClientes cli with(nolock) on cli.id = doc.idCliente
                            inner join tblUsuarios vendedor with(nolock) on vendedor.id = doc.idVendedor
                            where isnull(doc.esVentaGlobal,0)=0 
                             and (efecto.clave = '{3}'  or tdv.clave = 1) and CONVERT(varchar, doc.fechaemision, 112) between '{0}' and '{1}' {2}
                            {4}
                            group by doc.id, cli.clave, cli.nombre,vendedor.clave, vendedor.nombre
                            --order by doc.Serie, doc.folio asc

                              select 
							                cliClave, 
							                cliNombre,
							                sum(subtotal),
							                sum(descuento),
							                sum(iva),
							                sum(total),
							                sum(kilos),
							                venClave, 
							                venNombre
							                from ##tempVentasVendedor group by cliClave, cliNombre, venClave, venNombre

							                drop table ##tempVentasVendedor

                  ";
            // The placeholder order differs from the text order: {3} is tipo and {2} is the
            // caller's where fragment, which must begin with "and".
            sql = String.Format(sql, fechaInicio, fechaFin, where, tipo, " ");
            DataTable res = servicio.ObtenerDataTable(sm.cadenaConexion, sql);
            foreach (DataRow dr in res.Rows)
            {
                // Positions follow the final SELECT. Both clave columns must come back as int and
                // every sum as decimal, which the isnull(..., 0) wrappers help ensure for the
                // document totals.
                lstVentas.Add(new VentaDetalleVendedor
                {
                    ClienteClave = (int)dr[0],
                    ClienteNombre = dr[1].ToString(),
                    Subtotal = (decimal)dr[2],
                    Descuento = (decimal)dr[3],
                    Impuestos = (decimal)dr[4],
                    Total = (decimal)dr[5],
                    Kilos = (decimal)dr[6],
                    VendedorClave = (int)dr[7],
                    VendedorNombre = dr[8].ToString()
                });
            }
            // Rows are sorted ascending by Subtotal.
            lstVentas = lstVentas.OrderBy(P => P.Subtotal).Cast<VentaDetalleVendedor>().ToList();
            ParametrosReporteDTO parametrosReporte = new ParametrosReporteDTO();
            // tipo "I" titles the report as sales. Any other value titles it as credit notes.
            parametrosReporte.Titulo = (tipo == "I" ? "RESUMEN DE VENTAS " : "RESUMEN DE NOTAS DE CRÉDITO ") + rangoFechas;
            parametrosReporte.TipoReporte = "true";
            parametrosReporte.Entidad = "ResumenVentasVendedorVentas";
            parametrosReporte.Reporte = "ResumenVentasVendedorVentas";
            parametrosReporte.Hql = "";
            parametrosReporte.IsTotalesDetalles = "";
            parametrosReporte.NombrePantalla = "";
            parametrosReporte.NumeroCeros = "";
            parametrosReporte.Seleccion = "";
            parametrosReporte.OcultarEncabezados = false;
            Session.Add("ImpresionParametros", parametrosReporte);
            Session.Add("ImpresionListObject", lstVentas);
            ActionResult result = new JsonDataResult("");
            return result;
        }

        /// <summary>
        /// Marks today's payments and today's sales of one branch as belonging to a cash cut, in
        /// one two-statement batch. Payments are flagged when their creating user appears as cajero
        /// in any tblCortesCajaGeneral row with non-cash receivables payments above zero. Sales of
        /// comprobante type clave 50 are flagged when their worker appears as cajero in any cut.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ActualizarPagos(int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicio = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // "Today" means the database server's getDate() reduced to yyyymmdd. The detail join
            // can match a payment several times, but the constant SET gives the same result either
            // way.
            String sql = String.Format(@"update pago
                         set pago.esPagoDeCorteCaja = 1
                        from  tblMovimientosPagos pago with(nolock) 
                        inner join tblMovimientosPagosDetalle det with(nolock) on pago.id = det.idMovimientoPago 
                        inner join tblMetodosPagosIngresos mpi with(nolock) on mpi.id = pago.idMetodo 
                        inner join tblc_FormaPago psat with(nolock) on psat.id = mpi.idTipoSAT 
                        inner join tblUsuarios usuario with(nolock) on usuario.id = pago.idUsuarioElabora
                        where usuario.id in(select idcajero from tblCortesCajaGeneral with(nolock) where importePagosCXCNoEfectivo > 0 )
                        and convert(varchar, pago.fechaElabora,112) = convert(varchar, getDate(),112)  and pago.idSucursal = {0}

                        update venta
                        set venta.esVentaEnCorteCaja = 1
                        from  tblDocumentosVentasEmitidos venta with(nolock) 
                        inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = venta.idDocumentoVenta
                        inner join tblTiposDocumentos tdv with(nolock) on tdv.id = tcv.idComprobanteTipo
                        where 
                        tcv.clave = 50 and 
                        idTrabajador in(select idcajero from tblCortesCajaGeneral with(nolock) where id>0)
                        and convert(varchar, venta.fechaEmision,112) = convert(varchar, getDate(),112)   and venta.idSucursal = {0}", idSucursal);
            // This overload takes the request's current transaction instead of a connection
            // string, so both updates commit or roll back with the rest of the request.
            servicio.ExecuteNonQuery(sql, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Passes the filters, including soloCortes, which defaults to false, straight to the
        /// service. It then stores the result as the cash-cut payment-forms report, titled with the
        /// given fecha.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerFacturasCorteCaja(int idEmpresa, int idSucursal, int idCajero, String fecha, bool soloCortes = false)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta servicio = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            IList<VentaCorteCaja> attr = servicio.ObtenerFacturasCorteCaja(idEmpresa, idSucursal, idCajero, fecha, soloCortes);
            ParametrosReporteDTO parametrosReporte = new ParametrosReporteDTO();
            parametrosReporte.Titulo = "CORTE DE CAJA (FORMAS DE PAGO) DEL DÍA " + fecha;
            parametrosReporte.TipoReporte = "true";
            parametrosReporte.Entidad = "CorteCajaGeneralFormasPago";
            parametrosReporte.Reporte = "CorteCajaGeneralFormasPago";
            parametrosReporte.Hql = "";
            parametrosReporte.IsTotalesDetalles = "";
            parametrosReporte.NombrePantalla = "";
            parametrosReporte.NumeroCeros = "";
            parametrosReporte.Seleccion = "";
            parametrosReporte.OcultarEncabezados = false;
            Session.Add("ImpresionParametros", parametrosReporte);
            Session.Add("ImpresionListObject", attr);
            return new JsonDataResult("");
        }

        /// <summary>
        /// Both the where fragment and the report title come from the caller and are used
        /// unchanged.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerVentasPorLineaVendedor(string where, string fechaInicio, string fechaFin, string titulo)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta servicio = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            IList<VentaCostoTablero> attr = servicio.ObtenerVentasPorLineaVendedor(where, fechaInicio, fechaFin);
            ParametrosReporteDTO parametrosReporte = new ParametrosReporteDTO();
            parametrosReporte.Titulo = titulo;
            parametrosReporte.TipoReporte = "true";
            parametrosReporte.Entidad = "ResumenVentasVendedorLineasKilos";
            parametrosReporte.Reporte = "ResumenVentasVendedorLineasKilos";
            parametrosReporte.Hql = "";
            parametrosReporte.IsTotalesDetalles = "";
            parametrosReporte.NombrePantalla = "";
            parametrosReporte.NumeroCeros = "";
            parametrosReporte.Seleccion = "";
            parametrosReporte.OcultarEncabezados = false;
            Session.Add("ImpresionParametros", parametrosReporte);
            Session.Add("ImpresionListObject", attr);
            return new JsonDataResult("");
        }

        /// <summary>
        /// idSucursal defaults to 0 when omitted. The service receives that value as is.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerDiarioBancosCaja(int idEmpresa, string fecha, int idSucursal = 0)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta servicio = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            IList<DiarioBancosCorteCaja> attr = servicio.ObtenerDiarioBancosCaja(idEmpresa, fecha, idSucursal);
            ParametrosReporteDTO parametrosReporte = new ParametrosReporteDTO();
            parametrosReporte.Titulo = "DIARIO DE BANCOS DEL DÍA " + fecha;
            parametrosReporte.TipoReporte = "true";
            parametrosReporte.Entidad = "DiarioBancosCaja";
            parametrosReporte.Reporte = "DiarioBancosCaja";
            parametrosReporte.Hql = "";
            parametrosReporte.IsTotalesDetalles = "";
            parametrosReporte.NombrePantalla = "";
            parametrosReporte.NumeroCeros = "";
            parametrosReporte.Seleccion = "";
            parametrosReporte.OcultarEncabezados = false;
            Session.Add("ImpresionParametros", parametrosReporte);
            Session.Add("ImpresionListObject", attr);
            return new JsonDataResult("");
        }

        /// <summary>
        /// Returns the available years as a JSON array placed, without Base64, inside the
        /// single-quoted message of a success literal.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BonoVendedorObtenerAnios(int idUsuario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBonoVendedor servicio = (IServiciosBonoVendedor)ctx.GetObject("ServiciosBonoVendedor");
            List<int> attr = servicio.ObtenerAnios(idUsuario);
            return new JsonDataResult("{success:true,message:'" + JsonManager.ConvertObjectToJSON(attr) + "'}");
        }

        /// <summary>
        /// Unlike BonoVendedorObtenerAnios, the bonus list is Base64-encoded before being placed in
        /// the message, so the client must decode it before parsing.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerBonoVendedor(int anio, int mes, int idUsuario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBonoVendedor servicio = (IServiciosBonoVendedor)ctx.GetObject("ServiciosBonoVendedor");
            List<BonoVendedor> attr = servicio.ObtenerBonoVendedor(anio, mes, idUsuario);
            String resultado = JsonManager.ConvertObjectToJSON(attr);
            resultado = EncryptionHelper.Base64Encode(resultado);
            return new JsonDataResult("{success:true,message:'" + resultado + "'}");
        }

        /// <summary>
        /// The object arrives as Base64 of JSON. Id 0 marks a new bonus that goes to Save, and any
        /// other Id goes to Update.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarBonoVendedor(String strObj)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBonoVendedor servicio = (IServiciosBonoVendedor)ctx.GetObject("ServiciosBonoVendedor");
            BonoVendedor obj = (BonoVendedor)JsonManager.ConvertJsonToObject(typeof(BonoVendedor), EncryptionHelper.Base64Decode(strObj));
            if (obj.Id == 0)
            {
                obj = servicio.Save(obj);
            }
            else
            {
                obj = servicio.Update(obj);
            }
            // The reply is the object returned by the service, serialized as plain JSON without
            // Base64, although the request was encoded.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(obj));
        }
    }
}
