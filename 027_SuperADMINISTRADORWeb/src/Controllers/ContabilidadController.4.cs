/*
 * Serves the accounting screens' journal-entry (póliza) requests: it saves, reorders and deletes
 * detail lines, looks up, saves, prints and deletes entries, reads ledger accounts, cost centers
 * and CapturasSAT records, and refreshes balances. Each action resolves its services by name from
 * the Spring application context on every call and usually decodes Base64-wrapped JSON from the
 * client into a domain object. It then calls one service and answers with a hand-built JSON string
 * through JsonDataResult. Actions that write raw SQL or recover from errors share the current
 * transaction that NHibernateHelper returns for sm.currentDataBase, and roll it back on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Base.Security;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.ActionFilters;
using log4net;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ContabilidadController : SuperAdminController
    {
        //Guardar y Actualizar Captura de Póliza Detalle
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarCapturaPolizaDetalle(string strJson)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosCapturaPolizaDetalle servicioCapturaPolizaDetalle = (IServiciosCapturaPolizaDetalle)contexto.GetObject("ServiciosCapturaPolizaDetalle");
            IServiciosCapturaPoliza servCapturaPoliza = (IServiciosCapturaPoliza)contexto.GetObject("ServiciosCapturaPoliza");
            IServiciosCarteraContabilidadCXP servicioCarteraContabilidadCXP = (IServiciosCarteraContabilidadCXP)contexto.GetObject("ServiciosCarteraContabilidadCXP");
            CapturaPolizaDetalle polizaDetalle = new CapturaPolizaDetalle();
            // mensaje and error start as the success values; on success error is overwritten with
            // the Base64 JSON of the saved detail, so the client reads the result from the message
            // field.
            string mensaje = "true";
            string error = "";
            try
            {
                // BloquearTablas is called before the payload is decoded, so it runs even when
                // decoding or saving then fails and control passes to the catch below.
                servicioCapturaPolizaDetalle.BloquearTablas();
                // strJson is Base64 text wrapping JSON; it is decoded first and then deserialized
                // into the detail sent by the client.
                CapturaPolizaDetalle polizaDetalleServer = (CapturaPolizaDetalle)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(CapturaPolizaDetalle), VelleLio.Base.Security.EncryptionHelper.Base64Decode(strJson));
                // Links the detail to its parent entry by id alone, through a new CapturaPoliza
                // that holds only IdCapturaPoliza.
                polizaDetalleServer.CapturaPoliza = new CapturaPoliza() { Id = polizaDetalleServer.IdCapturaPoliza };
                // Replaces each double hyphen with one and doubles each single quote, in that
                // order; e.g. "a--b's" becomes "a-b''s", and "----" becomes "--". A null Concepto
                // throws here and is reported through the catch.
                polizaDetalleServer.Concepto = polizaDetalleServer.Concepto.Replace("--", "-").Replace("'", "''");
                // Id 0 marks a new detail to insert; any other Id updates an existing one.
                if (polizaDetalleServer.Id == 0)
                {
                    polizaDetalle = servicioCapturaPolizaDetalle.Save(polizaDetalleServer);
                }
                else
                {
                    // Before updating, the detail list of CapturaPolizaCliente is replaced with an
                    // empty list; a null CapturaPolizaCliente throws here and reaches the catch.
                    polizaDetalleServer.CapturaPolizaCliente.CapturaPolizaDetalle = new List<CapturaPolizaDetalle>();
                    polizaDetalle = servicioCapturaPolizaDetalle.Update(polizaDetalleServer);
                }
                error = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(polizaDetalle, ""));
            }
            catch (Exception ex)
            {
                // Double and single quotes in the message become spaces so the text can sit inside
                // the single-quoted message field; the error is then logged under the request URL
                // and the current transaction is rolled back.
                mensaje = "false";
                // If logging or the rollback throws, " Sin Sesión" is appended to whatever error
                // already holds.
                try { error = ex.Message.Replace("'", " ").Replace("\"", " "); LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(error); NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase); }
                catch { error += " Sin Sesión"; }
            }
            // The reply has unquoted keys and a single-quoted message, e.g.
            // {success:false,message:'...'}, so the client has to read it in that shape.
            return new JsonDataResult("{success:" + mensaje + ",message:'" + error + "'}");
        }
        //Guardar el Orden de Captura de Póliza Detalle
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarCapturaPolizaDetalleOrden(string idsOrden)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            // The batched updates below run in the transaction already open for
            // sm.currentDataBase, so they commit or roll back with it.
            SqlTransaction sqlTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            try
            {
                // idsOrden is a '|'-separated list of records, each an id optionally followed by
                // '¬' and an explicit order.
                string[] registros = idsOrden.Split('|');
                if (registros.Length > 0)
                {
                    StringBuilder sqlOrden = new StringBuilder("");
                    // i is the 1-based position of each record, counted even for records with an
                    // empty id, and is the fallback order.
                    int i = 1;
                    foreach (string registro in registros)
                    {
                        // Only the text before the first '¬' is the id; a record with an empty id
                        // produces no update but still advances i.
                        string id = registro.Split('¬')[0];
                        if (!string.IsNullOrEmpty(id))
                        {
                            long idCapturaPolizaDetalle = 0;
                            int ordenActual = 1;
                            // Parse failures are swallowed: if the id fails, both id and order
                            // stay at their defaults of 0 and 1; if only the order fails, the
                            // parsed id is kept with order 1. The update is still appended in both
                            // cases.
                            try
                            {
                                idCapturaPolizaDetalle = Convert.ToInt64(id);
                                String orden = registro.Split('¬').Length > 1 ? registro.Split('¬')[1] : "";
                                // Example: "15¬3|16|17¬" gives order 3 for id 15, 2 for id 16 and
                                // 3 for id 17, because a missing or empty order falls back to the
                                // record's position.
                                ordenActual = Convert.ToInt32(!string.IsNullOrEmpty(orden) ? orden : i.ToString());
                            }
                            catch { }
                            // Each record becomes one row-locked UPDATE appended to a single
                            // batch, so all new orders reach the database in one ExecuteNonQuery
                            // call.
                            sqlOrden.Append(string.Format(" update tblCapturasPolizaDetalle with(rowlock) set orden = {0} where id = {1}; ", ordenActual, idCapturaPolizaDetalle));
                        }
                        i++;
                    }
                    sqlOrden.Append(" ");
                    servicioBaseDatos.ExecuteNonQuery(sqlOrden.ToString(), sqlTransaction);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the transaction is rolled back, while the reply below is
                // success:true whether or not this catch ran.
                LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
            }
            return new JsonDataResult("{success:true}");
        }
        //EliminarCapturaPolizaDetalle
        [SessionPerRequestFilter]
        public ActionResult EliminarCapturaPolizaDetalle(string strJson)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosCapturaPolizaDetalle servicioCapturaPolizaDetalle = (IServiciosCapturaPolizaDetalle)contexto.GetObject("ServiciosCapturaPolizaDetalle");
            try
            {
                // Delete runs only for a non-null decoded detail; a null result still answers
                // success:true.
                CapturaPolizaDetalle polizaDetalle = (CapturaPolizaDetalle)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(CapturaPolizaDetalle), VelleLio.Base.Security.EncryptionHelper.Base64Decode(strJson));
                if (polizaDetalle != null)
                {
                    servicioCapturaPolizaDetalle.Delete(polizaDetalle);
                }
                return new JsonDataResult("{success:true}");
            }
            catch (Exception ex)
            {
                // The exception message is placed between single quotes as it is, without the
                // quote stripping the save action applies.
                return new JsonDataResult("{success:false,message:'" + ex.Message + "'}");
            }
        }
        //Buscar Clave Siguiente Póliza
        [SessionPerRequestFilter]
        public ActionResult BuscarClaveSiguientePoliza(string objPoliza)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosCapturaPoliza servCapturaPoliza = (IServiciosCapturaPoliza)contexto.GetObject("ServiciosCapturaPoliza");
            CapturaPoliza capturaPoliza = (CapturaPoliza)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(CapturaPoliza), EncryptionHelper.Base64Decode(objPoliza));
            // The decoded entry and a true flag go to the service, and the returned key's
            // ToString() is sent as the message without Base64.
            return new JsonDataResult("{success:true,message:'" + servCapturaPoliza.BuscarClaveSiguientePoliza(capturaPoliza, true).ToString() + "'}");
        }
        //Buscar Póliza
        [SessionPerRequestFilter]
        public ActionResult BuscarPoliza(string objPoliza, int tipoBusqueda)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosCapturaPoliza servCapturaPoliza = (IServiciosCapturaPoliza)contexto.GetObject("ServiciosCapturaPoliza");
            string datoPoliza = "";
            CapturaPoliza capturaPoliza = (CapturaPoliza)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(CapturaPoliza), EncryptionHelper.Base64Decode(objPoliza));
            // tipoBusqueda passes through to the service unchanged; the entry it returns is
            // serialized, Base64-encoded and sent as the message.
            CapturaPoliza capturaPolizaVO = servCapturaPoliza.BuscarPoliza(capturaPoliza, tipoBusqueda);
            datoPoliza = EncryptionHelper.Base64Encode(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(capturaPolizaVO, ""));
            return new JsonDataResult("{success:true,message:'" + datoPoliza + "'}");
        }
        //Buscar una Póliza por Número
        [SessionPerRequestFilter]
        public ActionResult BuscarPolizaPorNumero(int idEmpresa, int idSucursal, int idTipoPoliza, string fecha, int numero)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosCapturaPoliza servCapturaPoliza = (IServiciosCapturaPoliza)contexto.GetObject("ServiciosCapturaPoliza");
            // fecha is read with DateTime.Parse under the server's current culture, so a malformed
            // date throws out of the action.
            CapturaPoliza poliza = servCapturaPoliza.BuscarPolizaPorNumero(idEmpresa, idSucursal, idTipoPoliza, DateTime.Parse(fecha), numero);
            if (poliza != null)
            {
                // Here the entry JSON goes into the message as plain text, not Base64 as in
                // BuscarPoliza.
                return new JsonDataResult("{success:true, message:'" + JsonManager.ConvertObjectToJSON(poliza, "") + "'}");
            }
            else
            {
                // No match answers success:false with a clave field of '0000000' and no message.
                return new JsonDataResult("{success:false,clave:'0000000'}");
            }
        }
        [SessionPerRequestFilter]
        public ActionResult GuardarCapturaPoliza(string strJson)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosCapturaPoliza servCapturaPoliza = (IServiciosCapturaPoliza)contexto.GetObject("ServiciosCapturaPoliza");
            // Unlike the other actions, strJson here is plain JSON, not Base64.
            CapturaPoliza polizaCaptura = (CapturaPoliza)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(CapturaPoliza), strJson);
            string datoObj = string.Empty;
            // Each detail is pointed back at the entry being saved and gets a new CuentaContable
            // with the fixed Id 589, replacing the account it carried; this loop runs before the
            // try, so a null detail list throws out of the action.
            foreach (CapturaPolizaDetalle detalle in polizaCaptura.CapturaPolizaDetalle)
            {
                detalle.CapturaPoliza = polizaCaptura;
                detalle.CuentaContable = new CuentaContable() { Id = 589 };
            }
            try
            {
                // Id 0 inserts the entry with its details; any other Id updates it.
                if (polizaCaptura.Id == 0)
                {
                    servCapturaPoliza.Save(polizaCaptura);
                }
                else
                {
                    servCapturaPoliza.Update(polizaCaptura);
                }

                // On success the entry object itself is serialized and returned without a
                // success/message wrapper; any failure answers only {success:false}.
                datoObj = VelleLio.Base.View.JsonManager.ConvertObjectToJSON(polizaCaptura, "");
                return new JsonDataResult(datoObj);
            }
            catch
            {
                return new JsonDataResult("{success:false}");
            }
        }
        //ObtenerNumeroPolizas
        [SessionPerRequestFilter]
        public ActionResult ObtenerNumeroPolizas()
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosCapturaPoliza servCapturaPoliza = (IServiciosCapturaPoliza)contexto.GetObject("ServiciosCapturaPoliza");
            // The count from the service is returned as the raw body.
            return new JsonDataResult(servCapturaPoliza.ObtenerNumeroPolizas().ToString());
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerCICG(int idEmpresa)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosCentroCosto servCentroCosto = (IServiciosCentroCosto)contexto.GetObject("ServiciosCentroCosto");
            // Every cost center is loaded and filtered by company in memory; a center with a null
            // Empresa throws here.
            List<CentroCosto> centrosCosto = servCentroCosto.FindAll().Where(x => x.Empresa.Id == idEmpresa).ToList();
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(centrosCosto));
        }

        [TransaccionSinBloqueos]
        public ActionResult ObtenerCuentaContable(int id)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosCuentaContable servCuentaContable = (IServiciosCuentaContable)contexto.GetObject("ServiciosCuentaContable");
            // Returns the account found by id, serialized directly without Base64.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(servCuentaContable.FindById(id)));
        }

        //ObtenerCuentaContableCombo
        [SessionPerRequestFilter]
        public ActionResult ObtenerCuentaContableCombo(int id)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosCuentaContable servCuentaContable = (IServiciosCuentaContable)contexto.GetObject("ServiciosCuentaContable");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(servCuentaContable.ObtenerCuentaContableComboPorId(id)));
        }
        //ObtenerCuentaContableMayorPorClave
        [SessionPerRequestFilter]
        public ActionResult ObtenerCuentaContableMayorPorClave(int idEmpresa, int clave)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosCuentaContable servCuentaContable = (IServiciosCuentaContable)contexto.GetObject("ServiciosCuentaContable");
            CuentaContable cuenta = servCuentaContable.ObtenerCuentaContableMayorPorClave(idEmpresa, clave);
            string mensaje = "true";
            string salida = "";
            // A found account is returned as Base64 JSON; otherwise success:false carries a
            // plain-text message.
            if (cuenta != null)
            {
                salida = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(cuenta));
            }
            else
            {
                mensaje = "false";
                salida = "No se Encontró la Cuenta de Mayor con esa Clave.";
            }

            return new JsonDataResult("{success:" + mensaje + ",message:'" + salida + "'}");
        }
        //ObtenerIdCuentaContableMayorPorClave
        [SessionPerRequestFilter]
        public ActionResult ObtenerIdCuentaContableMayorPorClave(int idEmpresa, int clave)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosCuentaContable servCuentaContable = (IServiciosCuentaContable)contexto.GetObject("ServiciosCuentaContable");
            // Loads the company's accounts with an empty second argument and searches Clave in
            // memory; when several accounts share the key, the first one in the list is returned.
            List<CuentaContable> lstCuenta = servCuentaContable.ObtenerCuentasContables(idEmpresa, "");
            string mensaje = "true";
            string salida = "";
            if (lstCuenta.Where(x => x.Clave == clave).ToList().Count > 0)
            {
                CuentaContable cuenta = lstCuenta.Where(x => x.Clave == clave).ToList()[0];
                salida = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(cuenta));
            }
            else
            {
                mensaje = "false";
                salida = "No se Encontró la Cuenta de Mayor con esa Clave.";
            }
            return new JsonDataResult("{success:" + mensaje + ",message:'" + salida + "'}");
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerCuentaContableNivel(int id)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosCuentaContable servCuentaContable = (IServiciosCuentaContable)contexto.GetObject("ServiciosCuentaContable");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(servCuentaContable.ObtenerCuentaContableNivel(id)));
        }

        [SessionPerRequestFilter]
        public ActionResult ImprimirCapturaPoliza(string strObj)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosCapturaPoliza servCapturaPoliza = (IServiciosCapturaPoliza)contexto.GetObject("ServiciosCapturaPoliza");
            CapturaPoliza capturaPoliza = (CapturaPoliza)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(CapturaPoliza), EncryptionHelper.Base64Decode(strObj));
            // An Id above 0 replaces the decoded entry with the stored one, so the saved data is
            // printed; otherwise the entry is printed as the client sent it.
            if (capturaPoliza.Id > 0)
            {
                capturaPoliza = servCapturaPoliza.FindById(capturaPoliza.Id);
            }
            return new JsonDataResult("{success:true,message:'" + servCapturaPoliza.ImprimirCapturaPoliza(capturaPoliza) + "'}");
        }

        [SessionPerRequestFilter]
        public ActionResult ImprimirCapturaPolizaLigero(int id, int noImprimirCapturaSAT, int ImprimirDatosDIOT)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosCapturaPoliza servCapturaPoliza = (IServiciosCapturaPoliza)contexto.GetObject("ServiciosCapturaPoliza");
            // Loads the entry by id with search type 6; each int flag is true only when it equals
            // 1.
            CapturaPoliza capturaPoliza = servCapturaPoliza.BuscarPoliza(new CapturaPoliza { Id = id }, 6);
            capturaPoliza.NoImprimirCapturaSAT = (noImprimirCapturaSAT == 1);
            capturaPoliza.ImprimirDatosDIOT = (ImprimirDatosDIOT == 1);
            int registros = 0;
            // Session["PageNumber"] is read before ImprimirCapturaPoliza runs below, so
            // numeroRegistros shows the value stored before this call, or 0 when none is set.
            if (Session["PageNumber"] != null)
            {
                registros = Convert.ToInt32(Session["PageNumber"]);
            }
            return new JsonDataResult("{success:true,message:'" + servCapturaPoliza.ImprimirCapturaPoliza(capturaPoliza) + "',numeroRegistros:" + registros + "}");
        }

        [SessionPerRequestFilter]
        public ActionResult ActualizarSaldos(int idEmpresa, int idSucursal, int anio)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosSaldoMensualCapturaPoliza servSaldoMensual = (IServiciosSaldoMensualCapturaPoliza)contexto.GetObject("ServiciosSaldoMensualCapturaPoliza");
            // ActualizarSaldos is called with an empty string, and the reply is success:true once
            // it returns.
            servSaldoMensual.ActualizarSaldos("");
            return new JsonDataResult("{success:true}");
        }

        [SessionPerRequestFilter]
        public ActionResult ActualizarSaldosContabilidad(string strObj,int tipo)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            SqlTransaction sqlTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // The Base64 payload decodes into the filter values of the verification report: entry
            // type, date range, company, branch and entry number.
            rptVerificadorPolizasUI rptVerificadorPolizasUI = (rptVerificadorPolizasUI)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(rptVerificadorPolizasUI), EncryptionHelper.Base64Decode(strObj));
            List<CapturaPolizaBusqueda> lstPolizas = new List<CapturaPolizaBusqueda>();
            // The entry type key is quoted with single quotes doubled, and both dates are compared
            // as yyyyMMdd text, which sorts the same as the dates themselves.
            string where = " and tp.clave = '" + ("" + rptVerificadorPolizasUI.TipoPoliza).Replace("'", "''") + "' ";
            where += string.Format(" and CONVERT(varchar,cp.fecha,112) between '{0}' and '{1}' ", rptVerificadorPolizasUI.FechaInicio.ToString("yyyyMMdd"), rptVerificadorPolizasUI.FechaFin.ToString("yyyyMMdd"));
            // Company, branch and entry-number conditions are added only when given, each built by
            // FiltroQuery.
            if (!string.IsNullOrEmpty(rptVerificadorPolizasUI.Empresa)) { where += " and " + FiltroQuery("emp.clave", rptVerificadorPolizasUI.Empresa, ""); }
            if (!string.IsNullOrEmpty(rptVerificadorPolizasUI.Sucursal)) { where += " and " + FiltroQuery("suc.clave", rptVerificadorPolizasUI.Sucursal, ""); }
            if (!string.IsNullOrEmpty(rptVerificadorPolizasUI.NumeroPoliza)) { where += " and " + FiltroQuery("cp.clave", rptVerificadorPolizasUI.NumeroPoliza, ""); }
            // The SQL comes from a script under the application's base directory, and its @@Tipo
            // and @@Where placeholders are filled by plain text replacement.
            string path = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\Contabilidad\\ActualizarSaldosContabilidad.sql";
            string sql = Tools.LeerArchivo(path);
            sql = sql.Replace("@@Tipo", tipo.ToString()).Replace("@@Where", where);
            // With tipo 1 the script runs as a query whose rows are mapped by column position (id,
            // company, branch, type key, number, date); any other tipo executes it without reading
            // results.
            if (tipo == 1)
            {
                DataTable dt = servicioBaseDatos.ObtenerDataTable(sqlTransaction, sql);
                foreach (DataRow row in dt.Rows)
                {
                    CapturaPolizaBusqueda capturaPolizaBusqueda = new CapturaPolizaBusqueda()
                    {
                        Id = Convert.ToInt32(row[0]),
                        IdEmpresa = Convert.ToInt32(row[1]),
                        IdSucursal = Convert.ToInt32(row[2]),
                        TipoPoliza = new TipoPoliza() { Clave = row[3].ToString() },
                        Clave = Convert.ToInt32(row[4]),
                        Fecha = Convert.ToDateTime(row[5])
                    };
                    lstPolizas.Add(capturaPolizaBusqueda);
                }
            }
            else
            {
                servicioBaseDatos.ExecuteNonQuery(sql, sqlTransaction);
            }
            string result = "";
            // Lista holds Base64 JSON only when rows came back; with no rows, or any tipo other
            // than 1, it is an empty string.
            if (lstPolizas.Count > 0)
            {
                result = VelleLio.Base.View.JsonManager.ConvertObjectToJSON(lstPolizas);
                result = EncryptionHelper.Base64Encode(result);
            }
            return new JsonDataResult("{success:true,Lista:'" + result + "' }");
        }
        [SessionPerRequestFilter]
        public ActionResult EliminarCapturaPoliza(string strObj)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosCapturaPoliza servCapturaPoliza = (IServiciosCapturaPoliza)contexto.GetObject("ServiciosCapturaPoliza");
            // Decoding happens outside the try, so a bad payload throws out of the action.
            CapturaPoliza capturaPoliza = (CapturaPoliza)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(CapturaPoliza), EncryptionHelper.Base64Decode(strObj));
            try
            {
                servCapturaPoliza.Delete(capturaPoliza);
                return new JsonDataResult("{success:true}");
            }
            catch (VelleLio.Base.Excepciones.VelleLioException ex)
            {
                return new JsonDataResult("{success:false,message:'" + ex.Message + "'}");
            }
        }

        [SessionPerRequestFilter]
        public ActionResult ObenterCapturaSAT(long idCapturaSAT)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosCapturasSAT servCapturasSAT = (IServiciosCapturasSAT)contexto.GetObject("ServiciosCapturasSAT");
            CapturasSAT capturasSAT = servCapturasSAT.FindById(idCapturaSAT);
            // A missing record is answered with an empty body rather than JSON.
            return new JsonDataResult((capturasSAT != null ? VelleLio.Base.View.JsonManager.ConvertObjectToJSON(capturasSAT) : ""));
        }
    }
}
