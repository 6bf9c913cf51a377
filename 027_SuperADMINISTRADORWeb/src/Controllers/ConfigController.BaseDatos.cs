using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Xml;
using log4net;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Security;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The company databases of the login screen (015 Home/PopupLoginServidor, PopupAltaBaseDatos, PopupBajaBaseDatos,
    /// PopupCambioBaseDatos) and of the utilities (Utilerias/RepararBaseDatos, UnirBaseDatos): the servers, the groups of
    /// registered databases (Config/BaseDatosCreadas.config), creating, registering, changing, repairing and deleting one.
    /// The login and password of a registered database travel as they are stored (Base64) unless a caller says otherwise.
    /// </summary>
    public partial class ConfigController
    {
        private static IServiciosBaseDatos ServiciosBD
        {
            get { return (IServiciosBaseDatos)ContextRegistry.GetContext().GetObject("ServiciosBaseDatos"); }
        }

        private static BaseDatos EntidadBaseDatos(string usuario, string contrasena, string servidor, string baseDatos, bool base64)
        {
            return new BaseDatos
            {
                Login = base64 ? EncryptionHelper.Base64Decode(usuario ?? "") : usuario,
                Password = base64 ? EncryptionHelper.Base64Decode(contrasena ?? "") : contrasena,
                Servidor = servidor,
                NombreBaseDatos = baseDatos,
                esServidorSQL = true
            };
        }

        private static string Respuesta(bool success, string message)
        {
            return JsonManager.CreateJSONMessage(success, message, "");
        }

        /// <summary>
        /// The groups of registered databases, each with its databases as the file holds them (login and password in
        /// Base64), read without connecting to any of them.
        /// </summary>
        private static List<GrupoBaseDatos> LeerGruposBaseDatos()
        {
            List<GrupoBaseDatos> grupos = new List<GrupoBaseDatos>();
            foreach (XmlNode nodoGrupo in ServiciosBD.ListaBasesDatos().GetElementsByTagName("BdGrupo"))
            {
                GrupoBaseDatos grupo = new GrupoBaseDatos { grupo = nodoGrupo.SelectSingleNode("NombreGrupo").InnerText, basesdedatos = new List<BaseDatos>() };
                foreach (XmlNode nodoBase in nodoGrupo.SelectNodes("./BaseDatos/BdNueva"))
                {
                    BaseDatos bd = new BaseDatos();
                    foreach (XmlNode item in nodoBase.ChildNodes)
                    {
                        Tools.SetearValorPropiedad(item.Name, bd, Convert.ChangeType(item.InnerText, Tools.ObtenerTipoPropiedad(item.Name, bd)));
                    }
                    bd.Grupo = grupo.grupo;
                    bd.Empresa = bd.nombreEmpresa;
                    bd.Servidor = bd.servidor;
                    bd.NombreBaseDatos = bd.nombre;
                    bd.esServidorSQL = true;
                    grupo.basesdedatos.Add(bd);
                }
                grupos.Add(grupo);
            }
            return grupos;
        }

        private static BaseDatos BuscarRegistrada(string servidor, string baseDatos)
        {
            return LeerGruposBaseDatos().SelectMany(g => g.basesdedatos).FirstOrDefault(b => b.Servidor == servidor && b.NombreBaseDatos == baseDatos);
        }

        /// <summary>
        /// The groups of registered databases with their databases: [{grupo, basesdedatos:[...]}].
        /// </summary>
        public ActionResult ObtenerListaGruposSL()
        {
            var grupos = LeerGruposBaseDatos().Select(g => new GrupoBaseDatosSL { grupo = g.grupo, basesdedatos = g.basesdedatos.Select(b => BaseDatosSL.De(b)).ToList() }).ToList();
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(grupos));
        }

        /// <summary>
        /// The same list for the merge screen (Utilerias/UnirBaseDatos).
        /// </summary>
        public ActionResult ObtenerListaBasesDeDatosSL()
        {
            return ObtenerListaGruposSL();
        }

        /// <summary>
        /// The database servers this machine sees (ServiciosServidor): [{Id, Nombre, ClaveNombre}].
        /// </summary>
        public ActionResult ObtenerListaServidoresSL()
        {
            IServiciosServidor servicios = (IServiciosServidor)ContextRegistry.GetContext().GetObject("ServiciosServidor");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(servicios.ObtenerListaServidoresSL().ToList()));
        }

        /// <summary>
        /// Whether the server answers to the login and password (sent as typed).
        /// </summary>
        public ActionResult VerificarAccesoServidor(string usuario, string contrasena, string servidor, string baseDatos)
        {
            bool acceso = ServiciosBD.VerificarAccesoServidor(EntidadBaseDatos(usuario, contrasena, servidor, baseDatos, false));
            return new JsonDataResult(Respuesta(acceso, acceso ? "" : "No se pudo conectar al servidor " + servidor + " con el usuario y contraseña proporcionados."));
        }

        /// <summary>
        /// success when the database exists on the server.
        /// </summary>
        public ActionResult ExisteBaseDatos(string usuario, string contrasena, string servidor, string baseDatos)
        {
            bool existe = ServiciosBD.ExisteBaseDatos(EntidadBaseDatos(usuario, contrasena, servidor, baseDatos, true));
            return new JsonDataResult(Respuesta(existe, existe ? "" : "La Base de Datos " + baseDatos + " no existe en el servidor " + servidor + ". ¿Eliminarla del Menú?"));
        }

        /// <summary>
        /// success when the database is registered (in the login screen's menu).
        /// </summary>
        public ActionResult ExisteBaseDatosXML(string servidor, string baseDatos)
        {
            bool existe = BuscarRegistrada(servidor, baseDatos) != null;
            return new JsonDataResult(Respuesta(existe, existe ? "La Base de Datos ya existe en el Menú." : ""));
        }

        /// <summary>
        /// Creates the company database with the program's schema, its version and predefined rows, and its _XML
        /// companion, then registers it under the group.
        /// </summary>
        public ActionResult CrearBaseDatos(string grupo, string empresa, string usuario, string contrasena, string servidor, string baseDatos)
        {
            try
            {
                IServiciosBaseDatos servicios = ServiciosBD;
                BaseDatos bd = EntidadBaseDatos(usuario, contrasena, servidor, baseDatos, true);
                bd.Grupo = grupo;
                bd.Empresa = empresa;
                if (servicios.ExisteBaseDatos(bd))
                {
                    return new JsonDataResult(Respuesta(false, "La Base de Datos " + baseDatos + " ya existe en el servidor."));
                }
                string raiz = AppDomain.CurrentDomain.BaseDirectory;
                servicios.CrearBaseDatos(bd);
                servicios.CrearTablas(bd, raiz);
                servicios.CrearVersion(bd);
                string conn = servicios.CrearCadenaConexion(bd);
                servicios.CargarPredefinidosSQL(conn);
                servicios.GuardarBaseDatosId(bd);
                BaseDatos bdXml = EntidadBaseDatos(bd.Login, bd.Password, servidor, baseDatos + "_XML", false);
                if (!servicios.ExisteBaseDatos(bdXml))
                {
                    servicios.CrearBaseDatos(bdXml);
                    servicios.CrearTablas(bdXml, raiz);
                }
                servicios.CrearBaseDatosXML(bd);
                return new JsonDataResult(Respuesta(true, ""));
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof(ConfigController)).Error(ex);
                return new JsonDataResult(Respuesta(false, ex.Message));
            }
        }

        /// <summary>
        /// Registers a database that exists on the server under the group.
        /// </summary>
        public ActionResult CrearBaseDatosXML(string grupo, string empresa, string usuario, string contrasena, string servidor, string baseDatos)
        {
            try
            {
                if (BuscarRegistrada(servidor, baseDatos) != null)
                {
                    return new JsonDataResult(Respuesta(false, "La Base de Datos ya existe en el Menú."));
                }
                BaseDatos bd = EntidadBaseDatos(usuario, contrasena, servidor, baseDatos, true);
                bd.Grupo = grupo;
                bd.Empresa = empresa;
                ServiciosBD.CrearBaseDatosXML(bd);
                return new JsonDataResult(Respuesta(true, ""));
            }
            catch (Exception ex)
            {
                return new JsonDataResult(Respuesta(false, ex.Message));
            }
        }

        /// <summary>
        /// Moves a registered database to another group and company name: its entry is removed and written again.
        /// </summary>
        public ActionResult ModificarBaseDatos(string usuario, string contrasena, string servidor, string baseDatos, string grupo, string nuevoGrupo, string nuevaEmpresa, string empresa)
        {
            BaseDatos bd = BuscarRegistrada(servidor, baseDatos);
            if (bd == null)
            {
                return new JsonDataResult(Respuesta(false, "La Base de Datos " + baseDatos + " no está en el Menú."));
            }
            IServiciosBaseDatos servicios = ServiciosBD;
            servicios.EliminarBaseDatosXML(bd);
            BaseDatos nueva = EntidadBaseDatos(bd.login, bd.password, servidor, baseDatos, true);
            nueva.Grupo = string.IsNullOrEmpty(nuevoGrupo) ? bd.Grupo : nuevoGrupo;
            nueva.Empresa = string.IsNullOrEmpty(nuevaEmpresa) ? bd.Empresa : nuevaEmpresa;
            servicios.CrearBaseDatosXML(nueva);
            return new JsonDataResult(Respuesta(true, ""));
        }

        /// <summary>
        /// Points the session at the chosen database (the screen then reads its first company).
        /// </summary>
        public ActionResult CrearNHSessionFactory(string usuario, string contrasena, string servidor, string baseDatos)
        {
            BaseDatos bd = EntidadBaseDatos(usuario, contrasena, servidor, baseDatos, true);
            sm.currentDataBase = bd.ServidorWithoutSlash + "_" + bd.NombreBaseDatos + ".config";
            sm.cadenaConexion = ServiciosBD.CrearCadenaConexion(bd);
            return new JsonDataResult(Respuesta(true, ""));
        }

        /// <summary>
        /// The access key of the session's database (its first company) before it is deleted: the licence check
        /// (ServiciosEmpresa.ValidarClaveAccesoPorEmpresa) answers.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ValidarClaveAcceso(string usuario, string contrasena, string servidor, string baseDatos, string grupo, string claveAcceso)
        {
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ContextRegistry.GetContext().GetObject("ServiciosEmpresa");
            string primera = serviciosEmpresa.BuscarPrimerEmpresaSL();
            int clave;
            bool valida = int.TryParse(primera.Split('|')[0], out clave) && serviciosEmpresa.ValidarClaveAccesoPorEmpresa(clave, claveAcceso);
            return new JsonDataResult(Respuesta(valida, valida ? "" : "Clave de acceso incorrecta, verifique."));
        }

        /// <summary>
        /// Drops the database (and its _XML companion) on the server and removes it from the menu.
        /// </summary>
        public ActionResult EliminarBaseDatosSL(string usuario, string contrasena, string servidor, string baseDatos, string grupo, string claveAcceso)
        {
            try
            {
                IServiciosBaseDatos servicios = ServiciosBD;
                BaseDatos bd = EntidadBaseDatos(usuario, contrasena, servidor, baseDatos, false);
                BaseDatos bdXml = EntidadBaseDatos(usuario, contrasena, servidor, baseDatos + "_XML", false);
                // The entry leaves the menu first: a database that stays registered after it is gone breaks the login
                // of every other one (the login reads each registered database).
                BaseDatos registrada = BuscarRegistrada(servidor, baseDatos);
                if (registrada != null)
                {
                    servicios.EliminarBaseDatosXML(registrada);
                }
                if (servicios.ExisteBaseDatos(bdXml))
                {
                    servicios.EliminarBaseDatos(bdXml);
                }
                servicios.EliminarBaseDatos(bd);
                return new JsonDataResult(Respuesta(true, ""));
            }
            catch (Exception ex)
            {
                return new JsonDataResult(Respuesta(false, ex.Message));
            }
        }

        /// <summary>
        /// Removes the database from the menu only.
        /// </summary>
        public ActionResult EliminarBaseDatosXML(string usuario, string contrasena, string servidor, string baseDatos, string grupo, string claveAcceso)
        {
            BaseDatos bd = BuscarRegistrada(servidor, baseDatos);
            if (bd == null)
            {
                return new JsonDataResult(Respuesta(false, "La Base de Datos " + baseDatos + " no está en el Menú."));
            }
            bd.Grupo = string.IsNullOrEmpty(grupo) ? bd.Grupo : grupo;
            ServiciosBD.EliminarBaseDatosXML(bd);
            return new JsonDataResult(Respuesta(true, ""));
        }

        /// <summary>
        /// The session's database as the repair screen reads it (login and password in Base64, as the menu holds them).
        /// </summary>
        public ActionResult ObtenerBaseDatosEntidadSL()
        {
            BaseDatos bd = ServiciosBD.ObtenerBaseDatosEntidad(sm.cadenaConexion);
            BaseDatos registrada = BuscarRegistrada(bd.Servidor, bd.NombreBaseDatos) ?? bd;
            registrada.login = EncryptionHelper.Base64Encode(bd.Login);
            registrada.password = EncryptionHelper.Base64Encode(bd.Password);
            registrada.nombre = bd.NombreBaseDatos;
            registrada.servidor = bd.Servidor;
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(BaseDatosSL.De(registrada)));
        }

        /// <summary>
        /// The connections open on the session's database: [{Id, Nombre, Ip}].
        /// </summary>
        public ActionResult ObtenerConexionesActivasSQLSL()
        {
            BaseDatos bd = ServiciosBD.ObtenerConexionesActivas(ServiciosBD.ObtenerBaseDatosEntidad(sm.cadenaConexion));
            int id = 1;
            var lista = (bd.ConexionesActivas ?? new List<object>()).Select(c => c.ToString().Split(' ')).Select(p => new UsuarioConexionSQL { Id = id++, Ip = p[0], Nombre = p.Length > 1 ? p[p.Length - 1] : "" }).ToList();
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista));
        }

        /// <summary>
        /// Repairs the database (ServiciosBaseDatos.RepararBaseDatos: a new copy with the program's schema that takes
        /// the data over). The login screen sends the login and password as the menu holds them.
        /// </summary>
        public ActionResult RepararBaseDatos(string usuario, string contrasena, string servidor, string baseDatos, bool validarEspacio = true)
        {
            try
            {
                BaseDatos bd = BuscarRegistrada(servidor, baseDatos) ?? new BaseDatos();
                BaseDatos entidad = EntidadBaseDatos(usuario, contrasena, servidor, baseDatos, true);
                entidad.Grupo = bd.Grupo;
                entidad.Empresa = bd.Empresa;
                entidad.RutaBasesDatos = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RespaldoBD", "BDFisicas") + System.IO.Path.DirectorySeparatorChar;
                int idUsuario;
                int.TryParse(sm.idUsuario, out idUsuario);
                ServiciosBD.RepararBaseDatos(entidad, true, idUsuario, null, validarEspacio);
                return new JsonDataResult(Respuesta(true, ""));
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof(ConfigController)).Error(ex);
                return new JsonDataResult(Respuesta(false, ex.Message));
            }
        }

        /// <summary>
        /// Rebuilds the indexes of the session's database in one transaction.
        /// </summary>
        public ActionResult ReindexarBaseDatos()
        {
            try
            {
                using (var conexion = new System.Data.SqlClient.SqlConnection(sm.cadenaConexion))
                {
                    conexion.Open();
                    using (var trans = conexion.BeginTransaction())
                    {
                        int idUsuario;
                        int.TryParse(sm.idUsuario, out idUsuario);
                        ServiciosBD.ReindexarBaseDatos(sm.cadenaConexion, idUsuario, conexion.Database, trans);
                        trans.Commit();
                    }
                }
                return new JsonDataResult(Respuesta(true, ""));
            }
            catch (Exception ex)
            {
                return new JsonDataResult(Respuesta(false, ex.Message));
            }
        }

        /// <summary>
        /// Writes an error of the client's screen in the log ("_ampersam_" stands for the ampersand it replaced).
        /// </summary>
        public ActionResult SilverLightUILogError(string pantalla, string error)
        {
            LogManager.GetLogger("SilverLightUI").Error(pantalla + ": " + (error ?? "").Replace("_ampersam_", "&"));
            return new JsonDataResult(Respuesta(true, ""));
        }

        /// <summary>
        /// A group of databases as the client reads it (its GrupoBaseDatos).
        /// </summary>
        public class GrupoBaseDatosSL
        {
            public string grupo { get; set; }
            public List<BaseDatosSL> basesdedatos { get; set; }
        }

        /// <summary>
        /// A registered database as the client reads it (its BaseDatos: transaccional and esServidorSQL are flags).
        /// </summary>
        public class BaseDatosSL
        {
            public string grupo { get; set; }
            public string imagen { get; set; }
            public string nombreEmpresa { get; set; }
            public string NombreBaseDatos { get; set; }
            public string nombre { get; set; }
            public string login { get; set; }
            public string password { get; set; }
            public string servidor { get; set; }
            public string sessionFactory { get; set; }
            public string factoryConfigPath { get; set; }
            public bool transaccional { get; set; }
            public bool esServidorSQL { get; set; }

            public static BaseDatosSL De(BaseDatos bd)
            {
                return new BaseDatosSL
                {
                    grupo = bd.Grupo, imagen = bd.imagen, nombreEmpresa = bd.nombreEmpresa, NombreBaseDatos = bd.nombre, nombre = bd.nombre,
                    login = bd.login, password = bd.password, servidor = bd.servidor, sessionFactory = bd.sessionFactory,
                    factoryConfigPath = bd.factoryConfigPath, transaccional = bd.transaccional == "true", esServidorSQL = true
                };
            }
        }

        /// <summary>
        /// A row of the repair screen's list of SQL connections (the client's UsuarioSQL).
        /// </summary>
        public class UsuarioConexionSQL
        {
            public int Id { get; set; }
            public string Nombre { get; set; }
            public string Ip { get; set; }
        }
    }
}
