/*
 * Serves the receivables and collections endpoints of the super-admin site and answers every
 * request with text wrapped in JsonDataResult. Each action resolves its services by name from the
 * Spring application context. It then either calls a service method or builds SQL text that runs
 * through IServiciosBaseDatos against sm.cadenaConexion. Write actions roll back the NHibernate
 * transaction of sm.currentDataBase when they fail and answer with a success:false object that
 * carries the exception message. The two report-preparation actions parse a pipe-delimited string
 * and store a ParametrosReporteDTO and its data list in Session under "ImpresionParametros" and
 * "ImpresionListObject", for a later request to read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Web.Routing;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Web.Models;
using Spring.Context.Support;
using Dt = System.Data;
using dtS = System.Data.SqlClient;
using Spring.Context;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController : SuperAdminController
    {
        #region Cobranza

        /// <summary>
        /// Every failure, from the context lookup, the cast or the service query, is swallowed and
        /// answered with an empty list. The caller therefore cannot tell an error apart from having
        /// no clients.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerClientesParaCartera(bool esVendedor)
        {
            IList<ConsultaGenerica> tipos = new List<ConsultaGenerica>();
            try
            {
                var appContext = ContextRegistry.GetContext();
                // The object registered as "ServiciosCliente" is cast to the concrete
                // ServiciosCliente class, not only to the interface, so any other implementation
                // registered under that name makes the cast throw.
                IServiciosCliente servicios = (ServiciosCliente)appContext.GetObject("ServiciosCliente");
                tipos = servicios.ObtenerClientesParaCartera(esVendedor);
            }
            catch
            {
                tipos = new List<ConsultaGenerica>();
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(tipos));
        }


        /// <summary>
        /// The next client key is scoped to the catalog that the branch points to. The ids passed
        /// in are only a fallback for branches whose catalog company or catalog branch is unset.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerSiguienteClaveCliente(int idEmpresa, int idSucursal)
        {
            var appContext = ContextRegistry.GetContext();
            var srvSucursal = (IServiciosSucursal)appContext.GetObject("ServiciosSucursal");
            IServiciosCliente servicios = (ServiciosCliente)appContext.GetObject("ServiciosCliente");

            Sucursal suc = srvSucursal.ObtenerSucursalCatalogos(idSucursal);

            // The ids are replaced only when both catalog references are set. If either one is
            // null, the key is computed for the idEmpresa and idSucursal that the caller sent.
            if (suc.CodigoCatalogoEmpresa != null && suc.CodigoCatalogoSucursal != null)
            {
                idEmpresa = suc.CodigoCatalogoEmpresa.Id;
                idSucursal = suc.CodigoCatalogoSucursal.Id;
            }
            // The key is returned as bare text, not as a JSON object, so the client reads the
            // number directly from the response body.
            return new JsonDataResult(servicios.ObtenerClaveMayorCliente(idEmpresa, idSucursal).ToString());
        }


        /// <summary>
        /// Every parameter has a default, so fields the mobile client leaves out bind as 0 or as an
        /// empty string instead of failing model binding.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GrabarClienteMovil(int idEmpresa = 0, int idSucursal = 0, int idCliente = 0, int clave = 0, string nombre = "", string nombreCorto = "", string rfc = "", string correo = "", string nombrePais = "", string cp = "", string calle = "", string noInterior = "", string noExterior = "", string colonia = "", string ciudad = ""
            , string municipio = "", string estado = "", string referencia = "", string telefonos = "", string internet = "", int idClienteCXC = 0, int idVendedor = 0)
        {
            var appContext = ContextRegistry.GetContext();
            var srvSucursal = (IServiciosSucursal)appContext.GetObject("ServiciosSucursal");
            IServiciosCliente servicios = (ServiciosCliente)appContext.GetObject("ServiciosCliente");

            // The catalog remapping runs before the try block, so an error here is not logged or
            // rolled back by the handler below.
            Sucursal suc = srvSucursal.ObtenerSucursalCatalogos(idSucursal);

            if (suc.CodigoCatalogoEmpresa != null && suc.CodigoCatalogoSucursal != null)
            {
                idEmpresa = suc.CodigoCatalogoEmpresa.Id;
                idSucursal = suc.CodigoCatalogoSucursal.Id;
            }
            try
            {
                // Registrar
               servicios.GrabarClienteMovil(idEmpresa, idSucursal, idCliente, clave, nombre, nombreCorto, rfc, correo, nombrePais, cp, calle, noInterior, noExterior, colonia, ciudad
                        , municipio, estado, referencia, telefonos, internet, idClienteCXC, idVendedor);
            }
            catch (Exception ex)
            {
                // The logger is named after the full request URL, so log entries for this action
                // are grouped by the exact URL that failed.
                string controlador = HttpContext.Request.Url.ToString();
                log4net.ILog Registrador = log4net.LogManager.GetLogger(controlador);
                Registrador.Error((object)ex);
                // The rollback runs after logging and before the response is built, so the failed
                // save is not committed at the end of the request.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Lists one cashier's documents for one calendar day, matched on the stored anio, mes and
        /// dia columns rather than on a date range. It keeps only uncancelled documents whose
        /// account has pagoA = 1, whose tipoFormaPago is 2 and whose document type has clave 30.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerFacturasPPDPorCajero(int idempresa, int idsucursal, int idcajero, int anio, int mes, int dia)
        {
            var appContext = ContextRegistry.GetContext();
            IServiciosBaseDatos servBaseDatos = appContext.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            IList<Venta> documentos = new List<Venta>();

            string sql = string.Format(@"
                                    select 
                                        doc.fechaEmision,
                                        isnull(doc.serie,''),
                                        doc.folio,
                                        cli.clave,
                                        cli.nombre,
                                        doc.totalComprobante
                                      from tblDocumentosVentasEmitidos doc with(nolock)
                                      inner join tblClientes cli with(nolock) on cli.id = doc.idCliente
                                      inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
                                      inner join tblTiposDocumentos tdv with(nolock) on tdv.id = tcv.idComprobanteTipo
                                      inner join tblCuentasVentas cv with(nolock) on cv.id = doc.idCuentaVenta
                                    where doc.fechaCancelacion is null and cv.pagoA = 1 and doc.tipoFormaPago = 2 and doc.idEmpresa = {0} and doc.idsucursal = {1} and tdv.clave = 30 and doc.idTrabajador = {2}
                                    and doc.anio = {3} and doc.mes = {4} and doc.dia = {5} ", idempresa, idsucursal, idcajero, anio, mes, dia);
            // The query runs on a new connection from sm.cadenaConexion, not on the request's
            // NHibernate transaction.
            Dt.DataTable dtDocumentos = servBaseDatos.ObtenerDataTable(sm.cadenaConexion, sql);
            foreach (Dt.DataRow drDocumentos in dtDocumentos.Rows)
            {
                // Columns are read by position in the order of the select list. The casts require
                // folio to come back as a 64-bit integer, clave as a 32-bit integer and the total
                // as decimal, or they throw InvalidCastException. isnull on serie ensures that its
                // ToString never sees DBNull.
                documentos.Add(new Venta
                {
                    FechaEmision = (DateTime)drDocumentos[0],
                    Serie = drDocumentos[1].ToString(),
                    Folio = (long)drDocumentos[2],
                    Cliente = new ClienteDTO { Clave = (int)drDocumentos[3], Nombre = drDocumentos[4].ToString() },
                    TotalComprobante = (decimal)drDocumentos[5]
                });
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(documentos));
        }

        /// <summary>
        /// Returns the first free key after a run of used keys, not the highest one. The query
        /// takes the smallest clave of the company and branch whose successor clave+1 is absent,
        /// then adds one.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerMaximaClave(int idEmpresa, int idSucursal)
        {
            var appContext = ContextRegistry.GetContext();
            IServiciosBaseDatos servBaseDatos = appContext.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            // Example: with claves 1, 2, 3 and 5, both 3 and 5 lack a successor, the minimum is 3
            // and the result is 4. With no clients, isnull yields 0 and the result is 1. The
            // clave+1 check looks across every row of tblClientes, not only the same company and
            // branch.
            var clave = (int)servBaseDatos.ExecuteScalar(sm.cadenaConexion,
                @"
                                                    select 
                                                      isnull(min(cli.clave),0)
                                                    from tblClientes cli with(nolock)
                                                    where 
                                                    cli.idEmpresa = " + idEmpresa + " and cli.idSucursal = " + idSucursal + @" and not exists (select cli2.clave from tblClientes cli2 with(nolock) where cli2.clave = cli.clave+1)");
            clave = clave + 1;
            return new JsonDataResult(clave.ToString());
        }

        /// <summary>
        /// Builds a document's payment history in three steps. It resolves the document through a
        /// SQL template file, then loads the payment movements and the credit notes that point at
        /// it, and merges both lists by date.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerHistoriocPorSerieFolio(string serie, long folio)
        {
            var appContext = ContextRegistry.GetContext();
            IServiciosBaseDatos servBaseDatos = appContext.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            // Only the template query uses this current transaction. The two movement queries
            // below open their own connection from sm.cadenaConexion.
            var trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            var where = "";
            // The template is read from Scripts\CuentasPorCobrar under the application's base
            // directory on every call, so a change to that file takes effect without a rebuild.
            var  nombreFile = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\CuentasPorCobrar\" + "HistoricoComprobanteCliente2.sql";

            string query = Tools.LeerArchivo(nombreFile); 
            // The placeholders @@Serie, @@Folio and @@Where are replaced textually, and @@Where is
            // always replaced with an empty string here. When serie is null, the escape returns
            // null and String.Replace removes the @@Serie placeholder.
            string queryComprobante = query.Replace(@"@@Serie", EscaparCadenaSql(serie)).Replace("@@Folio", folio.ToString()).Replace("@@Where",where);
            Dt.DataTable dtComprobante = servBaseDatos.ObtenerDataTable(trans, queryComprobante);
            // When the template finds the document, serie and folio are overwritten with columns 1
            // and 2 of its first row, so both history queries use the stored values. With no row,
            // the values the caller sent are used.
            if (dtComprobante.Rows.Count > 0)
            {
                serie = dtComprobante.Rows[0][1].ToString();
                folio = Convert.ToInt64(dtComprobante.Rows[0][2]);
            }

            string queryMovimientos = string.Format(@"
                                      select 
                                      p.fecha,
                                      u.nombre,
                                      i.nombre,
                                      mpi.nombre,
                                      isnull(p.observaciones,0),
                                      mp.abono,
                                      mp.saldo
                                       from tblMovimientosPagosDetalle mp with(nolock)
                                      inner join tblMovimientosPagos p with(nolock) on p.id = mp.idMovimientoPago
                                      inner join tblUsuarios u with(nolock) on u.id = p.idUsuarioElabora
                                      inner join tblConceptosCargosAbonosCuentasPorCobrar i with(nolock) on i.id = p.idConcepto
                                      inner join tblMetodosPagosIngresos mpi with(nolock) on mpi.id = p.idMetodo
                                      where mp.serie = '{0}' and mp.folio = {1}", EscaparCadenaSql(serie), folio);
            Dt.DataTable dtMovimientos = servBaseDatos.ObtenerDataTable(sm.cadenaConexion, queryMovimientos);
            IList<MovimientoPagoHistorico> lstMovimientoPagoHistorico = new List<MovimientoPagoHistorico>();
            foreach (Dt.DataRow dr in dtMovimientos.Rows)
            {
                lstMovimientoPagoHistorico.Add(new MovimientoPagoHistorico
                {
                    Fecha = (DateTime)dr[0],
                    Usuario = dr[1].ToString(),
                    Concepto = dr[2].ToString(),
                    FormaPago = dr[3].ToString(),
                    Referencia = dr[4].ToString(),
                    Abono = (decimal)dr[5],
                    Saldo = (decimal)dr[6]
                });
                // The list is re-sorted after each added row. The result is ordered by Fecha, and
                // because OrderBy is stable, rows with equal dates keep the order in which they
                // were added.
                lstMovimientoPagoHistorico = lstMovimientoPagoHistorico.OrderBy(P => P.Fecha).Cast<MovimientoPagoHistorico>().ToList<MovimientoPagoHistorico>();
            }
            // Credit notes are the movements whose concept has clave 140 and whose affected serie
            // and number match the document. The credit note's own serie and number fill
            // FormaPago, the literal 'Nota de Crédito' fills Referencia, and Saldo is always 0.
            string queryMovimientosNotasCredito = string.Format(@"select 
                                        p.fecha,
                                        u.nombre,
                                        i.nombre,
                                        mp.docuSerie + cast(mp.docunumero as varchar),
                                        'Nota de Crédito',
                                        mp.importeAbono,
                                        0
                                         from tblMovimientosCXCDetalle mp  with(nolock)
                                        inner join tblMovimientosCXC p with(nolock) on p.id = mp.idMovimientoCXC
                                        inner join tblConceptosCargosAbonosCuentasPorCobrar i with(nolock) on i.id = mp.idConceptoCargoAbonoCXC
                                        inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = mp.idVenta
                                        left join tblUsuarios u with(nolock) on u.id = doc.idUsuarioElabora
                                        where i.clave = 140 and  mp.docuAfectaSerie = '{0}' and mp.docuAfectaNumero = {1}", EscaparCadenaSql(serie), folio);
            Dt.DataTable dtMovimientosNotasCredito = servBaseDatos.ObtenerDataTable(sm.cadenaConexion, queryMovimientosNotasCredito);
            foreach (Dt.DataRow dr in dtMovimientosNotasCredito.Rows)
            {
                lstMovimientoPagoHistorico.Add(new MovimientoPagoHistorico
                {
                    Fecha = (DateTime)dr[0],
                    Usuario = dr[1].ToString(),
                    Concepto = dr[2].ToString(),
                    FormaPago = dr[3].ToString(),
                    Referencia = dr[4].ToString(),
                    Abono = (decimal)dr[5],
                    Saldo = decimal.Parse(dr[6].ToString())
                });
                // Sorting again after the credit notes interleaves them with the payments by date.
                // On equal dates, payments stay ahead of credit notes because they were added
                // first.
                lstMovimientoPagoHistorico = lstMovimientoPagoHistorico.OrderBy(P => P.Fecha).Cast<MovimientoPagoHistorico>().ToList<MovimientoPagoHistorico>();
            }

            // When the document has no movements at all, the response is an empty string rather
            // than an empty JSON array.
            return new JsonDataResult(lstMovimientoPagoHistorico.Count > 0 ? JsonManager.ConvertObjectToJSON(lstMovimientoPagoHistorico) : "");
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// O'Brien becomes O''Brien. A null value stays null.
        /// </summary>
        private static string EscaparCadenaSql(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        [TransaccionSinBloqueos]
        public ActionResult BuscarClaveClientePorId(int idCliente)
        {
            var appContext = ContextRegistry.GetContext();
            IServiciosBaseDatos servBaseDatos = appContext.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            // isnull maps a null clave to 0 before the integer cast, and the result is sent as
            // bare text.
            return new JsonDataResult(((int)servBaseDatos.ExecuteScalar(sm.cadenaConexion, "select isnull(cli.clave,0) from tblClientes cli with(nolock) where id = " + idCliente)).ToString());

        }


        /// <summary>
        /// Both dates arrive as strings and are parsed with Convert.ToDateTime under the server's
        /// current culture. A parse failure happens inside the try block, so it is rolled back and
        /// reported like any service error.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ReprocesarPagosEnCartera(int idEmpresa, string fechaPagos, string fechaCartera)
        {
            var appContext = ContextRegistry.GetContext();
            var servicios = appContext.GetObject("ServiciosMovimientoPago") as IServiciosMovimientoPago;


            try
            {
                servicios.ReprocesarPagosEnCartera(idEmpresa, Convert.ToDateTime(fechaPagos), Convert.ToDateTime(fechaCartera));
                return new JsonDataResult("{success:true}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'Ocurrio un error al reprocesar los pagos, intente de nuevo: " + ex.Message + "'}");
            }
        }

        /// <summary>
        /// strJson is Base64-encoded JSON for a PromesasPagoCliente. An Id greater than zero
        /// updates an existing promise, and any other Id creates a new one.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GrabarPromesasPagoCliente(string strJson)
        {
            var appContext = ContextRegistry.GetContext();
            var srvPromesasPagoCliente = appContext.GetObject("ServiciosPromesasPagoCliente") as IServiciosPromesasPagoCliente;
            var usrsrv = (IServiciosUsuario)appContext.GetObject("ServiciosUsuario");
            try
            {
                PromesasPagoCliente pPromesaPago = (PromesasPagoCliente)JsonManager.ConvertJsonToObject(typeof(PromesasPagoCliente), EncryptionHelper.Base64Decode(strJson));

                // The update path stamps the current user and today's date as Cambio. It expects
                // the client to send InformacionGenerica, because only the insert path creates it
                // when it is missing.
                if (pPromesaPago.Id > 0)
                {
                    // The session user id is converted through its text form, so a value that is
                    // not an integer throws and falls into the rollback handler.
                    pPromesaPago.InformacionGenerica.CodigoPersona = usrsrv.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));
                    pPromesaPago.InformacionGenerica.Cambio = DateTime.Today;
                    srvPromesasPagoCliente.Update(pPromesaPago);
                }
                else
                {
                    if (pPromesaPago.InformacionGenerica == null)
                        pPromesaPago.InformacionGenerica = new InformacionGenerica();
                    pPromesaPago.InformacionGenerica.CodigoPersona = usrsrv.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));
                    // A new record gets today as Alta, and Baja and Cambio are cleared, whatever
                    // values the client sent for them.
                    pPromesaPago.InformacionGenerica.Alta = DateTime.Today;
                    pPromesaPago.InformacionGenerica.Baja = null;
                    pPromesaPago.InformacionGenerica.Cambio = null;
                    srvPromesasPagoCliente.Save(pPromesaPago);
                }

                // The promise's Clave is returned in the message field, read after Update or Save
                // has run.
                return new JsonDataResult("{success:true, message:'" + pPromesaPago.Clave + "'}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
        }

        [SessionPerRequestFilter]
        public ActionResult BuscarPromesasPagoCliente(long folio, int idEmpresa, int idSucursal)
        {
            var appContext = ContextRegistry.GetContext();
            var srvPromesasPagoCliente = appContext.GetObject("ServiciosPromesasPagoCliente") as IServiciosPromesasPagoCliente;
            var pPromesasPago = srvPromesasPagoCliente.BuscarPromesasPagoCliente(folio, idEmpresa, idSucursal);
            // An empty string means no promise matched the folio, company and branch.
            return new JsonDataResult(pPromesasPago == null ? "" : JsonManager.ConvertObjectToJSON(pPromesasPago));

        }


        /// <summary>
        /// parametros is pipe-delimited. Element 4 holds an optional filter, and elements 1 and 2
        /// hold the lower and upper date bounds. The bounds are compared as text against
        /// fechaPromesa converted with SQL Server style 112, which is yyyymmdd, so they must use
        /// that same digit format for the between test to order correctly.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosPromesasPagoCliente(string parametros)
        {
            ParametrosReporteDTO parametrosReporteDTO = new ParametrosReporteDTO();
            string[] parametrosarray = parametros.Split('|');
            var appContext = ContextRegistry.GetContext();
            var servicios = (IServiciosChequePosfechado)appContext.GetObject("ServiciosChequePosfechado");
            string numFactura = "";
            string cadAux = "";
            cadAux = parametrosarray.GetValue(4).ToString();

            // An empty element 4 means no filter exists yet, so the date condition opens the
            // clause with where. Otherwise element 4 is taken as a clause already begun and the
            // condition is joined with and.
            if (String.IsNullOrEmpty(cadAux))
            {
                cadAux = cadAux + " where (convert(varchar,fechaPromesa,112) between  '" + EscaparCadenaSql(parametrosarray.GetValue(1).ToString()) + "' and '" + EscaparCadenaSql(parametrosarray.GetValue(2).ToString()) + "' )";
            }
            else
            {
                cadAux = cadAux + " and (convert(varchar,fechaPromesa,112) between  '" + EscaparCadenaSql(parametrosarray.GetValue(1).ToString()) + "' and '" + EscaparCadenaSql(parametrosarray.GetValue(2).ToString()) + "' )";
            }

            // numFactura is taken from element 2, the same element used as the upper date bound,
            // and is passed with the filter to the listing service.
            numFactura = parametrosarray.GetValue(2).ToString();
            parametrosReporteDTO.Titulo = "RELACIÓN DE PROMESAS DE PAGO";
            parametrosReporteDTO.TipoReporte = "true";
            parametrosReporteDTO.Entidad = "PromesasPagoCliente";
            parametrosReporteDTO.Reporte = "PromesasPagoCliente";
            parametrosReporteDTO.Hql = "";
            parametrosReporteDTO.IsTotalesDetalles = "";
            parametrosReporteDTO.NombrePantalla = "";
            parametrosReporteDTO.NumeroCeros = "";
            parametrosReporteDTO.OcultarEncabezados = false;
            parametrosReporteDTO.ExtraParams = parametros;
           
            var srvPromesaPAgoCliente = (IServiciosPromesasPagoCliente)appContext.GetObject("ServiciosPromesasPagoCliente");
            
            // The list and the parameters are stored under fixed session keys. Session.Add
            // replaces any value already under those keys, so each call overwrites the report
            // prepared earlier in the same session.
            this.Session.Add("ImpresionListObject", srvPromesaPAgoCliente.ObtenerListadoPromesasPagoCliente(cadAux, numFactura));
            this.Session.Add("ImpresionParametros", parametrosReporteDTO);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// parametrosSL must have at least twelve pipe-delimited elements, or GetValue throws. They
        /// are: 0 title prefix, 1 and 2 start and end dates, 3 lineaNivel, 4 categorias, 5 filter
        /// fragment, 6 diasFactura, 7 line lists, 8 diasPP, 9 tipoReporte flag, 10 tipoOrden and 11
        /// cuenta.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosFacturasPagadasSL(string parametrosSL)
        {
            string cadenaParam = parametrosSL;
            string[] parametrosarray = cadenaParam.Split('|');
            ParametrosReporteDTO parametrosReporteDTO = new ParametrosReporteDTO();

            var appContext = ContextRegistry.GetContext();
            var servicios = (IServiciosLinea)appContext.GetObject("ServiciosLinea");
            var servicioscuentacxp = (IServiciosCuentaDeCuentaPorCobrar)appContext.GetObject("ServiciosCuentaDeCuentaPorCobrar");
            var fechaInicial = parametrosarray.GetValue(1).ToString();
            var fechaFinal = parametrosarray.GetValue(2).ToString();
            var lineaNivel = parametrosarray.GetValue(3).ToString();
            var categorias = parametrosarray.GetValue(4).ToString();
            var diasFactura = parametrosarray.GetValue(6).ToString();
            var tipoReporte = bool.Parse(parametrosarray.GetValue(9).ToString());
            var tipoOrden = parametrosarray.GetValue(10).ToString();
            var cuenta = parametrosarray.GetValue(11).ToString();
            // incluirAbonos is true only when cuenta names exactly one account: "12" gives true,
            // while "12,15" or an empty value gives false. The flag only travels in ExtraParams
            // and is not passed to the query service.
            var incluirAbonos = false;
            if(!string.IsNullOrEmpty(cuenta)){
                if(cuenta.Split(',').Length == 1){
                    incluirAbonos = true;
                }
            }
            // An empty element 8 defaults diasPP to 1. Any other text must parse as an integer.
            int diasPP = (string.IsNullOrEmpty(parametrosarray.GetValue(8).ToString()) ? 1 : int.Parse(parametrosarray.GetValue(8).ToString()));

            parametrosReporteDTO.Titulo = parametrosarray.GetValue(0).ToString() + diasFactura;
            parametrosReporteDTO.TipoReporte = "true";
            // tipoOrden "4" selects the entity that groups by payment days. Every other value uses
            // the plain line entity.
            if (tipoOrden == "4")
            {
                parametrosReporteDTO.Entidad = "FacturasPagadasLineasDiasPago";
            }
            else
            {
                parametrosReporteDTO.Entidad = "FacturasPagadasLineas";
            }
            parametrosReporteDTO.Hql = "";
            parametrosReporteDTO.IsTotalesDetalles = "";
            parametrosReporteDTO.NombrePantalla = "";
            parametrosReporteDTO.NumeroCeros = "";
            parametrosReporteDTO.Rango = "Del " + parametrosarray.GetValue(1).ToString() + " al " + fechaFinal;
            // ExtraParams carries nine pipe-separated values in a fixed order, with diasFactura
            // appearing twice. incluirAbonos is written as True or False by the bool's ToString.
            parametrosReporteDTO.ExtraParams = lineaNivel + "|" + fechaFinal + "|" + diasFactura + "|" + categorias + "|" + parametrosarray.GetValue(5).ToString() + "|" + parametrosarray.GetValue(6) + "|" + diasPP + "|" + tipoOrden + "|" + incluirAbonos;


            // The dates are parsed under the server culture and sent to the service as yyyyMMdd
            // text.
            var fInicial = Convert.ToDateTime(parametrosarray.GetValue(1).ToString()).ToString("yyyyMMdd");
            var fFinal = Convert.ToDateTime(parametrosarray.GetValue(2).ToString()).ToString("yyyyMMdd");


            string parametros = parametrosarray.GetValue(5).ToString();
            // When the fragment contains where, and is appended and every occurrence of "where" is
            // blanked. For example, "where c.x = 1" becomes "  c.x = 1 and ", ready to take more
            // conditions. The match is case-sensitive.
            if (parametros.IndexOf("where") != -1)
            {
                parametros = parametros + " and ";
            }
            parametros = parametros.Replace("where", " ");
            var lineasFiltro = string.Empty;
            var lineasarr = parametrosarray.GetValue(7).ToString();
            if (!string.IsNullOrEmpty(lineasarr))
            {
                // Each tilde-separated position maps to a line level: the first to LineaNivel1 and
                // so on up to the fifth. Empty positions are skipped, and positions after the
                // fifth are ignored. For example, "~3,4~~7" adds LineaNivel2 in (3,4) and
                // LineaNivel4 in (7).
                var lineasBD = lineasarr.Split('~');

                if (lineasBD.Length > 0)
                {
                    int lineaComparar = 0;
                    foreach (string linea in lineasBD)
                    {
                        lineaComparar++;
                        if (!string.IsNullOrEmpty(linea))
                        {
                            switch (lineaComparar)
                            {
                                case 1:
                                    lineasFiltro = lineasFiltro + @" l.LineaNivel1 in  (" + linea + ") and ";
                                    break;
                                case 2:
                                    lineasFiltro = lineasFiltro + @" l.LineaNivel2 in  (" + linea + ") and ";
                                    break;
                                case 3:
                                    lineasFiltro = lineasFiltro + @" l.LineaNivel3 in  (" + linea + ") and ";
                                    break;
                                case 4:
                                    lineasFiltro = lineasFiltro + @" l.LineaNivel4 in  (" + linea + ") and ";
                                    break;
                                case 5:
                                    lineasFiltro = lineasFiltro + @" l.LineaNivel5 in  (" + linea + ") and ";
                                    break;
                            }
                        }
                    }
                }
            }

            // Each line condition ends with and, so the combined text ends with a trailing and
            // whenever any line filter was added.
            parametros = parametros + lineasFiltro;
            this.Session.Add("ImpresionParametros", parametrosReporteDTO);
            // The typed result is copied into a List of object before it is stored, so whatever
            // reads ImpresionListObject receives the same shape as the promise report.
            this.Session.Add("ImpresionListObject", servicioscuentacxp.ObtenerFacturasPagadas(fInicial, fFinal, parametros, lineaNivel, categorias, tipoReporte, tipoOrden, diasPP).Cast<object>().ToList());
            return new JsonDataResult("{success:true}");
        }

        [SessionPerRequestFilter]
        public ActionResult BuscarDatosFacturaChequePagare(int idEmp, int idSuc,string serie , long folio)
        {
          var appContext = ContextRegistry.GetContext();
          // The object is cast with as to the concrete ServiciosMovimientoCXC class, so any other
          // registered type leaves the variable null.
          IServiciosMovimientoCXC srvMovimientoCXC = appContext.GetObject("ServiciosMovimientoCXC") as ServiciosMovimientoCXC;

            Object[] docVenta = srvMovimientoCXC.BuscarDatosFacturaChequePagare(idEmp,idSuc, serie, folio);
            if (docVenta != null)
            {
                // The success message packs five values joined with a pipe. The second is a date
                // formatted dd-MM-yyyy, and the third is either an empty string when null or
                // another date in that same format.
                return new JsonDataResult("{success:true, message:'" + docVenta[0].ToString() + "|" + ((DateTime)docVenta[1]).ToString("dd-MM-yyyy") + "|" + (docVenta[2] == null? "":((DateTime)docVenta[2]).ToString("dd-MM-yyyy")) + "|" + docVenta[3].ToString() + "|" + docVenta[4].ToString() + "'}");
            }
            
            return new JsonDataResult("{success:false, message:'No se encontró ningúna Factura con ese Folio.'}");
        }
        #endregion

    }
}
