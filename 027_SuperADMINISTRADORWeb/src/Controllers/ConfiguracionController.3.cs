/*
 * Serves controller actions that answer client requests, mostly with JSON built by
 * JsonManager.ConvertObjectToJSON or by hand-written strings. Each action gets its services by
 * name from the Spring context registry. It then either delegates to them, runs SQL through the
 * ServiciosBaseDatos service, or runs SQL directly on the NHibernateHelper transaction for
 * sm.currentDataBase. Most actions carry SessionPerRequestFilterAttribute, two use
 * TransaccionSinBloqueos, and MoverCsdTemporal has no filter. The authorization actions and the
 * mobile session checks roll back that transaction before reporting a failure. The vehicle and
 * driver update actions write on the same transaction and do not commit it themselves.
 */
namespace SuperADMINISTRADOR.Web.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Security;
    using System.Web.UI.WebControls;
    using VelleLio.Base.View;
    using VelleLio.Base.Data;
    using Spring.Context;
    using Spring.Context.Support;
    using SuperADMINISTRADOR.Core;
    using System.Collections;
    using System.Data.SqlClient;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using System.Xml.Schema;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using System.Configuration;
    using System.Data;
    using VelleLio.Base.ActionFilters;
    using HtmlAgilityPack;

    public partial class ConfiguracionController : SuperAdminController
    {

        [VelleLio.Base.ActionFilters.SessionPerRequestFilterAttribute]
        public ActionResult ObtenerCodigoPostalSAT(string codigopostal)
        {
            // A new SessionManager instance supplies the connection string used for this lookup.
            VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos srvBaseDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            // cpSAT starts with default fields, and it is serialized even when no row matches, so
            // the client gets an empty object instead of an error.
            CodigoPostalSAT cpSAT = new CodigoPostalSAT();
            // A null code becomes an empty string and each single quote is doubled, so the value
            // stays inside the SQL literal. top 1 keeps one match, and with(nolock) reads without
            // waiting on locks.
            string sql = "select top 1 codigoPostal, claveEstado, claveMunicipio, claveLocalidad from tblCodigosPostalesSAT with(nolock) where codigoPostal = '" + (codigopostal ?? "").Replace("'", "''") + "'";
            System.Data.DataTable dt = srvBaseDatos.ObtenerDataTable(sm.cadenaConexion, sql);
            if (dt.Rows.Count > 0)
            {
                // Columns are read by position, so they must stay in the same order as the select
                // list.
                cpSAT.CodigoPostal = dt.Rows[0][0].ToString();
                cpSAT.ClaveEstado = dt.Rows[0][1].ToString();
                cpSAT.ClaveMunicipio = dt.Rows[0][2].ToString();
                cpSAT.ClaveLocalidad = dt.Rows[0][3].ToString();
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(cpSAT));
        }

        [VelleLio.Base.ActionFilters.SessionPerRequestFilterAttribute]
        public ActionResult VerificarSesionMovil(int idUsuario, string appComputerId)
        {
            try
            {
                var sessionManager = new VelleLio.Base.View.SessionManager();
                var applicationContext = Spring.Context.Support.ContextRegistry.GetContext();
                var srvSesionUsuario = (IServiciosSesionUsuario)applicationContext.GetObject("ServiciosSesionUsuario");
                // EsDemo must be an integer setting: Int32.Parse throws on a missing or
                // non-numeric value, and Convert.ToBoolean treats any non-zero value as true. A
                // throw here lands in the catch and the reply is 'SA no activo'.
                bool esDemo = Convert.ToBoolean(Int32.Parse(ConfigurationManager.AppSettings["EsDemo"]));
                string msg = "SA activo";
                string objSqlToken = sessionManager.currentDataBase;
                object[] msgIdDtlSesion = null;
                // The first check looks for a session that matches both this user and this device
                // id.
                bool pSesionSQLOk = srvSesionUsuario.ExisteSesionSQL(idUsuario, appComputerId);
                bool pSesionSQL = false;
                // With no session for this device, outside demo mode the user is looked up without
                // the device id. In demo mode msg keeps its initial 'SA activo'.
                if (!pSesionSQLOk)
                {
                    if (!esDemo)
                    {
                        // This overload reports details through msgIdDtlSesion, and the branch
                        // below reads its first three elements.
                        pSesionSQL = srvSesionUsuario.ExisteSesionSQL(idUsuario, out msgIdDtlSesion);
                        if (!pSesionSQL)
                        {
                            msg = "SA no activo";
                        }
                        else
                        {
                            // Example: with details 7, X and Y the message becomes 'SA no
                            // activo|7|X|Y', which the client can split on the pipe character.
                            msg = "SA no activo|" + msgIdDtlSesion[0].ToString() + "|" + msgIdDtlSesion[1].ToString() + "|" + msgIdDtlSesion[2].ToString();
                        }
                    }
                }
                else
                {
                    // When this device's session exists, any pending message is delivered once. A
                    // non-empty message is cleared right after it is read, so the next poll gets
                    // 'SA activo'.
                    msg = srvSesionUsuario.ObtenerMensajeSesionSQL(idUsuario, appComputerId);
                    if (string.IsNullOrEmpty(msg))
                    {
                        msg = "SA activo";
                    }
                    else
                    {
                        srvSesionUsuario.LimpiarMensajeUsuarioSQL(idUsuario, appComputerId);
                    }
                }
                // The reply is written by hand with an unquoted key and single quotes, with msg
                // placed between them.
                return new JsonDataResult("{mensajeServidor: '" + msg + "'}");
            }
            catch
            {
                // Any failure rolls back the transaction for sm.currentDataBase and reports the
                // session as not active.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{mensajeServidor: 'SA no activo'}");
            }
        }

        [VelleLio.Base.ActionFilters.SessionPerRequestFilterAttribute]
        public ActionResult VerificarSesionMovilReact(int idUsuario, string appComputerId)
        {
            // Follows the same steps and messages as VerificarSesionMovil; only the catch block
            // differs.
            try
            {
                var sessionManager = new VelleLio.Base.View.SessionManager();
                var applicationContext = Spring.Context.Support.ContextRegistry.GetContext();
                var srvSesionUsuario = (IServiciosSesionUsuario)applicationContext.GetObject("ServiciosSesionUsuario");
                bool esDemo = Convert.ToBoolean(Int32.Parse(ConfigurationManager.AppSettings["EsDemo"]));
                string msg = "SA activo";
                string objSqlToken = sessionManager.currentDataBase;
                object[] msgIdDtlSesion = null;
                bool pSesionSQLOk = srvSesionUsuario.ExisteSesionSQL(idUsuario, appComputerId);
                bool pSesionSQL = false;
                if (!pSesionSQLOk)
                {
                    if (!esDemo)
                    {
                        pSesionSQL = srvSesionUsuario.ExisteSesionSQL(idUsuario, out msgIdDtlSesion);
                        if (!pSesionSQL)
                        {
                            msg = "SA no activo";
                        }
                        else
                        {
                            msg = "SA no activo|" + msgIdDtlSesion[0].ToString() + "|" + msgIdDtlSesion[1].ToString() + "|" + msgIdDtlSesion[2].ToString();
                        }
                    }
                }
                else
                {
                    msg = srvSesionUsuario.ObtenerMensajeSesionSQL(idUsuario, appComputerId);
                    if (string.IsNullOrEmpty(msg))
                    {
                        msg = "SA activo";
                    }
                    else
                    {
                        srvSesionUsuario.LimpiarMensajeUsuarioSQL(idUsuario, appComputerId);
                    }
                }
                return new JsonDataResult("{mensajeServidor: '" + msg + "'}");
            }
            catch
            {
                // Rollback is attempted only when sm.currentDataBase is non-empty, so a failure
                // with no database set still reaches the fallback reply.
                if (!string.IsNullOrEmpty(sm.currentDataBase))
                {
                    NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                }
                return new JsonDataResult("{mensajeServidor: 'SA no activo'}");
            }
        }

        [VelleLio.Base.ActionFilters.SessionPerRequestFilterAttribute]
        public ActionResult ObtenerMonedasSQL()
        {
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosMoneda srvMonedas = (IServiciosMoneda)context.GetObject("ServiciosMoneda");
            // The currency list is serialized as returned by the service, with no filtering here.
            IList<Moneda> lstMonedas = srvMonedas.ObtenerMonedasSQL();
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lstMonedas));
        }

        [VelleLio.Base.ActionFilters.SessionPerRequestFilterAttribute]
        public ActionResult AutorizarResguardoFactura(int idEmp, int idSuc, int idTipoComp, string serie, long folio, string token, string contrasenaActual)
        {
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosVenta srvVentas = (IServiciosVenta)context.GetObject("ServiciosVenta");
            // Success means only that the service call returned without throwing.
            try
            {
                srvVentas.AutorizarResguardoFactura(idEmp, idSuc, idTipoComp, serie, folio, token, contrasenaActual);
            }
            catch (Exception ex)
            {
                // Rolling back first discards whatever the failed authorization wrote in this
                // request. The exception text is sent to the client in message.
                VelleLio.Base.Data.NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new VelleLio.Base.View.JsonDataResult(@"{success:false, message:'" + ex.Message + "'}");
            }
            return new VelleLio.Base.View.JsonDataResult(@"{success:true}");
        }

        [VelleLio.Base.ActionFilters.SessionPerRequestFilterAttribute]
        public ActionResult AutorizarEmisionComprobante(int idEmp, int idSuc, int idTipoComp, string serie, long folio, string token, string contrasenaActual)
        {
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosAutorizacionComprobante srvAutorizacionComprobante = (IServiciosAutorizacionComprobante)context.GetObject("ServiciosAutorizacionComprobante");
            try
            {
                // Same contract as AutorizarResguardoFactura: {success:true} unless the service
                // throws, and a rollback plus the exception text if it does.
                srvAutorizacionComprobante.GenerarAutorizacion(idEmp, idSuc, idTipoComp, serie, folio, token, contrasenaActual);
            }
            catch (Exception ex)
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new VelleLio.Base.View.JsonDataResult(@"{success:false, message:'" + ex.Message + "'}");
            }
            return new VelleLio.Base.View.JsonDataResult(@"{success:true}");
        }

        [VelleLio.Base.ActionFilters.SessionPerRequestFilterAttribute]
        public ActionResult AutorizarEmisionTipoComprobanteCompra(int idEmp, int idSuc, int idTipoComp, string token, string contrasenaActual)
        {
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosAutorizacionTipoComprobanteCompra srvAutortizacionTipoComprobante = (IServiciosAutorizacionTipoComprobanteCompra)context.GetObject("ServiciosAutorizacionTipoComprobanteCompra");
            try
            {
                // No series or folio here: the authorization is requested per company, branch and
                // purchase document type.
                srvAutortizacionTipoComprobante.GenerarAutorizacion(idEmp, idSuc, idTipoComp, token, contrasenaActual);
            }
            catch (Exception ex)
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new VelleLio.Base.View.JsonDataResult(@"{success:false, message:'" + ex.Message + "'}");
            }
            return new VelleLio.Base.View.JsonDataResult(@"{success:true}");
        }

        [VelleLio.Base.ActionFilters.SessionPerRequestFilterAttribute]
        public ActionResult VerificarComparteCatalogo(int idSucursal)
        {
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosSucursal srvSucursal = (IServiciosSucursal)context.GetObject("ServiciosSucursal");
            Sucursal suc = srvSucursal.ObtenerSucursalCatalogos(idSucursal);
            // Returns the JSON literal true only when both catalog codes are non-null; if either
            // is null the reply is false.
            if (suc.CodigoCatalogoEmpresa != null && suc.CodigoCatalogoSucursal != null)
            { return new JsonDataResult("true"); }
            else { return new JsonDataResult("false"); }
        }

        [VelleLio.Base.ActionFilters.SessionPerRequestFilterAttribute]
        public ActionResult ObtenerPermisosXmlUsuario(int idUsuario)
        {
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosPerfil srvPerfiles = (IServiciosPerfil)context.GetObject("ServiciosPerfil");
            // The permissions text goes to JsonDataResult as the service returns it, without
            // conversion to JSON.
            string permisosXml = srvPerfiles.ObtenerPermisosXmlUsuario(idUsuario);
            return new JsonDataResult(permisosXml);
        }

        [VelleLio.Base.ActionFilters.SessionPerRequestFilterAttribute]
        public ActionResult ObtenerSeriesParaMoviles(int idEmpresa, int idSucursal, int idTipoComp)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosSerieFolioDocumento srvSerieFolioDocumento =
                (IServiciosSerieFolioDocumento)context.GetObject("ServiciosSerieFolioDocumento");

            // Series and folios are filtered by company, branch and document type, then serialized
            // as a list.
            IList<SuperADMINISTRADOR.Core.ConsultaGenerica> lstseriesFoliosDocumentos
                = srvSerieFolioDocumento.ObtenerSeriesParaMoviles(idEmpresa, idSucursal, idTipoComp);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lstseriesFoliosDocumentos));
        }

        [VelleLio.Base.ActionFilters.SessionPerRequestFilterAttribute]
        public ActionResult ObtenerUsuariosVendedores(int idEmpresa, int idSucursal)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosUsuario srvUsuarios = (IServiciosUsuario)context.GetObject("ServiciosUsuario");

            // The service filters vendors by both company and branch.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(srvUsuarios.ObtenerUsuariosVendedores(idEmpresa, idSucursal)));
        }

        [VelleLio.Base.ActionFilters.SessionPerRequestFilterAttribute]
        public ActionResult ObtenerUsuariosVendedoresAll(int idEmpresa)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosUsuario srvUsuarios = (IServiciosUsuario)context.GetObject("ServiciosUsuario");

            // Unlike ObtenerUsuariosVendedores, this call filters by company only.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(srvUsuarios.ObtenerUsuariosVendedoresAll(idEmpresa)));
        }

        [VelleLio.Base.ActionFilters.SessionPerRequestFilterAttribute]
        public ActionResult ObtenerUsuarios()
        {
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosUsuario srvUsuario = (IServiciosUsuario)context.GetObject("ServiciosUsuario");
            // Takes no filters here; the list is whatever the service returns.
            IList<ConsultaGenerica> usuarios = srvUsuario.ObtenerUsuarios();
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(usuarios));
        }

        [VelleLio.Base.ActionFilters.SessionPerRequestFilterAttribute]
        public ActionResult ObtenerSucursalesPorIdEmpresa(int idEmpresa)
        {
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos srvBaseDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            IList<Sucursal> lstSucursal = new List<Sucursal>();
            // Selects the branches linked to sm.idUsuario through tblUsuarioSucursales.
            string sql = "select id, clave, nombre from tblSucursales where id in(select idsucursal from tblUsuarioSucursales where idUsuario = " + sm.idUsuario + ")";
            DataTable dt = srvBaseDatos.ObtenerDataTable(sm.cadenaConexion, sql);
            // An empty table leaves the list empty, which serializes to an empty array.
            if (dt != null)
            {
                foreach (DataRow item in dt.Rows)
                {
                    // The int casts expect id and clave to be int columns; a DBNull or a different
                    // numeric type throws InvalidCastException.
                    lstSucursal.Add(new Sucursal()
                    {
                        Id = (int)item[0],
                        Clave = (int)item[1],
                        Nombre = item[2].ToString()
                    });
                }
            }
            // The serialized list is placed as a string inside message, so the client must parse
            // message a second time to get the array.
            return new JsonDataResult(@"{success:true, message:'" + JsonManager.ConvertObjectToJSON(lstSucursal, string.Empty) + "'}");
        }

        //24/10/13 cambio para que aparezca el catálogo de las sucursales al usuario
        [VelleLio.Base.ActionFilters.SessionPerRequestFilterAttribute]
        public ActionResult CargarSucursalesPermisos(int idEmpresa, string usuario)
        {
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos srvBaseDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            IList<Sucursal> lstSucursal = new List<Sucursal>();
            string sql = "";

            // An empty user becomes placeholder text that is not numeric, so the query runs
            // against the access-key column.
            if (string.IsNullOrEmpty(usuario))
            {
                usuario = "Usuario No Registrado";
            }
            int result = 0;
            // Numeric text is treated as a user id and goes into the SQL unquoted; any other text
            // is compared with claveAcceso as a quoted literal. Example: '15' filters on u.id =
            // 15, while 'abc' filters on u.claveAcceso = 'abc'.
            if (int.TryParse(usuario, out result))
            {
                // The joins go from user to assigned branches and keep only branches whose company
                // equals idEmpresa. The inner join suc.id = us.idSucursal drops users the left
                // join left without a branch.
                sql = @"select 
                    suc.id,
                    suc.clave,
                    suc.nombre
                    from tblUsuarios u inner join tblEmpresas emp on emp.id = u.idEmpresa left join tblUsuarioSucursales us on us.idUsuario = u.id inner join tblSucursales suc on suc.id = us.idSucursal inner join tblPerfiles p on p.id = u.idPerfil 
                    inner join tblEmpresas empPadre on empPadre.id = suc.idEmpresa
                    where u.id = " + usuario + @"  and suc.idEmpresa = " + idEmpresa;
            }
            else
            {
                // Single quotes are doubled so the access key stays inside its SQL literal.
                sql = @"select 
                    suc.id,
                    suc.clave,
                    suc.nombre
                    from tblUsuarios u inner join tblEmpresas emp on emp.id = u.idEmpresa left join tblUsuarioSucursales us on us.idUsuario = u.id inner join tblSucursales suc on suc.id = us.idSucursal inner join tblPerfiles p on p.id = u.idPerfil 
                    inner join tblEmpresas empPadre on empPadre.id = suc.idEmpresa
                    where u.claveAcceso = '" + usuario.Replace("'", "''") + @"' and suc.idEmpresa = " + idEmpresa;
            }
            DataTable dt = srvBaseDatos.ObtenerDataTable(sm.cadenaConexion, sql);
            foreach (DataRow item in dt.Rows)
            {
                // Rows map by position to id, clave and nombre, with the same int casts as in
                // ObtenerSucursalesPorIdEmpresa.
                lstSucursal.Add(new Sucursal()
                {
                    Id = (int)item[0],
                    Clave = (int)item[1],
                    Nombre = item[2].ToString()
                });
            }
            // Returns the plain JSON array, without the success wrapper that
            // ObtenerSucursalesPorIdEmpresa uses.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lstSucursal));
        }

        [VelleLio.Base.ActionFilters.TransaccionSinBloqueos]
        public ActionResult ObtenerCuentasCorreoSucursal(int idSucursal)
        {
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos srvBaseDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");

            string cuentaCorreo = "";
            // The left join keeps the branch row even without a contact; in that case the mail
            // column is DBNull.
            string sqlCorreo = "select c.correo from tblSucursales as s with(nolock) left join tblContactos as c with(nolock) on c.id  = s.idcontactoSC where s.id  = " + idSucursal;
            DataTable dt = srvBaseDatos.ObtenerDataTable(sm.cadenaConexion, sqlCorreo);
            // If several rows arrive, the last one wins. A missing mail is DBNull rather than
            // null, so the check passes and ToString gives an empty string.
            foreach (DataRow dr in dt.Rows)
            {
                if (dr[0] != null)
                    cuentaCorreo = dr[0].ToString();
            }
            // An unknown branch returns no rows, so message is empty while success is still true.
            return new JsonDataResult(@"{ success: true, message: '" + cuentaCorreo + "'}");
        }

        /// <summary>
        /// Takes the upload stored in Session["file"] and writes it to CFD/CsdTemporal under the
        /// application base directory. Before saving, it deletes any file there whose path ends
        /// with the same name; with no upload in session it does nothing.
        /// </summary>
        public void MoverCsdTemporal()
        {
            VelleLio.Infraestructure.Core.PostedFile f = ((VelleLio.Infraestructure.Core.PostedFile)Session["file"]);
            if (f != null)
            {
                var dir = AppDomain.CurrentDomain.BaseDirectory;
                // Path.GetFileName drops any directory part of the client-supplied name, and an
                // empty result stops the method before anything is written.
                string nombreArchivo = Path.GetFileName(f.FileName ?? "");
                if (string.IsNullOrEmpty(nombreArchivo))
                {
                    return;
                }
                // The folder is created on demand so the first upload has somewhere to go.
                if (!Directory.Exists(Path.Combine(dir, "CFD", "CsdTemporal")))
                { Directory.CreateDirectory(Path.Combine(dir, "CFD", "CsdTemporal")); }
                string[] filePaths = Directory.GetFiles(Path.Combine(dir, "CFD", "CsdTemporal"));
                foreach (string path in filePaths)
                {
                    // EndsWith also matches longer names with the same ending: saving 'cert.cer'
                    // removes both 'cert.cer' and 'mycert.cer'.
                    if (path.EndsWith(nombreArchivo))
                    {
                        System.IO.File.Delete(path);
                    }
                }
                f.SaveAs(Path.Combine(dir, "CFD", "CsdTemporal", nombreArchivo));
                GC.Collect();
            }
        }

        [VelleLio.Base.ActionFilters.SessionPerRequestFilterAttribute]
        public void CambiarEstadoAsistente(int idEmpresa)
        {
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa srvEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            // Delegates entirely to the company service and returns no response body.
            srvEmpresa.CambiarEstadoAsistente(idEmpresa);
        }

        /// <summary>
        /// Retorna una cadena de texto que indica si se muestra el BOTON del reporte interno; si no está configurado retorna "false"
        /// </summary>
        [VelleLio.Base.ActionFilters.TransaccionSinBloqueos]
        public ActionResult ObtenerConfiguracionReportes(int idEmp, int idSuc)
        {
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos srvBaseDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            // Reads the VisualizarReporteInterno setting for this company and branch inside the
            // current transaction of sm.currentDataBase.
            object o = srvBaseDatos.ObtenerDiversos(idEmp, idSuc, "VisualizarReporteInterno", NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            string visualizar = "false";
            // A null or empty value keeps "false". Any other value is lowercased and returned as
            // raw text, so 'True' becomes true.
            if (o != null)
            {
                if (!string.IsNullOrEmpty(o.ToString()))
                {
                    visualizar = o.ToString().ToLower();
                }
            }
            return new JsonDataResult(visualizar);
        }

        [VelleLio.Base.ActionFilters.SessionPerRequestFilterAttribute]
        public ActionResult MostrarConsejo()
        {
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos srvBaseDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            // sm.idUsuario is converted with Convert.ToInt32. The service result is turned into
            // lowercase text, so a Boolean comes out as the JSON literal true or false.
            return new JsonDataResult(srvBaseDatos.MostrarConsejoUsuario(sm.cadenaConexion, Convert.ToInt32(sm.idUsuario)).ToString().ToLower());
        }

        [VelleLio.Base.ActionFilters.SessionPerRequestFilterAttribute]
        public ActionResult ObtenerTipoCambioBANXICO(int anio, int mes, int dia)
        {
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosMoneda srvMoneda = (IServiciosMoneda)context.GetObject("ServiciosMoneda");
            // The date arrives as three integers, and the rate is returned as the text from its
            // ToString.
            return new JsonDataResult(srvMoneda.ObtenerTipoCambioBANXICO(anio, mes, dia).ToString());
        }

        [VelleLio.Base.ActionFilters.SessionPerRequestFilterAttribute]
        public ActionResult NoMostrarConsejo()
        {
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos srvBaseDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            // Counterpart of MostrarConsejo; the empty reply only signals that the call finished.
            srvBaseDatos.NoMostrarConsejoUsuario(sm.cadenaConexion, Convert.ToInt32(sm.idUsuario));
            return new JsonDataResult("");
        }

        [VelleLio.Base.ActionFilters.SessionPerRequestFilterAttribute]
        public ActionResult CambiarServiciosVehiculo(string fecha, int id, int odometro, int idVehiculo, int horometro = 0)
        {
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            SqlTransaction objTransaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            SqlCommand command = objTransaccion.Connection.CreateCommand();
            // SqlClient requires the command to be enlisted when its connection has an open
            // transaction, and enlisting also makes the update commit or roll back with the
            // request.
            command.Transaction = objTransaccion;
            // Odometer, hour meter and id are ints placed directly in the text, and only the date
            // is a parameter. horometro defaults to 0, so a call without it sets
            // numeroHoraRecordar to 0.
            command.CommandText = "update tblServiciosProgramadosDetalle  set fechaSiguienteServicio = @fecha,numeroOdometroRecordar = " + odometro + ",numeroHoraRecordar = " + horometro + "  where id = " + id + "";
            // The date is sent as text for SQL Server to convert, and a null date is sent as an
            // empty string.
            command.Parameters.AddWithValue("@fecha", fecha ?? "");
            // The number of affected rows is ignored, so a wrong id also gets the empty reply.
            command.ExecuteNonQuery();
            return new JsonDataResult("");
        }

        [VelleLio.Base.ActionFilters.SessionPerRequestFilterAttribute]
        public ActionResult CambiarFechaTarjetaCirculacion(string fecha, int id)
        {
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            SqlTransaction objTransaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            SqlCommand command = objTransaccion.Connection.CreateCommand();
            command.Transaction = objTransaccion;
            // Same pattern as CambiarServiciosVehiculo, writing the circulation card expiry date
            // of one vehicle.
            command.CommandText = "update tblVehiculos  set fechaVencimientoTarjetaCirculacion = @fecha where id = " + id + "";
            command.Parameters.AddWithValue("@fecha", fecha ?? "");
            command.ExecuteNonQuery();
            return new JsonDataResult("");
        }

        [VelleLio.Base.ActionFilters.SessionPerRequestFilterAttribute]
        public ActionResult CambiarFechaPlaca(string fecha, int id)
        {
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            SqlTransaction objTransaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            SqlCommand command = objTransaccion.Connection.CreateCommand();
            command.Transaction = objTransaccion;
            // Same pattern, writing renovarPlacas for one vehicle.
            command.CommandText = "update tblVehiculos  set renovarPlacas = @fecha where id = " + id + "";
            command.Parameters.AddWithValue("@fecha", fecha ?? "");
            command.ExecuteNonQuery();
            return new JsonDataResult("");
        }

        [VelleLio.Base.ActionFilters.SessionPerRequestFilterAttribute]
        public ActionResult CambiarFechaSeguro(string fecha, int id)
        {
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            SqlTransaction objTransaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            SqlCommand command = objTransaccion.Connection.CreateCommand();
            command.Transaction = objTransaccion;
            // Same pattern, writing the insurance expiry date for one vehicle.
            command.CommandText = "update tblVehiculos  set venceSeguro = @fecha where id = " + id + "";
            command.Parameters.AddWithValue("@fecha", fecha ?? "");
            command.ExecuteNonQuery();
            return new JsonDataResult("");
        }

        [VelleLio.Base.ActionFilters.SessionPerRequestFilterAttribute]
        public ActionResult CambiarFechaLicencia(string fecha, int idChofer)
        {
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            SqlTransaction objTransaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            SqlCommand command = objTransaccion.Connection.CreateCommand();
            command.Transaction = objTransaccion;
            // Same pattern, but on tblChoferes, keyed by idChofer.
            command.CommandText = "update tblChoferes  set fechaExpira = @fecha where id = " + idChofer + "";
            command.Parameters.AddWithValue("@fecha", fecha ?? "");
            command.ExecuteNonQuery();
            return new JsonDataResult("");
        }

        //Para la nueva vista de Compras Pendientes de Surtir
        [VelleLio.Base.ActionFilters.SessionPerRequestFilterAttribute]
        public ActionResult ObtenerComprobantesPendientesSurtir(int idEmpresa, int idSucursal, bool filtroUsuarioSesion, bool filtroSucursalSesion, string tiposComprobanteParaCompPend, string empresas, string sucursales, string tiposCompobantes, string series, string folios, string proveedores, string TodosEstados = "", string FechaInicio = "", string FechaFin = "")

        {
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosCompra srvCom = (IServiciosCompra)context.GetObject("ServiciosCompra");
            // Empty strings and false fill the service's third to fifth arguments. Dates come from
            // FechaInicio and FechaFin, which default to empty strings, and the filter strings are
            // passed through unchanged.
            IList<OrdenCompraPendienteSurtir> ordenesCompraPendientesSurtir =
                srvCom.ObtenerComprobantesPendientesSurtir(FechaInicio, FechaFin, "", "", false, filtroUsuarioSesion, filtroSucursalSesion,
                tiposComprobanteParaCompPend, empresas, sucursales, tiposCompobantes, series, folios, proveedores, TodosEstados);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(ordenesCompraPendientesSurtir));
        }

        [VelleLio.Base.ActionFilters.SessionPerRequestFilterAttribute]
        public ActionResult ObtenerPromesasPagosCliente(int idEmpresa, int idSucursal, bool filtroUsuarioSesion)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosPromesasPagoCliente srvPromPagCli = (IServiciosPromesasPagoCliente)ctx.GetObject("ServiciosPromesasPagoCliente");

            string FechaInicio = "";
            string FechaFin = "";

            // Both dates are empty locals, so this action never sends a date range to the service.
            IList<PromesasPagoClienteTab> promesas =
                srvPromPagCli.ObtenerPromesasPagosCliente(FechaInicio, FechaFin, filtroUsuarioSesion);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(promesas));
        }
    }
}
