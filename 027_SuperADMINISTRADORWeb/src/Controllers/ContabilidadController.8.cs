/*
 * Serves the requests of an accounting configuration screen that groups accounts into three levels
 * (rubro, subrubro, subsubrubro) for balance and income statement layouts. The actions rename or
 * delete a level entity, set flags on accounts, attach an account under a level, clear
 * assignments, and save a zipped backup of a configuration text. Each action looks up its services
 * by name from the Spring application context, does its work, and replies with a hand-built string
 * {success:...,message:'...'} in a JsonDataResult. tipoEntidad picks the level: 2 rubro, 3
 * subrubro, 4 subsubrubro, and any other value matches no case. Returned configuration items are
 * serialized to JSON and then Base64 encoded before they go into the message.
 */
using System;
using System.Data.SqlClient;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using Spring.Context;
using Spring.Context.Support;

using System.Web.Mvc;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.IO;
using Ionic.Zip;

using VelleLio.Base.Security;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ContabilidadController : SuperAdminController
    {
        /// <summary>
        /// Renames the entity with idEntidad at the chosen level, saves it, and returns its rebuilt
        /// configuration item. There is no try/catch, so any failure leaves without this reply. An
        /// unmatched tipoEntidad skips the switch and still answers success:true with an empty
        /// message.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ActualizarRubroSubRubro(int tipoEntidad, int idEntidad, string nombre)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            // servicioCB builds the ItemConfigEdoRes for all three levels, while each case
            // resolves its own service for FindById and Update.
            IServiciosRubroTotal servicioCB = (IServiciosRubroTotal)ctx.GetObject("ServiciosRubroTotal");
            string success = "true";
            string message = "";
            switch (tipoEntidad)
            {
                case 2:
                    #region Rubro
                    // rubroTotal
                    IServiciosRubroTotal servicioRubroTotal = (IServiciosRubroTotal)ctx.GetObject("ServiciosRubroTotal");
                    RubroTotal objRubro = servicioRubroTotal.FindById(idEntidad);
                    objRubro.Nombre = nombre;
                    servicioRubroTotal.Update(objRubro);
                    ItemConfigEdoRes itemRubro = servicioCB.ObtenerItemConfigPorTipo(enumTipoConfEdoRes.Rubro, objRubro);
                    // Base64 encoding keeps quotes inside the serialized item from ending the
                    // single-quoted message value, so the client has to decode it before parsing.
                    message = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(itemRubro, null));
                    break;
                    #endregion
                case 3:
                    #region SubRubro
                    // subrubro
                    IServiciosSubrubrosubtotal servicioSubrubro = (IServiciosSubrubrosubtotal)ctx.GetObject("ServiciosSubrubrosubtotal");
                    Subrubrosubtotal objSubrubro = servicioSubrubro.FindById(idEntidad);
                    objSubrubro.Nombre = nombre;
                    servicioSubrubro.Update(objSubrubro);
                    ItemConfigEdoRes itemSubrubro = servicioCB.ObtenerItemConfigPorTipo(enumTipoConfEdoRes.SubRubro, objSubrubro);
                    message = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(itemSubrubro, null));
                    break;
                    #endregion
                case 4:
                    #region SubSubRubro
                    // subsubrubro
                    IServiciosSubsubrubro servicioSubSubrubro = (IServiciosSubsubrubro)ctx.GetObject("ServiciosSubsubrubro");
                    Subsubrubro objSubSubrubro = servicioSubSubrubro.FindById(idEntidad);
                    objSubSubrubro.Nombre = nombre;
                    servicioSubSubrubro.Update(objSubSubrubro);
                    ItemConfigEdoRes itemSubSubrubro = servicioCB.ObtenerItemConfigPorTipo(enumTipoConfEdoRes.SubSubRubro, objSubSubrubro);
                    message = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(itemSubSubrubro, null));
                    break;
                    #endregion
            }
            // Keys are unquoted and the message is single-quoted, so the client must read this
            // with a lenient parser. Example reply: {success:true,message:'<base64 text>'}.
            string j = "{success:" + success + ",message:'" + message + "'}";
            return new JsonDataResult(j);
        }
        /// <summary>
        /// Loads the entity at the chosen level and deletes it. A successful reply carries an empty
        /// message.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarRubroSubRubro(int tipoEntidad, int idEntidad)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            string success = "true";
            string message = "";
            // Only VelleLioException becomes success:false; any other exception from the delete
            // leaves this action without this JSON reply.
            try 
            { 
                // A tipoEntidad other than 2, 3 or 4 deletes nothing but still reports
                // success:true.
                switch (tipoEntidad)
                {
                    case 2:
                        #region Rubro
                        // rubroTotal
                        IServiciosRubroTotal servicioRubroTotal = (IServiciosRubroTotal)ctx.GetObject("ServiciosRubroTotal");
                        RubroTotal objRubro = servicioRubroTotal.FindById(idEntidad);
                        servicioRubroTotal.Delete(objRubro);
                        break;
                        #endregion
                    case 3:
                        #region SubRubro
                        // subrubro
                        IServiciosSubrubrosubtotal servicioSubrubro = (IServiciosSubrubrosubtotal)ctx.GetObject("ServiciosSubrubrosubtotal");
                        Subrubrosubtotal objSubrubro = servicioSubrubro.FindById(idEntidad);
                        servicioSubrubro.Delete(objSubrubro);
                        break;
                        #endregion
                    case 4:
                        #region SubSubRubro
                        // subsubrubro
                        IServiciosSubsubrubro servicioSubSubrubro = (IServiciosSubsubrubro)ctx.GetObject("ServiciosSubsubrubro");
                        Subsubrubro objSubSubrubro = servicioSubSubrubro.FindById(idEntidad);
                        servicioSubSubrubro.Delete(objSubSubrubro);
                        break;
                        #endregion
                }
            }
            catch (VelleLioException ex)
            {
                success = "false";
                message = ex.Message;
            }
            // An VelleLioException message is inserted as is, so a quote in it ends the
            // single-quoted value early.
            string j = "{success:" + success + ",message:'" + message + "'}";
            return new JsonDataResult(j);
        }
        /// <summary>
        /// Hands level and id to the account service, where the rule for the income statement flag
        /// is applied. Only a VelleLioException thrown by that call becomes success:false.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AplicaEstadoResultadoRubro(int tipoEntidad, int idEntidad)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            string success = "true";
            string message = "";
            IServiciosCuentaContable servicio = (IServiciosCuentaContable)ctx.GetObject("ServiciosCuentaContable");
            try
            {
                servicio.AplicaEstadoResultadoRubro(tipoEntidad, idEntidad);
            }
            catch (VelleLioException ex)
            {
                success = "false";
                message = ex.Message;
            }
            string j = "{success:" + success + ",message:'" + message + "'}";
            return new JsonDataResult(j);
        }

        /// <summary>
        /// Same pattern as AplicaEstadoResultadoRubro. asignar is passed through unchanged, so the
        /// service decides what true and false mean.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AplicaSaldoAlMomento(int tipoEntidad, int idEntidad, bool asignar)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            string success = "true";
            string message = "";
            IServiciosCuentaContable servicio = (IServiciosCuentaContable)ctx.GetObject("ServiciosCuentaContable");
            try
            {
                servicio.AplicaSaldoAlMomento(tipoEntidad, idEntidad, asignar);
            }
            catch (VelleLioException ex)
            {
                success = "false";
                message = ex.Message;
            }
            string j = "{success:" + success + ",message:'" + message + "'}";
            return new JsonDataResult(j);
        }
        /// <summary>
        /// Works on one account by idCuenta rather than on a level entity. The error handling
        /// matches the other flag actions.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AplicaEsVenta(int idCuenta, bool asignar)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            string success = "true";
            string message = "";
            IServiciosCuentaContable servicio = (IServiciosCuentaContable)ctx.GetObject("ServiciosCuentaContable");
            try
            {
                servicio.AplicaEsVenta(idCuenta, asignar);
            }
            catch (VelleLioException ex)
            {
                success = "false";
                message = ex.Message;
            }
            string j = "{success:" + success + ",message:'" + message + "'}";
            return new JsonDataResult(j);
        }
        /// <summary>
        /// Same shape as AplicaEsVenta, for the account/subaccount flag.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AplicaCuentaSubCuenta(int idCuenta, bool asignar)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            string success = "true";
            string message = "";
            IServiciosCuentaContable servicio = (IServiciosCuentaContable)ctx.GetObject("ServiciosCuentaContable");
            try
            {
                servicio.AplicaCuentaSubCuenta(idCuenta, asignar);
            }
            catch (VelleLioException ex)
            {
                success = "false";
                message = ex.Message;
            }
            string j = "{success:" + success + ",message:'" + message + "'}";
            return new JsonDataResult(j);
        }

        /// <summary>
        /// Attaches account idCuenta under the parent idPadre at level tipoEntidad. It fills in
        /// every ancestor link, clears the deeper links, and gives the account the next order
        /// number within that parent.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AsignarCuentaRubroSubRubro(int tipoEntidad, int idPadre, int idCuenta, bool subCuentas)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCuentaContable serviciosCuentaContableservicio = (IServiciosCuentaContable)ctx.GetObject("ServiciosCuentaContable");
            IServiciosRubroTotal servicioRubroTotal = (IServiciosRubroTotal)ctx.GetObject("ServiciosRubroTotal");
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // obtener la transacción actual
            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // Ordenar runs before the try, so any exception from it is not turned into
            // success:false.
            servicioRubroTotal.Ordenar();
            string success = "true";
            string message = "";
            try
            {
                CuentaContable objCuenta = serviciosCuentaContableservicio.FindById(idCuenta);
                // obtener el máximo orden...
                string sql = "select isnull((select max(ordenRubro) from tblCuentasContables cc where cc.idEmpresa = " + objCuenta.Empresa.Id.ToString();

                switch (tipoEntidad)
                {
                    case 2:
                        #region Rubro
                        // rubroTotal
                        IServiciosRubroTotal servicioRubro = (IServiciosRubroTotal)ctx.GetObject("ServiciosRubroTotal");
                        RubroTotal objRubro = servicioRubro.FindById(idPadre);

                        // The links are new objects carrying only an Id, not the loaded entities.
                        // The lower levels are nulled so that an account moved up from a deeper
                        // level keeps no stale links.
                        objCuenta.RubroTotal = new RubroTotal { Id = objRubro.Id };
                        objCuenta.Subrubrosubtotal = null;
                        objCuenta.Subsubrubro = null;
                        objCuenta.BalanceResultado = new BalanceResultado { Id = objRubro.BalanceResultado.Id };
                        sql = sql + " and cc.idRubro = " + objRubro.Id.ToString() + "),0);";
                        objCuenta.OrdenRubro = Convert.ToInt32(servicioBaseDatos.ExecuteScalar(tx, sql)) + 1;
                        break;
                        #endregion
                    case 3:
                        #region SubRubro
                        // subrubro
                        IServiciosSubrubrosubtotal servicioSubrubro = (IServiciosSubrubrosubtotal)ctx.GetObject("ServiciosSubrubrosubtotal");
                        Subrubrosubtotal objSubrubro = servicioSubrubro.FindById(idPadre);

                        // For a subrubro, the rubro and balance/result link are read through the
                        // parent chain subrubro to RubroTotal to BalanceResultado.
                        objCuenta.RubroTotal = new RubroTotal { Id = objSubrubro.RubroTotal.Id };
                        objCuenta.Subrubrosubtotal = new Subrubrosubtotal { Id = objSubrubro.Id };
                        objCuenta.Subsubrubro = null;
                        objCuenta.BalanceResultado = new BalanceResultado { Id = objSubrubro.RubroTotal.BalanceResultado.Id };
                        sql = sql + " and cc.idSubRubro = " + objSubrubro.Id.ToString() + "),0);";
                        objCuenta.OrdenRubro = Convert.ToInt32(servicioBaseDatos.ExecuteScalar(tx, sql)) + 1;
                        break;
                        #endregion
                    case 4:
                        #region SubSubRubro
                        // subsubrubro
                        IServiciosSubsubrubro servicioSubSubrubro = (IServiciosSubsubrubro)ctx.GetObject("ServiciosSubsubrubro");
                        Subsubrubro objSubSubrubro = servicioSubSubrubro.FindById(idPadre);

                        // For a subsubrubro, the chain goes two levels up: Subrubrosubtotal, then
                        // RubroTotal, then BalanceResultado.
                        objCuenta.RubroTotal = new RubroTotal { Id = objSubSubrubro.Subrubrosubtotal.RubroTotal.Id };
                        objCuenta.Subrubrosubtotal = new Subrubrosubtotal { Id = objSubSubrubro.Subrubrosubtotal.Id };
                        objCuenta.Subsubrubro = new Subsubrubro { Id = objSubSubrubro.Id };
                        objCuenta.BalanceResultado = new BalanceResultado { Id = objSubSubrubro.Subrubrosubtotal.RubroTotal.BalanceResultado.Id };
                        sql = sql + " and cc.idSubsubrubro = " + objSubSubrubro.Id.ToString() + "),0);";
                        objCuenta.OrdenRubro = Convert.ToInt32(servicioBaseDatos.ExecuteScalar(tx, sql)) + 1;
                        break;
                        #endregion
                }

                // The bool is stored as 1 or 0. With an unmatched tipoEntidad, this flag is the
                // only change made to the account.
                objCuenta.CuentaSubCuenta = subCuentas ? 1 : 0;
                // The item is built from the modified in-memory account before the flush, so the
                // reply shows the new links and order.
                ItemConfigEdoRes itemConfigEdoRes = servicioRubroTotal.ObtenerItemConfigPorTipo(enumTipoConfEdoRes.CuentaContable, objCuenta);
                message = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(itemConfigEdoRes, null));
                // objCuenta is never passed to an Update call. The flush writes the changes
                // NHibernate tracks on the loaded account to the session's database.
                NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Flush();
            }
            catch (VelleLioException ex)
            {
                success = "false";
                message = ex.Message;
            }
            string j = "{success:" + success + ",message:'" + message + "'}";
            return new JsonDataResult(j);
        }

        /// <summary>
        /// Clears all three level links on the loaded account and always answers success:true. This
        /// action makes no Update or Flush call, so whether the cleared links are saved depends on
        /// the session handling around the request.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult DesasignarCuenta(int idCuenta)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCuentaContable servicioCuenta = (IServiciosCuentaContable)ctx.GetObject("ServiciosCuentaContable");
            CuentaContable objCuenta = servicioCuenta.FindById(idCuenta);

            objCuenta.RubroTotal = null;
            objCuenta.Subrubrosubtotal = null;
            objCuenta.Subsubrubro = null;

            string j = "{success:true}";
            return new JsonDataResult(j);
        }

        /// <summary>
        /// Passes the company and the balance flag to the service, which does the bulk clearing. No
        /// exception is caught here, so a failure ends without the success reply.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult DesasignarTotasCuentas(int idEmpresa, bool balance)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCuentaContable servicioCuenta = (IServiciosCuentaContable)ctx.GetObject("ServiciosCuentaContable");
            servicioCuenta.DesasignarTotasCuentas(idEmpresa,balance);

            string j = "{success:true}";
            return new JsonDataResult(j);
        }

        /// <summary>
        /// Bulk removal is done entirely by the service, with balance choosing the statement. As in
        /// DesasignarTotasCuentas, the reply is unconditionally success:true when the call returns.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarTodosRubros(bool balance)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCuentaContable servicioCuenta = (IServiciosCuentaContable)ctx.GetObject("ServiciosCuentaContable");
            servicioCuenta.EliminarTodosRubros(balance);

            string j = "{success:true}";
            return new JsonDataResult(j);
        }

        /// <summary>
        /// Saves strObj as a .conf file inside a zip under RespaldoBD and returns the zip's
        /// relative path. esBalance 1 selects Balance, and any other value selects EstadoResultado.
        /// Example: esBalance=1 gives RespaldoBD\Configuracion_Balance.zip containing Balance.conf.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult RespaldarConfiguracionBalanceEstadoResultado(int esBalance, string strObj)
        {
            string tipo = esBalance == 1 ? "Balance" : "EstadoResultado";
            string filename = "Configuracion_" + tipo;

            // The zip name depends only on the type, so each backup of a type replaces the
            // previous one.
            string pathZip = (AppDomain.CurrentDomain.BaseDirectory.ToString() + "RespaldoBD\\" + filename + ".zip");

            //Delete the ZipFile if already exists.
            if (System.IO.File.Exists(pathZip))
            {
                System.IO.File.Delete(pathZip);
            }

            ZipFile zip = new ZipFile();
            // An empty directory name puts the .conf file at the root of the archive instead of
            // under its full disk path.
            zip.AddFile(CrearArhivoCSVBalanceEdoRes(tipo, strObj), "");
            zip.Save(pathZip);

            // The path uses a forward slash and is relative to the application root, so the client
            // can request the file from there.
            return new JsonDataResult("{success:true,message:'RespaldoBD/" + filename + ".zip'}");
        }

        /// <summary>
        /// Writes strObj exactly as given to RespaldoBD\&lt;tipo&gt;.conf, replacing any earlier
        /// file, and returns the full path for zipping. The text is not reformatted here.
        /// </summary>
        private string CrearArhivoCSVBalanceEdoRes(string tipo, string strObj)
        {
            string ruta = AppDomain.CurrentDomain.BaseDirectory.ToString() + "RespaldoBD\\" + tipo + ".conf";

            if (System.IO.File.Exists(ruta))
            {
                System.IO.File.Delete(ruta);
            }

            FileStream fs = new FileStream((ruta), FileMode.Create);
            // Code page 1252 is the Windows Western European encoding, so characters outside it
            // cannot be stored as they are.
            StreamWriter sr = new StreamWriter(fs, System.Text.Encoding.GetEncoding(1252));

            sr.Write(strObj);

            // Closing the writer flushes the buffered text and closes the underlying FileStream,
            // so the file is complete and released before it is added to the zip.
            sr.Close();
            return ruta;
        }
    }
}
