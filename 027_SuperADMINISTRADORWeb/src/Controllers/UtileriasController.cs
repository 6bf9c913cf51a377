using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using ConsultaGenerica = VelleLio.Infraestructure.Core.ConsultaGenerica;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The Utilerias/... actions of the client's utilities: the users in session and their timeout, instant messages,
    /// the hard disks, the tables and the log's catalogues. The backups are in UtileriasController.Respaldos.cs.
    /// </summary>
    public partial class UtileriasController : SuperAdminController
    {
        private static IServiciosBaseDatos ServiciosBD
        {
            get { return (IServiciosBaseDatos)ContextRegistry.GetContext().GetObject("ServiciosBaseDatos"); }
        }

        /// <summary>
        /// The connection string of the database a screen names (Base64 of its BaseDatos as JSON, with the plain login
        /// and password), else that of the session.
        /// </summary>
        private string Conexion(string baseDatos)
        {
            if (string.IsNullOrEmpty(baseDatos))
            {
                return sm.cadenaConexion;
            }
            BaseDatos bd = (BaseDatos)JsonManager.ConvertJsonToObject(typeof(BaseDatos), EncryptionHelper.Base64Decode(baseDatos));
            bd.Servidor = bd.Servidor ?? bd.servidor;
            bd.NombreBaseDatos = bd.NombreBaseDatos ?? bd.nombre;
            return ServiciosBD.CrearCadenaConexion(bd);
        }

        private static IList<SesionUsuario> Sesiones(string conn)
        {
            var servicios = (IServiciosSesionUsuario)ContextRegistry.GetContext().GetObject("ServiciosSesionUsuario");
            return servicios.ObtenerTodasSesiones(conn);
        }

        /// <summary>
        /// The users in session on the session's database: [SesionUsuario].
        /// </summary>
        public ActionResult ObtenerUsuariosConectadosSL()
        {
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(Sesiones(sm.cadenaConexion).ToList()));
        }

        /// <summary>
        /// The users in session on the database the login screen's popup names.
        /// </summary>
        public ActionResult ObtenerUsuariosConectadosPopPup(string baseDatos)
        {
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(Sesiones(Conexion(baseDatos)).ToList()));
        }

        /// <summary>
        /// Closes the sessions of the user on the session's database.
        /// </summary>
        public ActionResult EliminarSession(int idUsuario)
        {
            ServiciosBD.EliminarSesionUSuario(idUsuario, sm.cadenaConexion);
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, "", ""));
        }

        /// <summary>
        /// Closes the sessions of the user on the database the popup names.
        /// </summary>
        public ActionResult EliminarSessionSql(int idUsuario, string baseDatos)
        {
            ServiciosBD.EliminarSesionUSuario(idUsuario, Conexion(baseDatos));
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, "", ""));
        }

        /// <summary>
        /// The minutes after which an idle session ends: message holds them.
        /// </summary>
        public ActionResult ObtenerMinutosSesion(string baseDatos)
        {
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, ServiciosBD.ObtenerMinutosSesionUsuario(Conexion(baseDatos)).ToString(), ""));
        }

        public ActionResult GuardarActualizarMinutosSesionUsuario(string baseDatos, int minutos)
        {
            ServiciosBD.GuardarActualizarMinutosSesionUsuario(Conexion(baseDatos), minutos);
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, "", ""));
        }

        /// <summary>
        /// The names of the sender and the receiver of an instant message: "sender|receiver".
        /// </summary>
        public ActionResult ObtenerNombresUsuarios(int idUsuarioEnvia, int idUsuarioRecibe)
        {
            return Content(ServiciosBD.ObtenerNombreUsuario(sm.cadenaConexion, idUsuarioEnvia) + "|" + ServiciosBD.ObtenerNombreUsuario(sm.cadenaConexion, idUsuarioRecibe));
        }

        /// <summary>
        /// Leaves the message in the receiver's sessions (the client reads it with its session check), headed by the
        /// sender's name ("_ampersam_" stands for the ampersand the client replaced).
        /// </summary>
        public ActionResult EnviarMensajeInstantaneo(string mensaje, int idUsuarioEnvia, int idUsuarioRecibe)
        {
            string texto = ServiciosBD.ObtenerNombreUsuario(sm.cadenaConexion, idUsuarioEnvia) + ": " + (mensaje ?? "").Replace("_ampersam_", "&");
            using (var conexion = new System.Data.SqlClient.SqlConnection(sm.cadenaConexion))
            using (var comando = new System.Data.SqlClient.SqlCommand("update tblSesionesUsuarios set mensaje = @mensaje where idUsuario = @idUsuario", conexion))
            {
                comando.Parameters.AddWithValue("@mensaje", texto);
                comando.Parameters.AddWithValue("@idUsuario", idUsuarioRecibe);
                conexion.Open();
                comando.ExecuteNonQuery();
            }
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, "", ""));
        }

        /// <summary>
        /// The hard disks of the server with their free and total space, one a line, for the "about" screen.
        /// </summary>
        public ActionResult ObtenerDiscosDuros()
        {
            var discos = DriveInfo.GetDrives().Where(d => d.IsReady && d.TotalSize > 0).Select(d => string.Format("{0} {1:#,##0.00} GB libres de {2:#,##0.00} GB",
                d.Name, d.AvailableFreeSpace / 1073741824m, d.TotalSize / 1073741824m));
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, string.Join("\n", discos), ""));
        }

        /// <summary>
        /// The tables of the session's database, or of the one the query analyser names: [{Id, Nombre, ClaveNombre}].
        /// </summary>
        public ActionResult ObtenerListaTablasSqlSL(bool utilizarConexionActual, string usuario, string contrasena, string servidor, string bd)
        {
            string conn = utilizarConexionActual ? sm.cadenaConexion
                : ServiciosBD.CrearCadenaConexion(new BaseDatos { Login = usuario, Password = contrasena, Servidor = servidor, NombreBaseDatos = bd, esServidorSQL = true });
            int id = 1;
            var tablas = ServiciosBD.ObtenerListaTablasSql(conn).Select(t => new ConsultaGenerica { Id = id++, Nombre = t.Nombre, ClaveNombre = t.Nombre }).ToList();
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(tablas));
        }

        private static IServiciosBitacora ServiciosBitacora
        {
            get { return (IServiciosBitacora)ContextRegistry.GetContext().GetObject("ServiciosBitacora"); }
        }

        /// <summary>
        /// The catalogues the log holds entries of (ServiciosBitacora): [{Id, Nombre, ClaveNombre}].
        /// </summary>
        public ActionResult ObtenerCatalogosBitacoraSL()
        {
            var lista = ServiciosBitacora.ObtenerCatalogosBitacora().Select(c => new ConsultaGenerica { Id = c.Id, Nombre = c.Nombre, ClaveNombre = c.Nombre }).ToList();
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista));
        }

        /// <summary>
        /// The print of the log (Reportes/VisualizadorSL, report Bitacora) with the screen's filters; catalogo is the
        /// catalogue's id in ObtenerCatalogosBitacoraSL's list.
        /// </summary>
        public ActionResult GuardarParametrosBitacora(string nombreReporte, string fechaInicio, string fechaFin, int orden, int tipoOrden, string empresa, string sucursal,
            string usuario, int catalogo, int tipoMovimiento, string descripcion)
        {
            VelleLio.Infraestructure.Core.Catalogo elegido = ServiciosBitacora.ObtenerCatalogosBitacora().FirstOrDefault(c => c.Id == catalogo);
            IList<Bitacora> entradas = ServiciosBitacora.ObtenerListaBitacora(sm.cadenaConexion, fechaInicio, fechaFin, orden, tipoOrden, empresa ?? "", sucursal ?? "", usuario ?? "",
                elegido == null ? "" : elegido.Nombre, (EnumTipoMovimiento)tipoMovimiento, descripcion ?? "");
            Session["ImpresionParametros"] = new ParametrosReporteDTO { Entidad = "Bitacora", ListObject = entradas, TipoReporte = "true", Titulo = nombreReporte, ExtraParams = orden.ToString(),
                NombreEmpresa = sm.nombreEmpresa, Rango = "Del " + fechaInicio + " al " + fechaFin };
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, "", ""));
        }

        /// <summary>
        /// The print of the users in session (Reportes/VisualizadorSL, report UsuarioSesion).
        /// </summary>
        public ActionResult GrabarParametrosUsuariosSesion()
        {
            Session["ImpresionParametros"] = new ParametrosReporteDTO { Entidad = "UsuarioSesion", ListObject = Sesiones(sm.cadenaConexion), TipoReporte = "true",
                Titulo = "Usuarios en Sesión", NombreEmpresa = sm.nombreEmpresa, Rango = "" };
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, "", ""));
        }

        /// <summary>
        /// The kinds of movement of the log (EnumTipoMovimiento), Ninguno first: [{Id, Nombre, ClaveNombre}].
        /// </summary>
        public ActionResult ObtenerTiposMovimientosSL()
        {
            var lista = Enum.GetValues(typeof(EnumTipoMovimiento)).Cast<EnumTipoMovimiento>()
                .Select(t => new ConsultaGenerica { Id = (int)t, Nombre = t.ToString(), ClaveNombre = (int)t + " " + t }).ToList();
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista));
        }
    }
}
