/*
 * Two JSON endpoints for accounts receivable. The first looks up a customer by company, branch and
 * key, and can first swap the key for the highest key stored for that company and branch. The
 * second runs one T-SQL batch that sums the customer's open receivable lines and returns credit
 * limit, total owed, overdue, not yet due, available credit and payment form name as one
 * pipe-separated string. Both get their services by name from the Spring application context on
 * every call.
 */
namespace SuperADMINISTRADOR.Web.Controllers {
    using System;
    using System.Data;
    using System.Web;
    using System.Web.Mvc;
    using System.Data.SqlClient;
    using VelleLio.Base.View;
    using VelleLio.Base.ActionFilters;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using VelleLio.Base.Data;
    using Spring.Context;
    using Spring.Objects.Factory;
    using Spring.Context.Support;
    using log4net;

    public partial class CuentasPorCobrarController : SuperAdminController {

        [SessionPerRequestFilter()]
        public ActionResult ObtenerClienteSoloIDs(int iIdEmpresa, int iIdSucursal, int clave, bool ultimo = false) {
            try {
                IApplicationContext context = ContextRegistry.GetContext();
                IServiciosCliente _servicioCliente = (IServiciosCliente)((IObjectFactory)context).GetObject("ServiciosCliente");
                IServiciosBaseDatos _servicioBaseDatos = (IServiciosBaseDatos)((IObjectFactory)context).GetObject("ServiciosBaseDatos");
                // The current transaction is passed to the scalar query below so that it runs
                // inside the request's open transaction rather than on a separate connection.
                SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

                // With ultimo set, rows are sorted by clave descending and top 1 gives the highest
                // key, so keys 3, 7 and 12 give 12. If the result is null, DBNull or not above
                // zero, the clave passed in is kept.
                if (ultimo) {
                    object res = _servicioBaseDatos.ExecuteScalar(trans, string.Format("select top 1 clave from tblClientes as c with(nolock) where c.idempresa = {0}  and c.idSucursal = {1} order by clave desc ", iIdEmpresa, iIdSucursal));
                    if (res != null && res != DBNull.Value && (int)res > 0) {
                        clave = (int)res;
                    }
                }

                // The customer is fetched with whichever clave survived the step above.
                Cliente cliente = _servicioCliente.ObtenerClienteSoloIDs(iIdEmpresa, iIdSucursal, clave);
                if (cliente != null) {
                    return new JsonDataResult(JsonManager.ConvertObjectToJSON(cliente, string.Empty));
                } else {
                    // Callers tell a miss from a hit by the leading "false|" prefix rather than by
                    // HTTP status.
                    return new JsonDataResult("false|No se encontro al Cliente}");
                }
            } catch (Exception ex) {
                log4net.ILog log = log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString());
                log.Error(ex);
                // Any exception is logged against the request URL and the current transaction is
                // rolled back before the error text is returned as "false|'message'".
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);

                return new JsonDataResult("false|'" + ex.Message + "'");
            }
        }


        [TransaccionSinBloqueos()]
        public ActionResult ObtenerInformacionCreditoCliente(int idcliente, int idEmpresa) {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos _servicioBaseDatos = (IServiciosBaseDatos)((IObjectFactory)context).GetObject("ServiciosBaseDatos");

            // Total owed is charges minus credits on uncancelled lines of account type 2 in the
            // company, for the customer or any customer whose idClienteCabecera points to it. Not
            // yet due applies the same filter to lines due after GETDATE(). Overdue is total minus
            // not yet due, and available is the limit times 1000 minus total. For example, a limit
            // of 50, total 30000 and not yet due 10000 give 50000, 20000 overdue and 20000
            // available.
            string consulta = string.Format(@"
                                  DECLARE @totalAdeudo as decimal(18,6)
                                  DECLARE @PorVencer as decimal(18,6)
                                  DECLARE @Vencido as decimal(18,6)
                                  DECLARE @Disponible as decimal(18,6)
                                  DECLARE @LimiteCredito as decimal(18,6)
                                  --total adeudo
                                  set @totalAdeudo = isnull((
                                  select 
                                  isnull(sum(det.importeCargo),0) - isnull(sum(det.importeAbono),0)
                                  from tblMovimientosCXCDetalle det with(nolock)
                                  inner join tblMovimientosCXC mov with(nolock) on mov.id = det.idMovimientoCXC
                                  inner join tblCuentasDeCuentasPorCobrar cxc with(nolock) on cxc.id = det.idcxc
                                  where cxc.idTipoCuentaPorCobrar = 2 and (det.idCliente = {0} or det.idCliente in(select id from tblClientes with(nolock) where idClienteCabecera = {0})) and mov.idEmpresa = {1} and det.fechaCancelacion is null
                                  ),0)
                                  --por vencer
                                  set @PorVencer = isnull((
                                  select 
                                  isnull(sum(det.importeCargo),0) - isnull(sum(det.importeAbono),0)
                                  from tblMovimientosCXCDetalle det  with(nolock)
                                  inner join tblMovimientosCXC mov with(nolock) on mov.id = det.idMovimientoCXC
                                  inner join tblCuentasDeCuentasPorCobrar cxc with(nolock) on cxc.id = det.idcxc
                                  where cxc.idTipoCuentaPorCobrar = 2 and  (det.idCliente = {0}  or det.idCliente in(select id from tblClientes with(nolock) where idClienteCabecera = {0})  )
                                    and mov.idEmpresa = {1} and det.fechaCancelacion is null
                                    and det.fechaVencimiento > GETDATE()
                                  ),0)

                                  set @LimiteCredito = (select isnull(c.limiteCredito,0) *1000 from tblclientes c where c.id = {0})
                                  set @Vencido = @totalAdeudo - @PorVencer
                                  set @Disponible = @LimiteCredito - @totalAdeudo

                                  select @LimiteCredito, @totalAdeudo,@Vencido,@PorVencer,@Disponible, (select fp.nombre from tblclientes c with(nolock) inner join tblFormasPago fp with(nolock) on c.idFormaPago = fp.id where c.id = {0})", idcliente, idEmpresa);


            // This query uses the connection string directly, not the transaction from the
            // request.
            DataTable table = _servicioBaseDatos.ObtenerDataTable(sm.cadenaConexion, consulta);

            decimal limitecredito = 0;
            decimal totalAdeudo = 0;
            decimal vencido = 0;
            decimal porvencer = 0;
            decimal disponible = 0;
            string formapagocliente = "";
            // The batch ends in a SELECT with no FROM, which returns one row. The zero and empty
            // defaults apply only when the table has no rows.
            if (table.Rows.Count > 0) {
                limitecredito = (decimal)table.Rows[0][0];
                totalAdeudo = (decimal)table.Rows[0][1];
                vencido = (decimal)table.Rows[0][2];
                porvencer = (decimal)table.Rows[0][3];
                disponible = (decimal)table.Rows[0][4];
                formapagocliente = table.Rows[0][5].ToString();
            }
            // The fields are joined in a fixed order (limit, owed, overdue, not yet due,
            // available, payment form), for example "50000|30000|20000|10000|20000|Contado", so
            // callers split on the pipe by position.
            return new JsonDataResult(string.Format("{0}|{1}|{2}|{3}|{4}|{5}", limitecredito, totalAdeudo, vencido, porvencer, disponible, formapagocliente));
        }
    }
}
