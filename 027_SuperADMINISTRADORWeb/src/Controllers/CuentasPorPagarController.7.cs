/*
 * Controller actions for accounts payable. They move one supplier's movements to another, save,
 * read and delete supplier payments, and build payment and period-expense reports. Each action
 * looks up its service by name from the Spring application context and answers with a
 * JsonDataResult. Most replies are hand-built JSON-like text with success and message fields. The
 * report actions return no report data. Instead they leave two Session entries,
 * "ImpresionParametros" and "ImpresionListObject", for the printing step to read, so each report
 * call overwrites what the previous one stored.
 */
#region

using System.Data;
using System.Text;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Spring.Context.Support;
using System;
using System.Data.SqlClient;
using log4net;
using SuperADMINISTRADOR.Web.Models;

#endregion

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorPagarController : SuperAdminController
    {

        #region Transferir Movimientos

        /// <summary>
        /// Transfiere movimientos de un proveedor a otro, pero solo en la misma empresa y mismo sucursal, la transferencia se realiza según los claves que se le pasan por parametro.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult TransferirMovimientos(int emp, int suc, int proveedorEntrada, int proveedorSalida)
        {
            // Services are resolved from the Spring registry on every call instead of being
            // injected, so the name "ServiciosProveedor" must match an object defined in the
            // Spring configuration.
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosProveedor servProv = (IServiciosProveedor)context.GetObject("ServiciosProveedor");
            int idProvEntrada = 0;
            int idProvSalida = 0;
            // Each supplier key is resolved within the given company and branch, with 0 as the
            // fourth argument. The lookup runs twice, once to test for null and once to read Id.
            // The incoming supplier is checked first, so if neither key exists only the
            // incoming-supplier message is returned.
            if (servProv.ObtenerProveedorPorClaveEmpresaSucursal(proveedorEntrada, emp, suc, 0) != null)
            {
                idProvEntrada = servProv.ObtenerProveedorPorClaveEmpresaSucursal(proveedorEntrada, emp, suc, 0).Id;
            }
            else
            {
                return new JsonDataResult("{success:false, message: 'Proveedor de Entrada no Existe.'}");
            }
            if (servProv.ObtenerProveedorPorClaveEmpresaSucursal(proveedorSalida, emp, suc, 0) != null)
            {
                idProvSalida = servProv.ObtenerProveedorPorClaveEmpresaSucursal(proveedorSalida, emp, suc, 0).Id;
            }
            else
            {
                return new JsonDataResult("{success:false, message: 'Proveedor de Salida no Existe.'}");
            }
            // The transfer works on internal ids, not on the keys the caller passed. For example,
            // keys 15 and 20 in company 1, branch 2 are turned into their Id values before this
            // call.
            servProv.TransferirMovimientos(idProvEntrada, idProvSalida);

            // This success reply only means the service call did not throw. Any exception from the
            // transfer is not caught here.
            return new JsonDataResult("{success:true, message: 'Los movimientos fueron transferidos.'}");
        }

        #endregion Transferir Movimientos

        #region Pagos

        #region Metodos Comunes

        /// <summary>
        /// Returns the supplier's general balance for a company, branch and account, read through
        /// the connection string stored in Session["cadenaConexion"].
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerSaldoGeneralProveedor(int idEmp, int idSuc, int idCta, int idProveedor)
        {
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosMovimientoCXP servicios = (IServiciosMovimientoCXP)context.GetObject("ServiciosMovimientoCXP");

            // Session["cadenaConexion"] must be set, or ToString on the missing entry throws
            // before the service is reached.
            decimal saldo = servicios.ObtenerSaldoGeneralProveedor(idEmp, idSuc, idCta, idProveedor, Session["cadenaConexion"].ToString());
            // The balance goes back as text in the message field. The decimal is formatted by
            // string concatenation, so it uses the server's current culture, for example
            // "1500.50".
            return new JsonDataResult("{success:true, message:'" + saldo + "'}");
        }

        #endregion

        #region Pagos a Proveedores Post - Get

        /// <summary>
        /// Saves a payment movement. A new movement (Id 0) is inserted and an existing one is
        /// updated. The movement is rebuilt from a Base64 JSON payload, the configuration JSON and
        /// the previous JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarMovimientoPago(string strJson, string config, string strJsonAnt)
        {
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();

            IServiciosMovimientoPagoCXP serviciosMovimientoPago = (IServiciosMovimientoPagoCXP)context.GetObject("ServiciosMovimientoPagoCXP");

            // strJson arrives Base64-encoded and is decoded before the service turns it, together
            // with config and strJsonAnt, into a MovimientoPagoCXP for the database named in
            // Session["currentDataBase"].
            MovimientoPagoCXP mov = serviciosMovimientoPago.ObtenerMovimientoPago(EncryptionHelper.Base64Decode(strJson), Session["currentDataBase"].ToString(), config, strJsonAnt);
            //El abono cuando esta en ceros se debe de igualar al abono, se hace aqui por que pudiera ser que guarde por 2da vez
            ConfiguracionPagoCXP configJson = (ConfiguracionPagoCXP)JsonManager.ConvertJsonToObject(typeof(ConfiguracionPagoCXP), config);

            // Every failure inside the try, including null references on the configuration, ends
            // in the bare catch below. The caller then gets success:false with no message.
            try
            {
                // Id 0 marks a movement that was never stored. Only this branch applies the
                // defaults below before Save, and an existing movement goes straight to Update.
                if (mov.Id == 0)
                {
                    // Only when the configuration carries both a Cuenta and a Concepto with
                    // non-zero ids (the advance-payment case) is Abonado copied from Abonar. For
                    // example, Abonar 500 gives Abonado 500, while Abonar 0 leaves Abonado
                    // untouched.
                    if (configJson.Cuenta != null && configJson.Concepto != null)//solo se entra alq que es de anticipos
                        if (configJson.Cuenta.Id != 0 && configJson.Concepto.Id != 0)
                            if (mov.Abonar != 0)
                                mov.Abonado = mov.Abonar;

                    // A bank with Id 0 means none was chosen. Both Banco and Metodo are cleared so
                    // the saved movement references neither.
                    if (mov.Banco != null)
                    {
                        if (mov.Banco.Id == 0)
                        {
                            mov.Banco = null;
                            mov.Metodo = null;
                        }
                    }
                    // A concept sent with Id 0 takes the concept id from the configuration. This
                    // step reads configJson.Concepto directly, so a null configuration concept
                    // throws and is reported as success:false.
                    if (mov.Concepto != null)
                    {
                        if (mov.Concepto.Id == 0)
                        {
                            mov.Concepto.Id = configJson.Concepto.Id;
                        }
                    }
                    // Insert path. The Id sent back in the reply is read from mov after this call
                    // returns.
                    serviciosMovimientoPago.Save(mov);
                }
                else
                {
                    // Update path for a movement that already has an Id. The defaults above are
                    // not reapplied here.
                    serviciosMovimientoPago.Update(mov);
                }

                // On success the movement's Id is returned as the message text, so the client can
                // use it for later calls such as printing the receipt.
                return new JsonDataResult("{success:true, message:'" + mov.Id + "'}");
            }
            catch
            {
                return new JsonDataResult("{success:false}");
            }
        }

        /// <summary>
        /// Lists the payment movements of one supplier by internal id and returns them serialized
        /// as JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerMovimientosPagosProveedor(int idProveedor)
        {
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();

            IServiciosMovimientoPagoCXP serviciosMovimientoPago = (IServiciosMovimientoPagoCXP)context.GetObject("ServiciosMovimientoPagoCXP");

            IList<MovimientoPagoCXP> listMovimientos = serviciosMovimientoPago.ObtenerMovimientosPagosProveedor(idProveedor);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(listMovimientos, string.Empty));
        }

        /// <summary>
        /// Prepares the payment receipt for printing. It stores the report settings and the
        /// movement's detail lines in Session instead of returning them.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosReciboPago(long id)
        {
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();

            IServiciosMovimientoPagoCXP servMov = (IServiciosMovimientoPagoCXP)context.GetObject("ServiciosMovimientoPagoCXP");

            ParametrosReporteDTO ConfigReporte = new ParametrosReporteDTO();

            // The movement is loaded by id, and its Detalle collection becomes the printable list.
            MovimientoPagoCXP movimientoPago = servMov.FindById(id);

            ConfigReporte.Titulo = "RECIBO DE PAGO";
            ConfigReporte.TipoReporte = "true";
            ConfigReporte.Entidad = "ReciboDePagoCXP";
            ConfigReporte.Reporte = "ReciboDePagoCXP";
            ConfigReporte.Hql = "";
            ConfigReporte.IsTotalesDetalles = "";
            ConfigReporte.NombrePantalla = "";
            ConfigReporte.ExtraParams = "";
            ConfigReporte.NumeroCeros = "";
            ConfigReporte.Seleccion = "";
            ConfigReporte.OcultarEncabezados = false;
            // Session.Add with an existing key replaces the value. The receipt settings therefore
            // overwrite any report prepared earlier in the same session.
            Session.Add("ImpresionParametros", ConfigReporte);
            // Detail lines are sorted by the branch name of each line before being stored, so the
            // receipt groups lines branch by branch.
            Session.Add("ImpresionListObject", movimientoPago.Detalle.OrderBy(P => P.Sucursal.Nombre).Cast<MovimientoPagoDetalleCXP>().ToList());

            // The empty reply only signals that the Session entries are ready; the client then
            // requests the printed report separately.
            return new JsonDataResult("");
        }

        /// <summary>
        /// Deletes a payment movement by id and reports the outcome as JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarMovimientoPago(long idEliminar)
        {
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();

            IServiciosMovimientoPagoCXP servicios = (IServiciosMovimientoPagoCXP)context.GetObject("ServiciosMovimientoPagoCXP");

            try
            {
                servicios.EliminarMovimientoPago(idEliminar);
            }
            catch (Exception ex)
            {
                // The logger is named after the request URL, so the error is filed under the
                // address that triggered it.
                LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                // The open transaction is rolled back through NHibernateHelper with
                // sm.currentDataBase before replying, so the failed delete leaves no partial
                // changes pending.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                // The exception message is placed inside single quotes unescaped, so a message
                // containing a quote changes the reply text the client parses.
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Loads a single payment movement by id and returns it serialized as JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarMovimientoPagoPorId(long id)
        {
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosMovimientoPagoCXP serviciosMovimientoPago = (IServiciosMovimientoPagoCXP)context.GetObject("ServiciosMovimientoPagoCXP");

            MovimientoPagoCXP mov = serviciosMovimientoPago.FindById(id);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(mov, string.Empty));
        }

        /// <summary>
        /// Returns the supplier's advance-payment summary for the given supplier id.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerListaAnticipos(int idProveedor)
        {
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosMovimientoCXP serviciosMov = (IServiciosMovimientoCXP)context.GetObject("ServiciosMovimientoCXP");
            IList<ResumenAnticipos> listaAnticipos = serviciosMov.ObtenerListaAnticipos(idProveedor);
            // The JSON list is Base64-encoded and placed in the message field, so the client must
            // decode it before parsing.
            return new JsonDataResult("{success:true,message: '" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(listaAnticipos, string.Empty)) + "' }");
        }

        #endregion

        #endregion

        #region Reporte Movimientos 

        /// <summary>
        /// Builds the payment-movements report. parametros is a '|'-separated string of seven
        /// fields: where text, start date, end date, query type, ordering, title and a boolean.
        /// monedaNacional must parse as a bool and decides whether foreign-currency amounts are
        /// converted.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosMovimientoPago(string parametros, string monedaNacional)
        {
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosMovimientoPagoCXP servicios = (IServiciosMovimientoPagoCXP)context.GetObject("ServiciosMovimientoPagoCXP");

            // The fields are read by position. For example, "where md.Empresa.Clave =
            // 1|20240101|20240131|1|3|Pagos|true" gives ordering 3 and title "Pagos". Fewer than
            // seven fields throws IndexOutOfRangeException, and a non-numeric ordering or a
            // non-boolean seventh field throws FormatException.
            string[] parametrosTemp = parametros.Split('|');
            string where = parametrosTemp[0];
            string fechaInicio = parametrosTemp[1];
            string fechaFin = parametrosTemp[2];
            int tipoConsulta = int.Parse(parametrosTemp[3]);
            int ordenamiento = int.Parse(parametrosTemp[4]);
            string titulo = parametrosTemp[5];
            bool expresado = bool.Parse(parametrosTemp[6]);

            // This HQL selects one row per payment detail line over MovimientoPagoDetalleCXP. Left
            // joins on vendor, checkbook, method and concept keep lines that lack them.
            StringBuilder hql = new StringBuilder();
            string orderby = "";
            ParametrosReporteDTO ConfigReporte = new ParametrosReporteDTO();

            hql.Append("select md.Empresa.Clave,");
            hql.Append("md.Empresa.Nombre,");
            hql.Append("md.Sucursal.Clave,");
            hql.Append("md.Sucursal.Nombre,");
            // coalesce returns an empty string when the line has no vendor, so the left join does
            // not yield a null key or name.
            hql.Append("coalesce(vendedor.Clave,''),");
            hql.Append("coalesce(vendedor.Nombre,''),");
            hql.Append("md.MovimientoPago.UsuarioElabora.Clave,");
            hql.Append("md.MovimientoPago.UsuarioElabora.Nombre,");
            hql.Append("md.MovimientoPago.Proveedor.Clave,");
            hql.Append("md.MovimientoPago.Proveedor.Nombre,");
            hql.Append("md.Cuenta.Clave,");
            hql.Append("md.MovimientoPago.Folio,");
            hql.Append("md.MovimientoPago.Fecha,");
            hql.Append("md.MovimientoPago.Concepto.Nombre,");
            hql.Append("md.Serie,");
            hql.Append("md.Folio,");
            hql.Append("md.MovimientoPago.Observaciones,");
            // nullif turns an empty abbreviation into null, so checkbook and method show as
            // missing rather than as blank text.
            hql.Append("nullif(chequera.Abreviacion,''),");
            hql.Append("nullif(metodo.Abreviacion,''),");
            hql.Append("md.Importe,");
            hql.Append("md.Abono,");
            hql.Append("md.Saldo,");
            hql.Append("md.MovimientoPago.Folio,");
            hql.Append("md.MovimientoPago.Empresa.Id, ");
            hql.Append("md.FacturaProveedor, ");
            hql.Append("md.Subtotal, ");
            hql.Append("md.IvaFactura, ");
            hql.Append("md.TipoCambio ");
            // Dates are compared as text after SQL Server CONVERT style 112 (yyyymmdd), so
            // fechaInicio and fechaFin must be in that form, for example "20240101". Single quotes
            // inside them are doubled before being placed in the literal.
            hql.Append(string.Format(" from MovimientoPagoDetalleCXP md left join md.Vendedor as vendedor left join md.MovimientoPago.Chequera chequera left join md.MovimientoPago.Metodo metodo left join md.MovimientoPago.Concepto concepto where (convert(varchar,md.MovimientoPago.Fecha,112) between '{0}' and '{1}') ", fechaInicio.Replace("'", "''"), fechaFin.Replace("'", "''")));

            // The caller's where text begins with the word "where". Every occurrence of that word
            // is removed and the rest is appended after " and ", so it combines with the date
            // filter.
            if (!string.IsNullOrEmpty(where.Trim()))
            {
                hql.Append(" and " + where.Replace("where", ""));
            }

            // Two orderings are built in step: the HQL one uses entity paths and orderby uses the
            // table aliases of the SQL query in ObtenerMovimientosReporte. Both always start with
            // company and branch keys.
            hql.Append(" order by md.Empresa.Clave, md.Sucursal.Clave, ");
            orderby = " order by e.Clave asc, s.Clave asc, ";

            // Ordering 1 sorts by the user who prepared the payment, 2 by vendor, 3 by supplier
            // and 4 by all three. The SQL side sorts by user and vendor only.
            switch (ordenamiento)
            {
                case 1:
                    hql.Append("md.MovimientoPago.UsuarioElabora.Nombre ");
                    orderby += "mue.nombre";
                    break;
                case 2:
                    hql.Append("md.Vendedor.Nombre ");
                    orderby += "comp.Nombre";
                    break;
                case 3:
                    hql.Append("md.MovimientoPago.Proveedor.Nombre ");
                    orderby += "p.nombre";
                    break;
                case 4:
                    hql.Append(" md.MovimientoPago.UsuarioElabora.Nombre,md.Vendedor.Nombre,md.MovimientoPago.Proveedor.Nombre ");
                    orderby += "mue.nombre asc ,comp.Nombre asc ";
                    break;
            }

            ConfigReporte.Titulo = titulo;
            ConfigReporte.TipoReporte = "true";
            ConfigReporte.Entidad = "MovimientoPagoCXP";
            ConfigReporte.Reporte = "MovimientoPagoCXP";
            ConfigReporte.Hql = "";
            ConfigReporte.IsTotalesDetalles = "";
            ConfigReporte.NombrePantalla = "";
            // ExtraParams packs query type, ordering and the lower-cased boolean, for example
            // "1|3|true", for the report layer to split again.
            ConfigReporte.ExtraParams = string.Format("{0}|{1}|{2}", tipoConsulta, ordenamiento, expresado.ToString().ToLower());
            ConfigReporte.NumeroCeros = "";
            ConfigReporte.Seleccion = "";
            ConfigReporte.OcultarEncabezados = false;

            // The HQL query runs through the payment service. The list stored in Session comes
            // from the SQL query below, which uses the where text after it is rewritten to SQL
            // aliases.
            IList<object> resultados = servicios.ObtenerMovimientosReporte(hql.ToString());

            where = where.Replace("where", " and ");
            where = where.Replace("md.MovimientoPago.Proveedor.Clave", "p.clave");
            where = where.Replace("md.Empresa.Clave", "e.clave");
            where = where.Replace("md.Sucursal.Clave", "s.clave");
            where = where.Replace("md.Cuenta.Clave", "c.clave");
            where = where.Replace("md.MovimientoPago.Concepto.Clave", "mConc.clave");
            where = where.Replace("md.MovimientoPago.Folio", "m.folio");
            where = where.Replace("md.MovimientoPago.Abonar", "m.abonar");
            where = where.Replace("md.MovimientoPago.UsuarioElabora.Clave", "mue.clave");
            where = where.Replace("md.Vendedor.Clave", "comp.clave");

            // Before this call, each HQL path in where is replaced with the matching SQL alias,
            // for example md.Empresa.Clave becomes e.clave, and "where" becomes " and ". A filter
            // on a path not in that list reaches the SQL unchanged.
            IList<RptMovimientoPagosCXPEnt> res = ObtenerMovimientosReporte(fechaInicio, fechaFin, where, orderby, bool.Parse(monedaNacional));

            // Settings and rows are left in Session for the printing step under the same keys the
            // receipt uses, replacing any earlier report.
            Session.Add("ImpresionParametros", ConfigReporte);
            Session.Add("ImpresionListObject", res);

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Runs a plain SQL query inside the current transaction and maps each row to
        /// RptMovimientoPagosCXPEnt by column position. With monedaNacional set, amounts of
        /// foreign-currency lines are multiplied by their exchange rate.
        /// </summary>
        public IList<RptMovimientoPagosCXPEnt> ObtenerMovimientosReporte(string fechaInicio, string fechaFin, string where, string orderby, bool monedaNacional)
        {
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servBase = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");

            // The query reuses the open transaction for sm.currentDataBase, so it sees rows
            // written earlier in the same request.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            IList<RptMovimientoPagosCXPEnt> movimientos = new List<RptMovimientoPagosCXPEnt>();

            // where must already start with " and " and orderby with " order by ", because both
            // are appended directly after the date filter. The column order here fixes the indexes
            // 0 to 28 used in the mapping below.
            string sql = "select e.id"
            + ",e.clave,e.nombre"
            + ",s.clave,s.nombre,comp.clave,comp.nombre,mue.clave,mue.nombre,p.clave,p.nombre,c.clave,m.folio,m.fecha,mConc.nombre,md.serie"
            + ",  md.folio,m.observaciones,met.abreviacion,md.importe,md.Abono,md.Saldo,md.FacturaProveedor, md.Subtotal,md.IvaFactura,md.TipoCambio,mon.clave,mon.nombre,tmon.clave "
            + " from tblMovimientosPagosDetalleCXP as md "
            + " inner join tblMovimientosPagosCXP as m on m.id  = md.idMovimientoPago "
            + " inner join tblEmpresas as e on e.id = m.idEmpresa "
            + " inner join tblSucursales as s on s.id  = m.idSucursal "
            + " left join tblProveedores as p on p.id = m.idProveedor "
            + " left join tblUsuarios as comp on comp.id  = md.idVendedor "
            + " left join tblUsuarios as mue on mue.id  = m.idUsuarioElabora "
            + " inner join tblCuentasDeCuentasPorPagar as c on c.id = md.idCuenta "
            + " left join tblConceptosCargosAbonosCuentasPorPagar as mConc on mConc.id = m.idConcepto "
            + " left join tblMetodosPagosIngresos as met on met.id = m.idMetodo "
            + " left join tblMonedas as mon on mon.id = md.idMoneda "
            + " left join tblTiposMonedas as tmon on tmon.id  = mon.tipoMoneda "
            + " where m.fecha between '" + fechaInicio.Replace("'", "''") + "' and '" + fechaFin.Replace("'", "''") + "' " + where + orderby;

            // An empty result skips the loop and returns an empty list, never null.
            DataTable dt = servBase.ObtenerDataTable(transaction, sql);

            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    RptMovimientoPagosCXPEnt dato = new RptMovimientoPagosCXPEnt();

                    // Columns without a guard are parsed directly. A database null becomes an
                    // empty string through DBNull.ToString, and int.Parse or decimal.Parse then
                    // throws FormatException, so these columns must hold values.
                    dato.IdEmpresa = int.Parse(dr[0].ToString());
                    dato.EmpresaClave = int.Parse(dr[1].ToString());
                    dato.EmpresaNombre = dr[2].ToString();
                    dato.SucursalClave = int.Parse(dr[3].ToString());
                    dato.SucursalNombre = dr[4].ToString();
                    // DataRow returns DBNull.Value, not null, for a database null. The
                    // IsNullOrEmpty test on the text is what actually detects a missing vendor and
                    // leaves CompradorClave and CompradorNombre unset.
                    if (dr[5] != null)
                    {
                        if (!string.IsNullOrEmpty(dr[5].ToString()))
                        {
                            dato.CompradorClave = int.Parse(dr[5].ToString());
                            dato.CompradorNombre = dr[6].ToString();
                        }
                    }
                    // Column 7 is the preparing user's key and column 9 the supplier's key. Both
                    // come from left joins, yet they are parsed without a guard.
                    dato.UsuarioElaboraClave = int.Parse(dr[7].ToString());
                    dato.UsuarioElaboraNombre = dr[8].ToString();
                    dato.ProveedorClave = int.Parse(dr[9].ToString());
                    dato.ProveedorNombre = dr[10].ToString();
                    dato.CuentaClave = int.Parse(dr[11].ToString());
                    dato.FolioPago = int.Parse(dr[12].ToString());
                    dato.Fecha = DateTime.Parse(dr[13].ToString());
                    dato.ConceptoNombre = dr[14].ToString();
                    dato.Serie = dr[15].ToString();
                    dato.Folio = int.Parse(dr[16].ToString());
                    dato.Observaciones = dr[17].ToString();
                    dato.MetodoAbreviacion = dr[18].ToString();
                    dato.Importe = decimal.Parse(dr[19].ToString());
                    dato.Abono = decimal.Parse(dr[20].ToString());
                    dato.Saldo = decimal.Parse(dr[21].ToString());
                    dato.FacturaProveedor = dr[22].ToString();
                    dato.Subtotal = decimal.Parse(dr[23].ToString());
                    // VAT and exchange rate (columns 24 and 25) are optional and are assigned only
                    // when the text is non-empty.
                    if (dr[24] != null)
                    {
                        if (!string.IsNullOrEmpty(dr[24].ToString()))
                        {
                            dato.Iva = decimal.Parse(dr[24].ToString());
                        }
                    }
                    if (dr[25] != null)
                    {
                        if (!string.IsNullOrEmpty(dr[25].ToString()))
                        {
                            dato.TipoCambio = decimal.Parse(dr[25].ToString());
                        }
                    }
                    // Currency key, currency name and currency-type key are filled together from
                    // columns 26 to 28 when a currency is linked. Without one, TipoMonedaClave
                    // stays unset and no conversion happens.
                    if (dr[26] != null)
                    {
                        if (!string.IsNullOrEmpty(dr[26].ToString()))
                        {
                            dato.MonedaClave = int.Parse(dr[26].ToString());
                            dato.MonedaNombre = dr[27].ToString();
                            dato.TipoMonedaClave = dr[28].ToString();
                        }
                    }

                    // Si imprime en moneda nacional, se calcula el importe, abono y saldo de acuerdo al TipoCambio
                    if (monedaNacional)
                    {
                        // Only lines whose currency type key is "E" are converted. All other lines
                        // keep their original amounts.
                        if (dato.TipoMonedaClave == "E")
                        {
                            // Importe, Abono, Saldo, Subtotal and Iva are all multiplied by the
                            // same rate. For example, Importe 100 with TipoCambio 17.5 becomes
                            // 1750, and Saldo 40 becomes 700.
                            dato.Importe = dato.Importe * dato.TipoCambio;
                            dato.Abono = dato.Abono * dato.TipoCambio;
                            dato.Saldo = dato.Saldo * dato.TipoCambio;
                            dato.Subtotal = dato.Subtotal * dato.TipoCambio;
                            dato.Iva = dato.Iva * dato.TipoCambio;
                        }
                    }

                    movimientos.Add(dato);
                }
            }
            // Rows keep the order of the SQL orderby, since they are added in the order they are
            // read.
            return movimientos;
        }
        #endregion Reporte Movimientos 

        #region Servicios Linea Egresos

        /// <summary>
        /// Returns the supplier's pending vouchers for a company, branch and account, read through
        /// Session["cadenaConexion"]. idTipoCheque defaults to 0 when the client omits it.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerComprobantesPendientes(int idEmp, int idSuc, int idCta, int idProveedor, int idTipoCheque = 0)
        {
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosMovimientoCXP serv = (IServiciosMovimientoCXP)context.GetObject("ServiciosMovimientoCXP");

            IList<FacturaPorPagarCXP> listFactPorPagar = serv.ObtenerComprobantesPendientes(idEmp, idSuc, idCta, idProveedor, this.HttpContext.Session["cadenaConexion"].ToString(), true, idTipoCheque);
            // Vouchers with a zero balance are dropped, so only documents that still owe something
            // are sent. Negative balances are kept.
            listFactPorPagar = listFactPorPagar.Where(P => P.Saldo != 0).Cast<FacturaPorPagarCXP>().ToList();
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(listFactPorPagar, string.Empty));
        }

        #endregion Servicios Linea Egresos

        #region Confíguración

        #region Servicios Linea Egresos

        /// <summary>
        /// Prepares the period-expense report by line. parametrosSL is '|'-separated and needs at
        /// least twelve fields: 0 start date, 1 end date, 2 an integer, 3 title, 4 extra text, 5 a
        /// value passed to the service, 10 the line filter and 11 the header flag.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosEgresosSL(string parametrosSL)
        {
            string[] parametrosReporte = parametrosSL.Split('|');
            ParametrosReporteDTO ConfigReporte = new ParametrosReporteDTO();

            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosLinea serviciosLinea = (IServiciosLinea)context.GetObject("ServiciosLinea");

            // Field 10 uses '*' as a separator, which is turned into commas. For example, "4*9"
            // becomes "4,9".
            string listaId = parametrosReporte[10].ToString().Replace('*', ',');

            string fechaFin = parametrosReporte.GetValue(1).ToString();

            IServiciosMovimientoCXP serv = (IServiciosMovimientoCXP)context.GetObject("ServiciosMovimientoCXP");

            ConfigReporte.Titulo = parametrosReporte[3];
            ConfigReporte.TipoReporte = "true";
            ConfigReporte.Entidad = "EGRESO PERIODO";
            ConfigReporte.Hql = "";
            ConfigReporte.IsTotalesDetalles = "";
            ConfigReporte.OcultarEncabezados = bool.Parse(parametrosReporte[11].ToString());
            ConfigReporte.NombrePantalla = "";
            ConfigReporte.NumeroCeros = "";
            // An empty end date gives a one-sided range such as "Del 01/01/2024". Otherwise the
            // range reads "Del 01/01/2024 al 31/01/2024".
            if (fechaFin == "")
            {
                ConfigReporte.Rango = "Del " + parametrosReporte.GetValue(0).ToString();
            }
            else
            {
                ConfigReporte.Rango = "Del " + parametrosReporte.GetValue(0).ToString() + " al " + fechaFin;
            }
            // ExtraParams joins field 2, the end date and field 4 with '|'. For example, "1||A"
            // results when the end date is empty.
            ConfigReporte.ExtraParams = parametrosReporte.GetValue(2).ToString() + "|" + fechaFin + "|" + parametrosReporte.GetValue(4).ToString();

            // The line filter is prefixed with " where " only when it is non-empty. An empty
            // filter requests every line.
            IList<Linea> lineas = serviciosLinea.ObtenerLineasReporte((listaId != "") ? " where " + listaId : "");

            Session.Add("ImpresionParametros", ConfigReporte);
            // The service call uses the lines, the start and end dates, field 5 and field 2 parsed
            // as an int. The result is stored as a plain object list for the printing step.
            Session.Add("ImpresionListObject", new List<object>(serv.ObtenerIngresosPeriodo(lineas, parametrosReporte.GetValue(0).ToString(), fechaFin, parametrosReporte.GetValue(5).ToString(), int.Parse(parametrosReporte.GetValue(2).ToString())).Cast<object>()));

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Returns the logo text the service produces for a company and branch, passed through
        /// unchanged as the reply body.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerLogotipoSL(int idEmpresa, int idSucursal)
        {
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosCircularAuditoriaSaldo serv = (IServiciosCircularAuditoriaSaldo)context.GetObject("ServiciosCircularAuditoriaSaldo");
            string strParam = serv.ObtenerLogoSucursal(idEmpresa, idSucursal);
            return new JsonDataResult(strParam);
        }

        /// <summary>
        /// Lists the available print formats as ConsultaGenerica items numbered from 1, so the
        /// client can show them in a key-and-name picker.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerFormatoImpresionSL(int tipo, bool Etiquetas, bool esCsv)
        {
            IList<ConsultaGenerica> datos = new List<ConsultaGenerica>();

            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();

            IServiciosCircularAuditoriaSaldo serv = (IServiciosCircularAuditoriaSaldo)context.GetObject("ServiciosCircularAuditoriaSaldo");
            IList<string> archivos = serv.ObtenerFormatoImpresion(tipo, Etiquetas, esCsv);

            ConsultaGenerica item;
            // Each file name becomes one item. For example, ["a.rpt", "b.rpt"] gives Clave "1"
            // with ClaveNombre "1 a.rpt", then Clave "2" with ClaveNombre "2 b.rpt".
            foreach (string nombre in archivos)
            {
                item = new ConsultaGenerica();
                // The number comes from IndexOf, which finds the first match, so a repeated file
                // name gets the number of its first occurrence.
                int indice = archivos.IndexOf(nombre) + 1;
                item.Clave = indice.ToString();
                item.ClaveNombre = indice.ToString() + " " + nombre;
                item.EstaBaja = false;
                item.Id = indice;
                item.Nombre = nombre;
                datos.Add(item);
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(datos.Cast<ConsultaGenerica>().ToList(), string.Empty));
        }

        /// <summary>
        /// Builds the same numbered item list as ObtenerFormatoImpresionSL, but from the CSV names
        /// the service returns.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCsvSL()
        {
            IList<ConsultaGenerica> datos = new List<ConsultaGenerica>();
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosCircularAuditoriaSaldo serv = (IServiciosCircularAuditoriaSaldo)context.GetObject("ServiciosCircularAuditoriaSaldo");
            // An empty list from the service yields an empty JSON array.
            IList<string> archivos = serv.ObtenerCsvSL();

            ConsultaGenerica item;
            foreach (string nombre in archivos)
            {
                item = new ConsultaGenerica();
                int indice = archivos.IndexOf(nombre) + 1;
                item.Clave = indice.ToString();
                item.ClaveNombre = indice.ToString() + " " + nombre;
                item.EstaBaja = false;
                item.Id = indice;
                item.Nombre = nombre;
                datos.Add(item);
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(datos.Cast<ConsultaGenerica>().ToList(), string.Empty));
        }

        #endregion Servicios Linea Egresos

        #endregion Confíguración
    }
}
