/*
 * Serves the treasury screens that reconcile a company's own bank movements against the bank
 * statement, reading and writing rows of tblConciliacionesBancarias. Some actions build SQL text
 * and run it through the "ServiciosBaseDatos" service on the SqlTransaction for
 * sm.currentDataBase; others hand the work to "ServiciosMovimientoTesoreria" or
 * "ServiciosIndicacionConciliacion", all fetched from the Spring application context on each call.
 * Text and id lists are passed through EscaparTextoSql or FiltrarIdsSql before being spliced into
 * SQL. Results come back as hand-built JSON envelopes of the form {success, message}, and lists
 * are Base64-encoded inside message. Every public action carries [SessionPerRequestFilter], and
 * the direct-SQL actions ask it for the request's current transaction.
 */
namespace SuperADMINISTRADOR.Web.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Web.Mvc;
    using VelleLio.Base.ActionFilters;
    using VelleLio.Base.Data;
    using VelleLio.Base.Security;
    using VelleLio.Base.View;
    using VelleLio.CFDI.Core.Interfaces;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using log4net;
    using Spring.Context;
    using Spring.Context.Support;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;

    public partial class TesoreriaController : SuperADMINISTRADOR.Web.Controllers.SuperAdminController
    {

        /// <summary>
        /// obtiene la cuenta de transferencia del objeto.
        /// </summary>
        /// <param name="_item"></param>
        /// <returns></returns>
        private SuperADMINISTRADOR.Core.BusquedaTransferenciaResultado ObtenerCuentasTransferencia(BusquedaTransferenciaResultado _item)
        {
            // Fills the display strings on the item and returns that same instance. Layout picks
            // the origin bank's format, and BancoSAT picks how the destination is written. When
            // the destination is on the layout's own bank, branch and account are shown; otherwise
            // the SAT bank name and the CLABE are shown.
            switch (_item.Layout)
            {
                case 1:
                    // Example for layout 1 with BancoSAT 7: the branch test fails, so
                    // CuentaTransferencia becomes "<BancoSATNombre>: CLABE: <Clabe>".
                    if (_item.BancoSAT == 2)
                    {
                        _item.CuentaTransferencia = string.Format("Banamex: Sucursal: {0}, Cuenta: {1}", _item.SucursalBancoDestino, _item.CuentaBancoDestino);
                    }
                    else
                    {
                        _item.CuentaTransferencia = string.Format("{0}: CLABE: {1}", _item.BancoSATNombre, _item.Clabe);
                    }

                    // The origin account is set for layouts 1, 4 and 5 only. Layouts 2 and 3 set
                    // just the destination, and any other layout value falls to default and leaves
                    // both strings as they were.
                    _item.CuentaTransferenciaOrigen = string.Format("Banamex: Sucursal: {0}, Cuenta: {1}", _item.SucursalBanco, _item.CuentaBanco);
                    break;
                // Layouts 2 and 3 follow the same branch-or-CLABE rule as layout 1, each with its
                // own bank label and BancoSAT value, but they never write
                // CuentaTransferenciaOrigen.
                case 2:
                    if (_item.BancoSAT == 12)
                    {
                        _item.CuentaTransferencia = string.Format("Bancomer: Sucursal: {0}, Cuenta: {1}", _item.SucursalBancoDestino, _item.CuentaBancoDestino);
                    }
                    else
                    {
                        _item.CuentaTransferencia = string.Format("{0}: CLABE: {1}", _item.BancoSATNombre, _item.Clabe);
                    }

                    break;
                case 3:
                    if (_item.BancoSAT == 14)
                    {
                        _item.CuentaTransferencia = string.Format("Santander: Sucursal: {0}, Cuenta: {1}", _item.SucursalBancoDestino, _item.CuentaBancoDestino);
                    }
                    else
                    {
                        _item.CuentaTransferencia = string.Format("{0}: CLABE: {1}", _item.BancoSATNombre, _item.Clabe);
                    }

                    break;
                case 4:
                    if (_item.BancoSAT == 21)
                    {
                        _item.CuentaTransferencia = string.Format("HSBC: Cuenta: {0}", _item.CuentaBancoDestino);
                    }
                    else
                    {
                        // Unlike the other layouts, this fallback labels the Clabe value as either
                        // a CLABE or a card number.
                        _item.CuentaTransferencia = string.Format("{0}: CLABE / No. Tarjeta: {1}", _item.BancoSATNombre, _item.Clabe);
                    }

                    _item.CuentaTransferenciaOrigen = string.Format("HSBC: Sucursal: {0}, Cuenta: {1}", _item.SucursalBanco, _item.CuentaBanco);
                    break;
                // Layout 5 writes only the origin, so CuentaTransferencia keeps whatever value the
                // caller already had.
                case 5:
                    _item.CuentaTransferenciaOrigen = string.Format("BANORTE: Sucursal: {0}, Cuenta: {1}", _item.SucursalBanco, _item.CuentaBanco);
                    break;
                default:
                    break;
            }

            return _item;
        }

        /// <summary>
        /// escapa un valor de texto para usarlo dentro de una cadena sql.
        /// </summary>
        /// <param name="valor"></param>
        /// <returns></returns>
        private static string EscaparTextoSql(object valor)
        {
            // Convert.ToString turns a null argument into an empty string, and the ternary maps a
            // null result to an empty string as well, so callers always get a string back.
            string texto = Convert.ToString(valor);
            // Doubles each single quote so the value stays inside the quoted SQL literal it is
            // spliced into. For example, O'Neil becomes O''Neil. No other characters are changed.
            return texto == null ? string.Empty : texto.Replace("'", "''");
        }

        /// <summary>
        /// deja solo los ids numericos de una lista separada por comas.
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        private static string FiltrarIdsSql(string ids)
        {
            // A null list yields an empty string rather than throwing.
            if (ids == null)
            {
                return string.Empty;
            }

            List<string> validos = new List<string>();
            // Splits on commas only. Empty pieces, such as one left by a trailing comma, fail the
            // parse and are dropped.
            foreach (string parte in ids.Split(','))
            {
                long id;
                // Each piece is trimmed and parsed as a long, so anything that is not a whole
                // number is discarded. For example, " 12, abc,007 ," keeps 12 and 7.
                if (long.TryParse(parte.Trim(), out id))
                {
                    // Writes the parsed value rather than the raw text, which normalises the id.
                    // For example, "007" becomes "7" and "+5" becomes "5".
                    validos.Add(id.ToString());
                }
            }

            // Rejoins the kept ids with commas, with no spaces. An input with no valid id gives an
            // empty string, which leaves the caller's IN list empty.
            return string.Join(",", validos.ToArray());
        }

        /// <summary>
        /// obtiene las indicaciones de conciliacion
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <param name="idSucursal"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerIndicacionesConciliacion(int idEmpresa, int idSucursal)
        {
            try
            {
                var appCtx = ContextRegistry.GetContext();
                // The service is looked up by name from the Spring context on every request, so
                // changing the object name in the context configuration breaks this action.
                var _serv = (IServiciosIndicacionConciliacion)appCtx.GetObject("ServiciosIndicacionConciliacion");
                var _ind = _serv.ObtenerIndicacionesConciliacion(idEmpresa, idSucursal);
                // The result is serialized to JSON and then Base64-encoded, so any quotes in the
                // data cannot end the single-quoted message value. The client must decode it
                // before parsing.
                return new JsonDataResult("{success:true, message:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(_ind, string.Empty)) + "'}");
            }
            catch (Exception e)
            {
                // The log4net logger is named after the request URL, so entries are grouped by
                // endpoint.
                ILog logger = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                logger.Error(e);
                // Rolls back the current transaction for sm.currentDataBase before replying, so
                // nothing the failed call wrote through it is committed. The exception text is
                // then returned as the message.
                VelleLio.Base.Data.NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + e.Message + "'}");
            }
        }

        /// <summary>
        /// actualiza los movimientos del estado de cuenta conciliacion
        /// </summary>
        /// <param name="movNosotros"></param>
        /// <param name="movEllos"></param>
        /// <param name="fechaInicio"></param>
        /// <param name="fechaFin"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult updateMovimientosEstadoCuentaConciliacion(
            string movNosotros,
            string movEllos,
            string fechaInicio,
            string fechaFin)
        {
            try
            {
                var appCtx = ContextRegistry.GetContext();

                var _serv = (IServiciosMovimientoTesoreria)appCtx.GetObject("ServiciosMovimientoTesoreria");
                // All four values are passed through as the client sent them, and any parsing or
                // validation is left to the service.
                var icObject = _serv.updateMovimientosEstadoCuentaConciliacion(
                movNosotros,
                movEllos,
                fechaInicio,
                fechaFin
                );

                // The service's return value is handed straight to JsonDataResult, without the
                // success envelope the other actions build.
                return new JsonDataResult(icObject);
            }
            catch (Exception e)
            {
                ILog logger = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                logger.Error(e);
                VelleLio.Base.Data.NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + e.Message + "'}");
            }
        }

        /// <summary>
        /// guarda y actualiza un movimiento estado de cuenta conciliacion.
        /// </summary>
        /// <param name="_mov"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarMovEstadoCuentaConciliacion(string _mov)
        {
            string _result = "";
            string _sql = "";
            // Holds the SQL literal for the reconciliation date. It stays the bare word null when
            // FechaConciliacion is missing, so the column is written as NULL.
            string strFechaConciliado = "null";

            // The payload is Base64 text that decodes to JSON for a ConciliacionBancaria. Decoding
            // happens outside the try, so a malformed payload throws out of the action instead of
            // returning the failure envelope.
            ConciliacionBancaria _c = (ConciliacionBancaria)JsonManager.ConvertJsonToObject(typeof(ConciliacionBancaria), EncryptionHelper.Base64Decode(_mov));

            var appCtx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos _serviciosDB = (IServiciosBaseDatos)appCtx.GetObject("ServiciosBaseDatos");

            // Both the update and the insert run on the request's current transaction, so they
            // commit or roll back together with the rest of the request.
            SqlTransaction trans =
            VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            try
            {
                if (_c.FechaConciliacion != null)
                {
                    // Dates are written as quoted yyyyMMdd strings. A date with year Y, month M
                    // and day D becomes 'YYYYMMDD', which SQL Server reads the same way whatever
                    // its language settings.
                    strFechaConciliado = "'" + Convert.ToDateTime(_c.FechaConciliacion).ToString("yyyyMMdd") + "'";
                }
                // An Id of zero marks a new row that gets inserted. Any other Id updates the
                // existing row with that id.
                if (_c.Id != 0)
                {
                    // Every column is rewritten from the object except idSerie, which is set only
                    // on insert. Fecha.Value, Empresa, Sucursal and Ct must not be null; if any is
                    // null, the exception is caught and the generic failure message is returned.
                    _sql = "update tblConciliacionesBancarias set " +
                        " idEmpresa = " + _c.Empresa.Id +
                        ", idSucursal = " + _c.Sucursal.Id +
                        ", fecha = '" + _c.Fecha.Value.ToString("yyyyMMdd") + "', " +
                        "fechaConciliado = " + strFechaConciliado + ", " +
                        "referencia = '" + EscaparTextoSql(_c.Referencia) + "', " +
                        "concepto = '" + EscaparTextoSql(_c.Concepto) + "', " +
                        "poliza = '" + EscaparTextoSql(_c.Poliza) + "', " +
                        "saldoAnterior = " + _c.SaldoAnterior + ", " +
                        "cargo = " + _c.Cargo + ", " +
                        "abono =" + _c.Abono + ", " +
                        "conciliado =" + (_c.Conciliado == true ? "1" : "0") + ", " +
                        "tipo =" + _c.Tipo + ", " +
                        "idCT =" + _c.Ct.Id + ", " +
                        "numeroCheque =" + _c.NumeroCheque + ", " +
                        "numRef ='" + EscaparTextoSql(_c.NumRef) + "', " +
                        "orden = " + _c.Orden + ", " +
                        "totalCargoNosotros =" + _c.TotalCargoNosotros + ", " +
                        "totalAbonoNosotros = " + _c.TotalAbonoNosotros + ", " +
                        "totalCargoEllos = " + _c.TotalCargoEllos + ", " +
                        "totalAbonoEllos = " + _c.TotalAbonoEllos + ", " +
                        "automatica = " + (_c.Automatica == true ? "1" : "0") +
                        " where id = " + _c.Id;
                    // An update that matches no row still reaches the success branch, because the
                    // number of affected rows is never checked.
                    _serviciosDB.ExecuteNonQuery(_sql, trans);
                }
                else
                {
                    // New rows always store automatica as 0, whatever the object carries. The
                    // trailing select @@identity returns the generated id in the same batch.
                    _sql = "insert into tblConciliacionesBancarias (" +
                        "idEmpresa," +
                        "idSucursal," +
                        "idSerie," +
                        "fecha," +
                        "fechaConciliado, " +
                        "referencia," +
                        "concepto," +
                        "poliza," +
                        "saldoAnterior," +
                        "cargo," +
                        "abono," +
                        "conciliado," +
                        "tipo," +
                        "idCT," +
                        "numeroCheque," +
                        "numRef," +
                        "orden," +
                        "totalCargoNosotros," +
                        "totalAbonoNosotros," +
                        "totalCargoEllos," +
                        "totalAbonoEllos," +
                        "automatica) " +
                        "values ( " +
                        _c.Empresa.Id + " , " +
                        _c.Sucursal.Id + "," +
                        _c.Serie.Id + ",'" +
                        _c.Fecha.Value.ToString("yyyyMMdd") + "'," +
                        strFechaConciliado + ",'" +
                        EscaparTextoSql(_c.Referencia) + "','" +
                        EscaparTextoSql(_c.Concepto) + "','" +
                        EscaparTextoSql(_c.Poliza) + "'," +
                        _c.SaldoAnterior + "," +
                        _c.Cargo + "," +
                        _c.Abono + "," +
                        (_c.Conciliado == true ? 1 : 0) + "," +
                        _c.Tipo + "," +
                        _c.Ct.Id + "," +
                        _c.NumeroCheque + ",'" +
                        EscaparTextoSql(_c.NumRef) + "'," +
                        _c.Orden + "," +
                        _c.TotalCargoNosotros + "," +
                        _c.TotalAbonoNosotros + "," +
                        _c.TotalCargoEllos + "," +
                        _c.TotalAbonoEllos + ",0); select @@identity; ";
                    // ObtenerDataTable is used instead of ExecuteNonQuery because the batch must
                    // return the identity value as a result set.
                    DataTable _d = _serviciosDB.ObtenerDataTable(trans, _sql);
                    // The first cell of the first row holds the new identity. It is parsed as int
                    // and written back to the object so the response can report it.
                    _c.Id = int.Parse(_d.Rows[0][0].ToString());
                }
                // On success the message carries the row id, either the one that was updated or
                // the one just created, so the client can track the row.
                _result = "{success:true, message:'" + _c.Id.ToString() + "'}";
            }
            catch
            {
                // Every exception in the try collapses into this fixed message. Nothing is logged
                // or rolled back here, unlike the service-backed actions.
                _result = "{success:false, message:'No se pudieron actualizar'}";
            }

            
            return new JsonDataResult(_result);
        }

        /// <summary>
        /// elimina un mov del estado de cuenta conciliacion
        /// </summary>
        /// <param name="idmov"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult EliminarMovimientosEstadoCuentaConciliacion(int idmov)
        {
            string _result = "";
            var appCtx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos _serviciosDB = (IServiciosBaseDatos)appCtx.GetObject("ServiciosBaseDatos");
           

            SqlTransaction trans =
            VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            try
            {
                string sql = "";
                // Deletes at most the one row with that id. A missing id still reports success,
                // because affected rows are not checked.
                sql = "delete tblConciliacionesBancarias where id = " + idmov;
                _serviciosDB.ExecuteNonQuery(sql, trans);
                
                _result = "{success:true, message:'Listo'}";
            }
            catch
            {
                _result = "{success:false, message:'No se pudieron actualizar'}";
            }


            return new JsonDataResult(_result);
        }

        /// <summary>
        /// Obtiene el saldo anterior de la conciliacion.
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <param name="idSucursal"></param>
        /// <param name="idCT"></param>
        /// <param name="idSerie"></param>
        /// <param name="fechaInicio"></param>
        /// <param name="fechaFin"></param>
        /// <param name="tipo"></param>
        /// <returns></returns>

        [SessionPerRequestFilter]
        public ActionResult ObtenerSaldoAntNosotrosConc(int idEmpresa, int idSucursal, int idCT, int idSerie, string fechaInicio, string fechaFin, int tipo)
        {
            string _result = "";
            var appCtx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos _serviciosDB = (IServiciosBaseDatos)appCtx.GetObject("ServiciosBaseDatos");

            SqlTransaction trans =
            VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            try
            {
                string sql = "";
                decimal SaldoAntNosotros = 0;
                // Finds a positive saldoAnterior for one company, branch, account, series and
                // tipo. Style 112 turns fecha into yyyymmdd text, so fechaInicio and fechaFin must
                // be yyyyMMdd strings; they are compared as text. For example, 20240105 falls
                // between 20240101 and 20240131.
                sql = "select top 1 saldoAnterior from tblConciliacionesBancarias where  saldoAnterior > 0 and tipo = " + tipo + " and " +
                    " idEmpresa =  " + idEmpresa + " and idSucursal = " + idSucursal +
                    " and idCT  = " + idCT + " and idSerie = " + idSerie +
                    " and (convert(varchar,fecha,112) between '" + EscaparTextoSql(fechaInicio) + "' and '" + EscaparTextoSql(fechaFin) + "') ";

                _serviciosDB.ExecuteNonQuery(sql, trans);
                // The rows are read from this call's DataTable.
                DataTable dt = _serviciosDB.ObtenerDataTable(trans, sql);

                // With top 1 there is at most one row. When no row matches, the value stays 0, so
                // the client cannot tell "no balance" apart from a balance of zero.
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        SaldoAntNosotros = decimal.Parse(dr[0].ToString());
                    }

                }
               
                // The success reply is just the JSON of the number, with no {success, message}
                // envelope. Only the failure path uses the envelope.
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(SaldoAntNosotros, ""));
            }
            catch
            {
                _result = "{success:false, message:'No se pudieron actualizar'}";
            };

            return new JsonDataResult(_result);
        }

        /// <summary>
        /// Guarda la actualizacion del saldo anterior.
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <param name="idSucursal"></param>
        /// <param name="idCT"></param>
        /// <param name="idSerie"></param>
        /// <param name="fechaInicio"></param>
        /// <param name="fechaFin"></param>
        /// <param name="SaldoAnterior"></param>
        /// <param name="tipo"></param>
        /// <returns></returns> 
        [SessionPerRequestFilter]
        public ActionResult GuardarSaldoAntConc(int idEmpresa, int idSucursal, int idCT, int idSerie, string fechaInicio, string fechaFin, string SaldoAnterior, int tipo)
        {

            string _result = "";
            var appCtx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos _serviciosDB = (IServiciosBaseDatos)appCtx.GetObject("ServiciosBaseDatos");

            SqlTransaction trans =
            VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            try
            {
                string sql = "";
                // The placeholders are out of order: {7} is idSerie, and {5}/{6} are the escaped
                // dates. decimal.Parse uses the server culture, and text that is not a number
                // throws, which the catch turns into the failure message.
                sql = String.Format("update tblConciliacionesBancarias set saldoAnterior={0} where tipo={1} and idEmpresa={2} and idSucursal={3} and idCT={4} and idSerie={7} and (convert(varchar,fecha,112) between '{5}' and '{6}'); ", decimal.Parse(SaldoAnterior), tipo, idEmpresa, idSucursal, idCT, EscaparTextoSql(fechaInicio), EscaparTextoSql(fechaFin), idSerie);
                 // Overwrites saldoAnterior on every matching row of that tipo in the date range,
                 // not just one row. This keeps later reads by ObtenerSaldoAntNosotrosConc
                 // consistent whichever row they pick.
                 _serviciosDB.ExecuteNonQuery(sql, trans);

                _result = "{success:true, message:'Listo'}";
            }
            catch
            {
                _result = "{success:false, message:'No se pudieron actualizar'}";
            }


            return new JsonDataResult(_result);
        }

        /// <summary>
        /// desconciliar los movimientos de un estado de cuenta de conciliacion.
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <param name="idSucursal"></param>
        /// <param name="idCT"></param>
        /// <param name="idSerie"></param>
        /// <param name="fechaInicio"></param>
        /// <param name="fechaFin"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult DesconciliarMovimientosEstadoCuentaConciliacion(int idEmpresa, int idSucursal, int idCT, int idSerie, string fechaInicio, string fechaFin)
        {
            string _result = "";
            var appCtx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos _serviciosDB = (IServiciosBaseDatos)appCtx.GetObject("ServiciosBaseDatos");
            

            SqlTransaction trans =
            VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            try
            {
                string sql = "";
                // Clears the reconciliation marks (numRef 0, fechaConciliado NULL, conciliado 0)
                // on reconciled rows of that account and series. A row qualifies when either its
                // reconciliation date or its own date is in the range. Here the columns are
                // compared to the strings directly, not through convert style 112.
                sql = "update tblConciliacionesBancarias set numRef=0,fechaConciliado=null,conciliado=0  where idEmpresa =  " + idEmpresa + " and idSucursal = " + idSucursal +
                    " and idCT  = " + idCT + " and idSerie=" + idSerie +
                    " and (fechaConciliado between '" + EscaparTextoSql(fechaInicio) + "' and '" + EscaparTextoSql(fechaFin) + "' or fecha between '" + EscaparTextoSql(fechaInicio) + "' and '" + EscaparTextoSql(fechaFin) + "') and conciliado = 1";

                _serviciosDB.ExecuteNonQuery(sql, trans);

                _result = "{success:true, message:'Listo'}";
            }
            catch
            {
                _result = "{success:false, message:'No se pudieron actualizar'}";
            }


            return new JsonDataResult(_result);
        }

        /// <summary>
        /// guarda los movimientos del estado de cuenta conciliacion
        /// </summary>
        /// <param name="idCuenTeso"></param>
        /// <param name="movNosotros"></param>
        /// <param name="monEllos"></param>
        /// <param name="fechaInicio"></param>
        /// <param name="fechaFin"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult GuardarMovimientosEstadoCuentaConciliacion(int idEmp, int idSuc, int idCuenTeso,  int idSerie, string movNosotros, string monEllos, string fechaInicio, string fechaFin, string movAnteriores, string SaldoAnterior, string SaldoAnteriorEllos, string totalCargosNosotros, string totalAbonosNosotros, string totalCargosEllos, string totalAbonosEllos, int tabSeleccionado)
        {
            try
            {
                var appCtx = ContextRegistry.GetContext();

                var _serviciosMovimientoTesoreria = (IServiciosMovimientoTesoreria)appCtx.GetObject("ServiciosMovimientoTesoreria");

                // The service saves both sides in one call and returns the ids the client should
                // drop from its grids.
                var lstIdsEliminar = _serviciosMovimientoTesoreria.GuardarMovimientosEstadoCuentaConciliacion(idEmp, idSuc, idCuenTeso,  idSerie, movNosotros, monEllos, fechaInicio, fechaFin, movAnteriores, SaldoAnterior, SaldoAnteriorEllos, totalCargosNosotros, totalAbonosNosotros, totalCargosEllos, totalAbonosEllos, tabSeleccionado);

                string res = "";
                // An empty list leaves message empty, so the client must treat an empty message as
                // "nothing to remove" rather than as Base64 data.
                if (lstIdsEliminar.Count > 0)
                {
                    res = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(lstIdsEliminar, ""));
                }

                return new JsonDataResult("{success:true, message:'" + res + "'}");
            }
            catch (Exception e)
            {
                ILog logger = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                logger.Error(e);
                VelleLio.Base.Data.NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + e.Message + "'}");
            }
        }

        [SessionPerRequestFilter]
        public ActionResult GuardarMovimientosEstadoCuentaConciliacionNosotros(int idEmp, int idSuc, int idCuenTeso, int idSerie, string movNosotros, string fechaInicio, string fechaFin, string SaldoAnterior, string totalCargosNosotros, string totalAbonosNosotros)
        {
            try
            {
                var appCtx = ContextRegistry.GetContext();

                var _serviciosMovimientoTesoreria = (IServiciosMovimientoTesoreria)appCtx.GetObject("ServiciosMovimientoTesoreria");

                var lstIdsEliminar = _serviciosMovimientoTesoreria.GuardarMovimientosEstadoCuentaConciliacionNosotros(idEmp, idSuc, idCuenTeso, idSerie, movNosotros, fechaInicio, fechaFin, SaldoAnterior, totalCargosNosotros, totalAbonosNosotros);

                string res = "";
                if (lstIdsEliminar.Count > 0)
                {
                    res = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(lstIdsEliminar, ""));
                }

                // Only the year and month of fechaInicio are used, so a range that crosses months
                // is repaired for its first month only.
                DateTime myfechaInicio = ObtenerFechaString(fechaInicio); 
                // Runs after the save so the repair works on the rows just written. If it throws,
                // the catch rolls back the current transaction, although the save has already
                // returned.
                _serviciosMovimientoTesoreria.RepararConciliacionesBancarias(idEmp, idSuc, idCuenTeso, idSerie, myfechaInicio.Year, myfechaInicio.Month);

                return new JsonDataResult("{success:true, message:'" + res + "'}");
            }
            catch (Exception e)
            {
                ILog logger = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                logger.Error(e);
                VelleLio.Base.Data.NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + e.Message + "'}");
            }
        }

        [SessionPerRequestFilter]
        public ActionResult GuardarMovimientosEstadoCuentaConciliacionEllos(int idEmp, int idSuc, int idCuenTeso, int idSerie, string monEllos, string fechaInicio, string fechaFin, string SaldoAnteriorEllos, string totalCargosEllos, string totalAbonosEllos)
        {
            try
            {
                var appCtx = ContextRegistry.GetContext();

                var _serviciosMovimientoTesoreria = (IServiciosMovimientoTesoreria)appCtx.GetObject("ServiciosMovimientoTesoreria");

                // Same flow as the combined save but for the statement side only, and no repair
                // step follows it.
                var lstIdsEliminar = _serviciosMovimientoTesoreria.GuardarMovimientosEstadoCuentaConciliacionEllos(idEmp, idSuc, idCuenTeso, idSerie,  monEllos, fechaInicio, fechaFin, SaldoAnteriorEllos, totalCargosEllos, totalAbonosEllos);

                string res = "";
                if (lstIdsEliminar.Count > 0)
                {
                    res = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(lstIdsEliminar, ""));
                }

                return new JsonDataResult("{success:true, message:'" + res + "'}");
            }
            catch (Exception e)
            {
                ILog logger = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                logger.Error(e);
                VelleLio.Base.Data.NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + e.Message + "'}");
            }
        }

        /// <summary>
        /// desconciliar los movimientos de un estado de cuenta de conciliacion por los ids.
        /// </summary>
        /// <param name="idsDesconciliar"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult DesconciliarMovimientosEstadoCuentaConciliacionPorIds(string idsDesconciliar)
        {
            string _result = "";
            var appCtx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos _serviciosDB = (IServiciosBaseDatos)appCtx.GetObject("ServiciosBaseDatos");


            SqlTransaction trans =
            VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            try
            {
                string sql = "";
                // Only the numeric ids that survive FiltrarIdsSql reach the IN list. For example,
                // "4,x,9" becomes "id in (4,9)".
                sql = "update tblConciliacionesBancarias set numRef=0,fechaConciliado=null,conciliado=0  where id in (" + FiltrarIdsSql(idsDesconciliar) + ")";

                _serviciosDB.ExecuteNonQuery(sql, trans);

                _result = "{success:true, message:'Listo'}";
            }
            catch
            {
                _result = "{success:false, message:'No se pudieron actualizar'}";
            }


            return new JsonDataResult(_result);
        }


        /// <summary>
        /// desconciliar por referencia
        /// </summary>
        /// <param name="idEmp"></param>
        /// <param name="idSuc"></param>
        /// <param name="idCuenTeso"></param>
        /// <param name="fechaInicio"></param>
        /// <param name="fechaFin"></param>
        /// <param name="numRef"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult DesconciliarMovimientosDelPeriodoPorReferencia(int idEmp, int idSuc, int idCuenTeso, int idSerie, string fechaInicio, string fechaFin, int numRef)
        {
            try
            {
                var appCtx = ContextRegistry.GetContext();

                var _serviciosMovimientoTesoreria = (IServiciosMovimientoTesoreria)appCtx.GetObject("ServiciosMovimientoTesoreria");
                // The service decides which reconciled movements in the period share numRef and
                // clears them.
                var icObject = _serviciosMovimientoTesoreria.DesconciliarMovimientosDelPeriodoPorReferencia(idEmp, idSuc, idCuenTeso, idSerie,  fechaInicio, fechaFin, numRef);

                // The service result is placed unencoded inside the single-quoted message.
                return new JsonDataResult("{success:true,message:'" + icObject + "'}");
            }
            catch (Exception e)
            {
                ILog logger = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                logger.Error(e);
                VelleLio.Base.Data.NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + e.Message + "'}");
            }
        }

        /// <summary>
        /// eliminar conciliacion bancaria
        /// </summary>
        /// <param name="idConciliacion"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult EliminarConciliacionBancaria(
            long idConciliacion)
        {
            var appCtx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos _serviciosDB = (IServiciosBaseDatos)appCtx.GetObject("ServiciosBaseDatos");
            
            // No try/catch surrounds this work, so a database error escapes the action with no
            // logging and no rollback here.
            SqlTransaction trans =
            VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // The long id is formatted with ToString, so only digits and an optional minus sign
            // can reach the SQL.
            _serviciosDB.ExecuteNonQuery("delete tblConciliacionesBancarias where id = " + idConciliacion.ToString() + ";", trans);

            return new JsonDataResult("{success:true'}");
        }

        /// <summary>
        /// obtiene los movimientos del periodo conciliados
        /// </summary>
        /// <param name="idEmp"></param>
        /// <param name="idSuc"></param>
        /// <param name="idCuenTeso"></param>
        /// <param name="idSerie"></param>
        /// <param name="fechaInicio"></param>
        /// <param name="fechaFin"></param>
        /// <param name="tipo"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerMovimientosDelPeriodoConciliados(int idEmp, int idSuc, int idCuenTeso, int idSerie, string fechaInicio, string fechaFin, int tipo, bool NoMostrarTooltip = true)
        {
            try
            {
                var appCtx = ContextRegistry.GetContext();

                var _serviciosMovimientoTesoreria = (IServiciosMovimientoTesoreria)appCtx.GetObject("ServiciosMovimientoTesoreria");
                var icObject = _serviciosMovimientoTesoreria.ObtenerMovimientosDelPeriodoConciliados(idEmp, idSuc, idCuenTeso,  idSerie, fechaInicio, fechaFin, tipo,NoMostrarTooltip);
                // An empty result is reported as success:false with a message, so clients must not
                // read that flag as a server error.
                if (icObject.Count > 0)
                {
                    // Serialized and then Base64-encoded so the JSON can sit inside the
                    // single-quoted message.
                    string _json = JsonManager.ConvertObjectToJSON(icObject, string.Empty);
                    _json = EncryptionHelper.Base64Encode(_json);

                    return new JsonDataResult("{success:true, message:'" + (_json) + "'}");
                }
                else
                {
                    return new JsonDataResult("{success:false,message:'No se encontraron Movimientos en el Rango indicado'}");
                }
            }
            catch (Exception e)
            {
                ILog logger = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                logger.Error(e);
                VelleLio.Base.Data.NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + e.Message + "'}");
            }
        }
        /// <summary>
        /// exporta los archivos a csv de la conciliacion.
        /// </summary>
        /// <param name="idEmp"></param>
        /// <param name="idSuc"></param>
        /// <param name="idCuenTeso"></param>
        /// <param name="idSerie"></param>
        /// <param name="fechaInicio"></param>
        /// <param name="fechaFin"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ExportarMovimientosDelPeriodoConciliados(int idEmp, int idSuc, int idCuenTeso, int idSerie, string fechaInicio, string fechaFin)
        {
            // The archive is named after the two date strings. For example, fechaInicio "A" and
            // fechaFin "B" give RespaldoBD\A_B.zip under the application's base directory.
            string strFile = fechaInicio + "_" + fechaFin;
            string filePath = string.Format("{0}{1}{2}.zip", AppDomain.CurrentDomain.BaseDirectory.ToString(), "RespaldoBD\\", strFile);
            string carpetaRespaldo = System.IO.Path.GetFullPath(string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory.ToString(), "RespaldoBD\\"));
            // Both paths are resolved to full form and the archive must stay under RespaldoBD. A
            // date value like "..\..\x" resolves outside that folder and is refused before any
            // file is touched.
            if (!System.IO.Path.GetFullPath(filePath).StartsWith(carpetaRespaldo, StringComparison.OrdinalIgnoreCase))
            {
                return new JsonDataResult("{success:false,message:'Rango de fechas no valido'}");
            }

            // An earlier archive with the same name is deleted so Save writes a fresh file instead
            // of failing or mixing in old entries.
            if (System.IO.File.Exists(filePath))
            {
                System.IO.File.Delete(filePath);
            }

            Ionic.Zip.ZipFile zipFile = new Ionic.Zip.ZipFile();

            // Adds one CSV for each tipo 0, 1 and 2, in that order. The empty directory argument
            // places each file at the root of the archive.
            zipFile.AddFile(CrearArhivoCSVConciliacion(idEmp, idSuc, idCuenTeso, idSerie, fechaInicio, fechaFin, 0), "");
            zipFile.AddFile(CrearArhivoCSVConciliacion(idEmp, idSuc, idCuenTeso, idSerie, fechaInicio, fechaFin, 1), "");
            zipFile.AddFile(CrearArhivoCSVConciliacion(idEmp, idSuc, idCuenTeso, idSerie, fechaInicio, fechaFin, 2), "");

            // Nothing is written to disk until this call, so if building a CSV fails, no partial
            // zip is left at filePath.
            zipFile.Save(filePath);

            // Returns the archive's path relative to the site root, with a forward slash, so the
            // client can download it.
            return new JsonDataResult("{success:true,message:'RespaldoBD/" + strFile + ".zip'}");
        }


    }
}
