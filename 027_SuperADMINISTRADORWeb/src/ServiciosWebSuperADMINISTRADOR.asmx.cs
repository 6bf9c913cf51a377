/*
 * Exposes a SOAP API over a company database chosen by id. A caller lists the databases, exchanges
 * a database id, user key and password for a token, then passes that token to read users or update
 * their salaries. The token is the session manager serialized to JSON and protected with the
 * ASP.NET machine key. CrearSession either decodes a token back into the sm field or builds sm
 * from the database record and the credentials; either way it then begins an NHibernate
 * transaction and binds the session before any query runs. Every web method returns its fragment
 * and errors wrapped by GenerarResultado in a <Result> document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Services;
using System.Web.Configuration;
using VelleLio.Base.Security;
using SuperADMINISTRADOR.Core;
using System.Xml;
using NHibernate.Context;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web
{
    /// <summary>
    /// Summary description for ServiciosWebSuperADMINISTRADOR
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class ServiciosWebSuperADMINISTRADOR : System.Web.Services.WebService
    {

        /// <summary>
        /// Each web method replaces this list before adding to it and then passes it to
        /// GenerarResultado.
        /// </summary>
        protected IList<string> errores;
        protected System.Xml.XmlNode xmlNode;
        protected System.Xml.XmlNodeList xmlNodeList;
        protected System.Xml.XmlAttribute xmlAttribute;
        /// <summary>
        /// Queries read sm.cadenaConexion, which is set only by CrearSession, so CrearSession must
        /// run before any query. It either replaces this object with the token's decoded copy or
        /// fills it from the database record.
        /// </summary>
        VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        [WebMethod(Description = "Obtiene información de las Bases de Datos que han sido creadas en el SuperADMINISTRADOR.")]
        public XmlDocument ObtenerListaBaseDatos(string strTest)
        {
            StringBuilder strBuilder = new StringBuilder();

            try
            {
                 errores = new List<string>();

                Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
                VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servBD =
                    (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

                List<VelleLio.Infraestructure.Core.BaseDatos> basesDatos = servBD.ObtenerListaBasesDatos();

                foreach(var baseDatos in basesDatos)
                {
                    // Each database becomes one element; for example, id 3 and company Norte give
                    // <Database id='3' name='Norte'  />.
                    strBuilder.Append(string.Format(@"<Database id='{0}' name='{1}'  />",
                        baseDatos.BaseDatosId, baseDatos.nombreEmpresa));
                }
            }
            catch(Exception ex)
            {
                // The logger is named after the request URL. The caller gets a fixed message
                // rather than the exception text.
                log4net.ILog log = log4net.LogManager.GetLogger(System.Web.HttpContext.Current.Request.Url.ToString());
                log.Error(ex);
                errores.Add("Ha ocurrido un error al cargar la lista de Bases de Datos.");
            }

            // Elements appended before a failure are still returned next to the error.
            return GenerarResultado(errores, null, strBuilder.ToString());
        }

        [WebMethod(Description = "Metodo para obtener token el cual es necesario para hacer las peticiones.", EnableSession = true)]
        public XmlDocument ObtenerToken(string BaseDatosId, string Usuario, string Contrasena)
        {
            StringBuilder Resultado = new StringBuilder();
            errores = new List<string>();
            // All three checks run, so every missing value is reported at once; an empty user and
            // password together yield errors 1808 and 1809.
            if (string.IsNullOrEmpty(BaseDatosId))
            {
                errores.Add("Error 1801: Debe Indicar el Id de la Base de Datos.");
            }
            if (string.IsNullOrEmpty(Usuario))
            {
                errores.Add("Error 1808: Debe Indicar el Usuario.");
            }
            if (string.IsNullOrEmpty(Contrasena))
            {
                errores.Add("Error 1809: Debe Indicar la contraseña.");
            }
            if (errores.Count == 0)
            {
                WSSAToken T = new WSSAToken()
                {
                    BaseDatosId = BaseDatosId,
                    Usuario = Usuario,
                    Contrasena = Contrasena,
                };
                // GenerarToken reports failure through MensajeError instead of throwing, so no try
                // block is needed here.
                T = GenerarToken(T);
                if (string.IsNullOrEmpty(T.MensajeError))
                {
                    // On success the result is a single element, e.g. <Token token='...' />
                    // holding the protected session string.
                    Resultado.Append(string.Format(@"<Token token='{0}' />", T.Sesion));
                }
                else
                {
                    errores.Add(T.MensajeError);
                }
            }


            return GenerarResultado(errores, null, Resultado.ToString());
        }

        [WebMethod(Description = "Metodo para obtener los usuarios.", EnableSession = true)]
        public XmlDocument ObtenerUsuarios(string token)
        {
            StringBuilder Resultado = new StringBuilder();
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servBD =
                (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            errores = new List<string>();

            if (!string.IsNullOrEmpty(token))
            {
                try
                {
                    WSSAToken tokenLlenado = new WSSAToken
                    {
                        Sesion = token
                    };
                    // An invalid token raises error 1802 from CrearSession, which the catch below
                    // places in the error list.
                    CrearSession(tokenLlenado);
                    // isnull turns missing RFC and salary values into '' and 0. The columns are
                    // read by position, so this select order must match the attribute order below.
                    string Consulta = "select id,clave,nombre,isnull(rfc,'') 'RFC', isnull(sueldo,0) 'Sueldo' from tblUsuarios";
                    System.Data.DataTable dt = servBD.ObtenerDataTable(sm.cadenaConexion, Consulta);
                    foreach (System.Data.DataRow dr in dt.Rows)
                    {
                        Resultado.Append(string.Format(@"<Usuario Id='{0}' Clave='{1}' Nombre='{2}' RFC='{3}' Sueldo='{4}' />",
                                        dr[0], dr[1], dr[2], dr[3], dr[4]));
                    }
                }
                catch (Exception ex)
                {
                    errores.Add(ex.Message);
                }
            }
            else
            {
                errores.Add("Error 1802: Se esperaba un Token de autenticación.");
            }


            return GenerarResultado(errores, null, Resultado.ToString());
        }

        /// <summary>
        /// Reads a document of the form &lt;Usuarios&gt;&lt;Usuario Id or RFC Sueldo
        /// /&gt;&lt;/Usuarios&gt;. It resolves each node to a user id and then updates the salaries
        /// one at a time, counting successful updates in ok and rejected nodes or failed updates in
        /// error.
        /// </summary>
        [WebMethod(Description = "Metodo para Actualizar el Sueldo a los Usuarios.", EnableSession = true)]
        public XmlDocument ActualizarSueldoUsuarios(string token, XmlDocument usuarios)
        {
            StringBuilder Resultado = new StringBuilder();
            StringBuilder Errores = new StringBuilder();
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servBD =
                (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            errores = new List<string>();
            // These counters go into the summary element; the per-node <Error> elements are
            // collected in Errores, which is separate from the errores list.
            int ok = 0;
            int error = 0;

            var listaUsuarios = new List<Usuario>();

            

            if (!string.IsNullOrEmpty(token))
            {
                try
                {
                    WSSAToken tokenLlenado = new WSSAToken
                    {
                        Sesion = token
                    };
                    CrearSession(tokenLlenado);
                    // If the document has no Usuarios root, the null result throws into the outer
                    // catch and nothing is updated.
                    foreach (XmlNode nodoUsuario in usuarios.SelectSingleNode("Usuarios").ChildNodes)
                    {
                        var usuarioActualizar = new Usuario();
                        // Child nodes with any other name are skipped and not counted.
                        if (nodoUsuario.Name == "Usuario")
                        {

                            // An Id attribute takes precedence over RFC. Convert.ToInt32 throws on
                            // a non-numeric Id, which ends the whole batch in the outer catch
                            // before any update runs.
                            if (nodoUsuario.Attributes["Id"] != null)
                            {
                                usuarioActualizar.Id = Convert.ToInt32(nodoUsuario.Attributes["Id"].Value);
                                if (usuarioActualizar.Id > 0)
                                {
                                    // A node with a positive Id but no Sueldo attribute is skipped
                                    // and not counted.
                                    if (nodoUsuario.Attributes["Sueldo"] != null)
                                    {
                                        var Importe = 0M;
                                        if (!decimal.TryParse(nodoUsuario.Attributes["Sueldo"].Value, out Importe))
                                        {
                                            Errores.Append("<Error mensaje='Error 1807: El Nodo Usuario contiene un Importe no valido.' >" + nodoUsuario.OuterXml + "</Error>");
                                            error++;
                                        }
                                        else
                                        {
                                            usuarioActualizar.Sueldo = Importe;
                                            listaUsuarios.Add(usuarioActualizar);
                                        }
                                    }
                                }
                                else
                                {
                                    // An Id of zero or below is reported under code 1806.
                                    Errores.Append("<Error mensaje='Error 1806: El Nodo Usuario contiene un RFC no registrado.' >" + nodoUsuario.OuterXml + "</Error>");
                                    error++;
                                }
                            }
                            else if (nodoUsuario.Attributes["RFC"] != null)
                            {
                                if (!string.IsNullOrEmpty(nodoUsuario.Attributes["RFC"].Value))
                                {
                                    // Finds the first user with that RFC, or 0 when none exists;
                                    // single quotes are doubled so the value stays inside the
                                    // literal.
                                    string Consulta = "select isnull((select top 1 ISNULL(id,0) from tblUsuarios where rfc = '" + nodoUsuario.Attributes["RFC"].Value.Replace("'", "''") + "'),0);";
                                    usuarioActualizar.Id = Convert.ToInt32(servBD.ExecuteScalar(sm.cadenaConexion, Consulta));
                                    if (usuarioActualizar.Id > 0)
                                    {
                                        var Importe = 0M;
                                        if (!decimal.TryParse(nodoUsuario.Attributes["Sueldo"].Value, out Importe))
                                        {
                                            Errores.Append("<Error mensaje='Error 1807: El Nodo Usuario contiene un Importe no valido.' >" + nodoUsuario.OuterXml + "</Error>");
                                            error++;
                                        }
                                        else
                                        {
                                            usuarioActualizar.Sueldo = Importe;
                                            listaUsuarios.Add(usuarioActualizar);
                                        }
                                    }
                                    else
                                    {
                                        Errores.Append("<Error mensaje='Error 1806: El Nodo Usuario contiene un RFC no registrado.' >" + nodoUsuario.OuterXml + "</Error>");
                                        error++;
                                    }
                                }
                                else
                                {
                                    Errores.Append("<Error mensaje='Error 1806: El Nodo Usuario contiene un RFC no registrado.' >" + nodoUsuario.OuterXml + "</Error>");
                                    error++;
                                }
                            }
                            else
                            {
                                Errores.Append("<Error mensaje='Error 1805: El Nodo Usuario no contiene un identificador único Id o RFC.' >" + nodoUsuario.OuterXml + "</Error>");
                                error++;
                            }
                        }
                    }

                    // Updates start only after every node is parsed. Each update is caught on its
                    // own, so one failure adds to error and the remaining updates still run.
                    foreach (Usuario usu in listaUsuarios)
                    {
                        try
                        {
                            string Consulta = @"update tblUsuarios set sueldo = " + usu.Sueldo + " where [id] = " + usu.Id + ";";
                            servBD.ExecuteNonQuery(sm.cadenaConexion, Consulta, null);
                            ok++;
                        }
                        catch(Exception ex)
                        {
                            error++;
                        }
                    }

                    // For example, three valid nodes and one unknown RFC give <Usuarios ok='3'
                    // error='1'> followed by that node's <Error> element.
                    Resultado.Append("<Usuarios ok='" + ok + "' error='" + error + "'>" + Errores.ToString() + "</Usuarios>");
                }
                catch (Exception ex)
                {
                    errores.Add(ex.Message);
                }
            }
            else
            {
                errores.Add("Error 1802: Se esperaba un Token de autenticación.");
            }


            return GenerarResultado(errores, null, Resultado.ToString());
        }

        /// <summary>
        /// Writes &lt;Result&gt;, then the raw fragment, then &lt;Errores&gt; and &lt;Warnings&gt;
        /// blocks only when their lists are non-empty. strXml is written unescaped, so it must be
        /// well-formed XML or LoadXml throws.
        /// </summary>
        private XmlDocument GenerarResultado(IList<string> errores, IList<string> warnings, string strXml)
        {
            XmlDocument doc = new XmlDocument();

            string resultado = null;
            System.IO.MemoryStream stream1 = new System.IO.MemoryStream();
            using(XmlTextWriter writer = new XmlTextWriter(stream1, Encoding.UTF8))
            {
                writer.Indentation = 4;
                writer.IndentChar = '\t';
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();
                writer.WriteStartElement("Result");

                if(string.IsNullOrEmpty(strXml) == false)
                    writer.WriteRaw(strXml);

                if(errores != null)
                {
                    if(errores.Count > 0)
                    {
                        writer.WriteStartElement("Errores");
                        foreach(string error in errores)
                            writer.WriteElementString("Error", error);
                        writer.WriteEndElement(); //</Errores>
                    }
                }

                if(warnings != null)
                {
                    if(warnings.Count > 0)
                    {
                        writer.WriteStartElement("Warnings");
                        foreach(string warning in warnings)
                            writer.WriteElementString("Warning", warning);
                        writer.WriteEndElement(); //</Warnings>
                    }
                }

                writer.WriteEndElement();//</Result>
                writer.WriteEndDocument();
                writer.Flush();

                writer.Flush();
                // The UTF-8 bytes are read back from the start of the stream so they can be
                // reparsed, giving the caller an XmlDocument instead of text.
                System.IO.StreamReader reader = new System.IO.StreamReader(stream1, Encoding.UTF8, true);
                stream1.Seek(0, System.IO.SeekOrigin.Begin);
                resultado = reader.ReadToEnd();
            }

            doc.LoadXml(resultado);
            return doc;
        }

        /// <summary>
        /// CrearSession receives a token whose Sesion is still empty, so it checks the credentials
        /// and either sets t.Sesion or throws. The loop below repeats the match on the same
        /// connection and replaces t.Sesion with a token built from the same sm.
        /// </summary>
        private WSSAToken GenerarToken(WSSAToken t)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servBD =
                (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            try
            {
                CrearSession(t);
                System.Data.DataTable tabla = servBD.ObtenerDataTable(
                    sm.cadenaConexion, "select id,clave,nombre,contrasena from tblUsuarios where claveAcceso = '" + (t.Usuario ?? "").Replace("'", "''") + "' and baja is null;");
                foreach(System.Data.DataRow rowUsuario in tabla.Rows)
                {
                    // The password is compared as the MD5 string from EncryptionHelper against the
                    // stored contrasena column, and the first matching row wins.
                    if(EncryptionHelper.EncriptarMD5(t.Contrasena) == rowUsuario[3].ToString())
                    {
                        sm.idUsuario = rowUsuario[0].ToString();
                        sm.nombreUsuario = rowUsuario[2].ToString();
                        // The token carries the whole session manager, including the connection
                        // string and the user id and name, so later calls need nothing but the
                        // token.
                        t.Sesion = ProtegerSesion(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(sm));
                        break;
                    }
                }

                if(string.IsNullOrEmpty(t.Sesion))
                    t.MensajeError = "Usuario No existente o Contraseña no Valida";
            }
            catch(Exception ex)
            {
                // The exception text becomes the error message, with backslashes removed.
                t.MensajeError = ex.Message.Replace("\\", "");
            }
            return t;
        }

        private static string ProtegerSesion(string json)
        {
            // MachineKeyProtection.All both encrypts and signs the JSON, so only the same machine
            // key configuration can turn the token back into a session.
            return System.Web.Security.MachineKey.Encode(Encoding.UTF8.GetBytes(json), System.Web.Security.MachineKeyProtection.All);
        }

        private static string LeerSesion(string token)
        {
            // An altered or foreign token makes this call throw, and CrearSession reports that as
            // error 1802.
            return Encoding.UTF8.GetString(System.Web.Security.MachineKey.Decode(token, System.Web.Security.MachineKeyProtection.All));
        }

        private void CrearSession(WSSAToken token)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servBD =
                (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // A non-empty Sesion is treated as an existing token; an empty one means a login from
            // the database id and credentials.
            if (!string.IsNullOrEmpty(token.Sesion))
            {
                try
                {
                    sm = (VelleLio.Base.View.SessionManager)VelleLio.Base.View.JsonManager.ConvertJsonToObject(
                               typeof(VelleLio.Base.View.SessionManager), LeerSesion(token.Sesion));
                    // The transaction is begun on the factory named by currentDataBase, and the
                    // session is bound to NHibernate's current session context for the rest of the
                    // request.
                    NHibernateHelper.Instance.BeginTransactionOn(sm.currentDataBase);
                    CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase));
                }
                catch (Exception ex) {
                    // Decode, JSON and NHibernate failures are all reported as the same
                    // invalid-token error.
                    throw new Exception("Error 1802: Token invalido.");
                }
            }
            else
            {
                token.Sesion = "";
                // Convert.ToInt64 throws on a non-numeric id; inside GenerarToken that text
                // becomes MensajeError.
                VelleLio.Infraestructure.Core.BaseDatos baseDatos = servBD.ObtenerBaseDatosXId(Convert.ToInt64(token.BaseDatosId),"");
                if(baseDatos != null)
                {
                    sm.currentDataBase = baseDatos.factoryConfigPath;
                    sm.cadenaConexion = servBD.CrearCadenaConexion(baseDatos);
                    sm.idBaseDatos = token.BaseDatosId;

                    System.Data.DataTable tabla = servBD.ObtenerDataTable(sm.cadenaConexion, "select id,clave,nombre,contrasena from tblUsuarios where claveAcceso = '" + (token.Usuario ?? "").Replace("'", "''") + "' and baja is null;");
                    foreach (System.Data.DataRow rowUsuario in tabla.Rows)
                    {
                        if (EncryptionHelper.EncriptarMD5(token.Contrasena) == rowUsuario[3].ToString())
                        {
                            sm.idUsuario = rowUsuario[0].ToString();
                            sm.nombreUsuario = rowUsuario[2].ToString();
                            token.Sesion = ProtegerSesion(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(sm));
                            break;
                        }

                    }
                    // Sesion stays empty when no active user row has a matching password hash.
                    if (string.IsNullOrEmpty(token.Sesion))
                    {
                        throw new Exception("Error 1804: Usuario No existente o Contraseña no Valida.");
                    }
                    NHibernateHelper.Instance.BeginTransactionOn(sm.currentDataBase);
                    CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase));
                }
                else
                {
                    throw new Exception("Error 1803: No Existe información con los datos proporcionados.");
                }
            }
        }
    }

    /// <summary>
    /// Carries the login input in and either the protected session string in Sesion or an error
    /// text in MensajeError out; GenerarToken and CrearSession both write to it.
    /// </summary>
    public class WSSAToken
    {
        public string BaseDatosId { get; set; }
        public string Sesion { get; set; }

        public string Usuario { get; set; }

        public string Contrasena { get; set; }

        public string MensajeError { get; set; }
    }

}
