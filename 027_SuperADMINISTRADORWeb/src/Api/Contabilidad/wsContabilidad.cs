/*
 * Web methods that sum charges or credits for a set of accounts, month, year and company in a
 * database chosen by its ID. SACargo and SAAbono only forward to SACargoAbono with a fixed tipo.
 * SACargoAbono looks the database up through the Spring-registered ServiciosBaseDatos and passes
 * it to IniciarSesion, which writes its config file name, connection string and ID into the
 * session. It then calls ServiciosCapturaPoliza. An unknown ID yields 0.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Script.Services;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Web.Api.Contabilidad
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [ScriptService]
    public class wsContabilidad : System.Web.Services.WebService
    {
        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        [WebMethod]
        public string HelloWorld()
        {
            return "Hello World";
        }


        /// <summary>
        /// Metodo que obtiene la suma de los cargos segun las cuentas, mes año y empresa indicada.
        /// </summary>
        /// <returns>decimal</returns>
        [WebMethod(EnableSession = true, Description = "Metodo que obtiene la suma de los cargos segun las cuentas, mes año y empresa indicada.")]
        [ScriptMethod(UseHttpGet = true)]
        public decimal SACargo(string cuentas, int mes, int anio, int empresaClave, long baseDatosID)
        {
            // Passes tipo 1, the value this method's description uses for charges.
            return this.SACargoAbono(1, cuentas, mes, anio, empresaClave, baseDatosID);
        }

        /// <summary>
        /// Metodo que obtiene la suma de los abonos segun las cuentas, mes año y empresa indicada.
        /// </summary>
        /// <returns>decimal</returns>
        [WebMethod(EnableSession = true, Description = "Metodo que obtiene la suma de los abonos segun las cuentas, mes año y empresa indicada.")]
        [ScriptMethod(UseHttpGet = true)]
        public decimal SAAbono(string cuentas, int mes, int anio, int empresaClave, long baseDatosID)
        {
            // Passes tipo 2, the value this method's description uses for credits.
            return this.SACargoAbono(2, cuentas, mes, anio, empresaClave, baseDatosID);
        }

        /// <summary>
        /// Metodo que obtiene la suma de los cargos y/o abonos segun las cuentas, mes año y empresa indicada.
        /// </summary>
        /// <returns>decimal</returns>
        [WebMethod(EnableSession = true, Description = "Metodo que obtiene la suma de los cargos y/o abonos segun las cuentas, mes año y empresa indicada.")]
        [ScriptMethod(UseHttpGet = true)]
        public decimal SACargoAbono(int tipo, string cuentas, int mes, int anio, int empresaClave, long baseDatosID)
        {
            // Services are fetched by object name from the Spring context on every call, not
            // cached in fields.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDeDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // Stays 0 when no database record matches baseDatosID, so callers cannot tell a
            // missing database from a zero sum.
            decimal result = 0;

            //Buscamos la conexion con la base actual
            BaseDatos currentDatabaseFromBitacora = servicioBaseDeDatos.ObtenerBaseDatosXId(baseDatosID, "");
            if (currentDatabaseFromBitacora != null)
            {
                // The session is filled before the capture service is resolved and called.
                this.IniciarSesion(currentDatabaseFromBitacora, baseDatosID);
                IServiciosCapturaPoliza servicioCapturaPoliza = (IServiciosCapturaPoliza)ctx.GetObject("ServiciosCapturaPoliza");
                result = servicioCapturaPoliza.SACargoAbono(tipo, cuentas, mes, anio, empresaClave);
            }

            return result;
        }

        private void IniciarSesion(BaseDatos _baseDatos, long baseDatosID)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDeDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // Backslashes are stripped from the server name, e.g. Servidor "HOST\SQL" and database
            // "Ventas" give "HOSTSQL_Ventas.config".
            string ____fileName = _baseDatos.Servidor.Replace("\\", "") + "_" + _baseDatos.NombreBaseDatos + ".config";
            string ____valueConexion = servicioBaseDeDatos.CrearCadenaConexion(_baseDatos);

            // Session.Add replaces an existing key, so the entry is rewritten only when it is
            // missing or holds a different file name.
            if (HttpContext.Current.Session["currentDataBase"] == null || !HttpContext.Current.Session["currentDataBase"].ToString().Equals(____fileName))
                HttpContext.Current.Session.Add("currentDataBase", ____fileName);

            if (HttpContext.Current.Session["cadenaConexion"] == null || !HttpContext.Current.Session["cadenaConexion"].ToString().Equals(____valueConexion))
                HttpContext.Current.Session.Add("cadenaConexion", ____valueConexion);

            // Unlike the two entries above, idBaseDatos is written only once per session, so a
            // later call with another baseDatosID keeps the first ID.
            if (HttpContext.Current.Session["idBaseDatos"] == null)
            {
                HttpContext.Current.Session.Add("idBaseDatos", baseDatosID);
            }
        }

    }
}
