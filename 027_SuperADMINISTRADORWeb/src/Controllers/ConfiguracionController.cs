/*
 * Controller actions for a configuration area. Each action fetches a service from the Spring
 * application context by its registered name, runs a query or service call, and answers with
 * hand-built or serialized JSON, a plain string or a number. Most SQL here is assembled by joining
 * parameters into the text, and the connection comes from sm.currentDataBase (through the current
 * transaction) or sm.cadenaConexion. The sales-diary action returns no report data: it leaves the
 * parameters and rows in Session for a later request. The map image actions read and write the
 * same path layout, Archivos/{sm.idBaseDatos}/Mapas/{map id}/{image name}.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.ServiceModel;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using log4net;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using System.Web.UI;
using SuperADMINISTRADOR.Web.Models;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using log4net;
using System.Linq;
using System.Xml;
using VelleLio.CFD;
using VelleLio.CFDI.Core;
using VelleLio.Base.View;
using VelleLio.Base.View;
using Ionic.Zip;
using System.Xml.Serialization;
using HtmlAgilityPack;
using HtmlAgilityPack;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ConfiguracionController : SuperAdminController
    {
        /// <summary>
        /// Returns the company's RFC inside the message field of a hand-built JSON string, so the
        /// value appears verbatim between single quotes.
        /// </summary>
        [SessionPerRequestFilterNoLock]
        public ActionResult ObtenerRFCEmpresa(int idEmpresa)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosBaseDatos sb = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // Reads inside the transaction NHibernateHelper holds for sm.currentDataBase, unlike
            // the later actions that pass sm.cadenaConexion and run outside it.
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            string rfc = sb.ExecuteScalar(trans, "select rfc from tblEmpresas where id = " + idEmpresa).ToString();

            return new JsonDataResult("{success:true,message:'" + rfc + "'}");
        }

        [SessionPerRequestFilter]
        public ActionResult VerificarPermisosPantallaMovil(int pantalla, int idUsuario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosBaseDatos sb = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // The outer isnull turns a missing profile-menu row into 0. For example, if user 7's
            // profile has no row for menu 12, the subquery yields NULL, the scalar is 0 and the
            // response is success false.
            int poseePermisos = Convert.ToInt32(sb.ExecuteScalar(trans, "select isnull((select pm.habilitado from tblPerfilesMenus pm inner join tblPerfiles p on p.id = pm.idPerfil inner join tblUsuarios u on u.idPerfil = p.id where pm.idMenu = " + pantalla +
            " and u.id =  " + idUsuario + "),0) "));

            // Only a value of exactly 1 counts as permission; 0 or any other stored value produces
            // success false.
            return new JsonDataResult("{success:" + (poseePermisos == 1 ? "true" : "false") + "}");
        }

        /// <summary>
        /// Returns the text of SocketsMessages\{sessionid}.txt under the application base
        /// directory. A missing file, a read error and an empty file all come back as the empty
        /// string, so callers cannot tell them apart.
        /// </summary>
        public string ObtenerMensajeSocket(string sessionid, int count)
        {
            try
            {

                string path = AppDomain.CurrentDomain.BaseDirectory + "SocketsMessages";

                string pathArchivo = AppDomain.CurrentDomain.BaseDirectory + "SocketsMessages\\" + sessionid + ".txt";

                if (System.IO.File.Exists(pathArchivo))
                {
                    try
                    {
                        // The file is read whole and left in place, so repeated calls keep
                        // returning the same message until the file changes.
                        string mensaje = System.IO.File.ReadAllText(pathArchivo);
                        return mensaje;
                    }
                    catch
                    {
                        return "";
                    }

                }
                else
                {
                    return "";
                }


            }
            catch
            {
                return "";
            }
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerPermisosMoviles(int idUsuario)
        {
            string listaPermisosMovil = "";

            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosPerfil sc = (IServiciosPerfil)ctx.GetObject("ServiciosPerfil");

                listaPermisosMovil = sc.ObtenerPermisosMoviles(idUsuario);
            }
            catch
            {
                // Any exception from the profile service becomes a fixed error message; the
                // exception text is not passed to the client.
                return new JsonDataResult("{success:false, message:'Ocurrio un error al obtener los permisos.'}");
            }

            // The service's string is embedded as is between single quotes in the message field.
            return new JsonDataResult("{success:true, message:'" + listaPermisosMovil + "'}");
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerZonasHorarias()
        {
            IList<ConsultaGenerica> lista = new List<ConsultaGenerica>();

            ReadOnlyCollection<TimeZoneInfo> zonas = TimeZoneInfo.GetSystemTimeZones();

            // Id is the 1-based position in the list GetSystemTimeZones returns, so the third zone
            // gets Id 3. It depends on the server's zone list; Extra carries TimeZoneInfo.Id,
            // which names the zone itself.
            int count = 1;
            foreach (TimeZoneInfo t in zonas)
            {
                lista.Add(new ConsultaGenerica() { Id = count, Nombre = t.DisplayName, Extra = t.Id });
                count++;
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista));

        }

        [SessionPerRequestFilter]
        public void EliminarImagenUsuario(string archivo)
        {
            // The argument is a path relative to the application base directory with forward
            // slashes, for example Archivos/x.png becomes BaseDirectory + Archivos\x.png.
            string path = AppDomain.CurrentDomain.BaseDirectory + archivo.Replace("/", "\\");

            // A missing file is ignored, and the action returns no body either way.
            if (System.IO.File.Exists(path))
            {
                System.IO.File.Delete(path);
            }
        }

        [SessionPerRequestFilter]
        public string ProbarConexion()
        {
            // Returns a constant regardless of state, so any answer tells the caller the server
            // was reached.
            return "exitoso";
        }

        /// <summary>
        /// Builds a BasicHttpBinding in code. Its name is fixed as TimbradoHttpsEndpoint, and the
        /// security mode comes from the caller.
        /// </summary>
        private BasicHttpBinding obtenerBasicHttpBinding(string nombre, BasicHttpSecurityMode typeSecurity)
        {
            BasicHttpBinding basicHttb = new BasicHttpBinding();

            basicHttb.Name = "TimbradoHttpsEndpoint";
            // All four timeouts are ten minutes.
            basicHttb.OpenTimeout = new TimeSpan(0, 10, 0);
            basicHttb.CloseTimeout = new TimeSpan(0, 10, 0);
            basicHttb.ReceiveTimeout = new TimeSpan(0, 10, 0);
            basicHttb.SendTimeout = new TimeSpan(0, 10, 0);
            basicHttb.AllowCookies = false;
            basicHttb.BypassProxyOnLocal = false;
            basicHttb.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
            // MaxBufferSize and MaxReceivedMessageSize are both set to int.MaxValue, which keeps
            // them equal as WCF expects.
            basicHttb.MaxBufferSize = int.MaxValue;
            basicHttb.MaxBufferPoolSize = int.MaxValue;
            basicHttb.MaxReceivedMessageSize = int.MaxValue;
            basicHttb.MessageEncoding = WSMessageEncoding.Text;
            basicHttb.TextEncoding = System.Text.Encoding.UTF8;
            // StreamedResponse buffers the outgoing request but streams the reply.
            basicHttb.TransferMode = TransferMode.StreamedResponse;
            basicHttb.UseDefaultWebProxy = true;

            // A new quotas object replaces the default one, whose small limits, such as the
            // 8192-character string length, would reject large XML replies. Every limit is then
            // raised to int.MaxValue.
            basicHttb.ReaderQuotas = new System.Xml.XmlDictionaryReaderQuotas();
            basicHttb.ReaderQuotas.MaxDepth = int.MaxValue;
            basicHttb.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            basicHttb.ReaderQuotas.MaxArrayLength = int.MaxValue;
            basicHttb.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
            basicHttb.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;

            basicHttb.Security = new BasicHttpSecurity();
            basicHttb.Security.Mode = typeSecurity;

            basicHttb.Security.Transport = new HttpTransportSecurity();
            // No HTTP credentials are sent at the transport level or to a proxy.
            basicHttb.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
            basicHttb.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;

            // Mono's BasicHttpMessageSecurity has no public constructor: the one BasicHttpSecurity made is set.
            basicHttb.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.UserName;

            return basicHttb;
        }

        [SessionPerRequestFilter]
        public decimal ObtenerFondoFijoCajaUsuario(int idusuario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // isnull returns the type of its first argument, so the 0 fallback for a NULL
            // fondofijodecaja still unboxes as decimal. The direct cast needs the column itself to
            // arrive as a decimal.
            decimal monto = ((decimal)sbd.ExecuteScalar(sm.cadenaConexion, "select isnull(fondofijodecaja,0) from tblUsuarios where id = " + idusuario));

            return monto;
        }

        [SessionPerRequestFilter]
        public int VerificarTimbresMinimos(int idEmpresa)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // Same pattern as the cash-fund query: a NULL numeroTimbresAvisar becomes 0, and the
            // unboxing cast needs an int result.
            int cantidad = ((int)sbd.ExecuteScalar(sm.cadenaConexion, "select isnull(numeroTimbresAvisar,0) from tblEmpresas where id = " + idEmpresa));

            return cantidad;
        }

        [TransaccionSinBloqueos]
        public ActionResult ImprimirDiarioVentasSinInternet(string where, string fechaInicio, string fechaFin, string titulo, int contenido, bool esSistemaRespaldo)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            IList<VentaSinInternet> lista = new List<VentaSinInternet>();

            string cont = "";

            // A caller-supplied condition is attached with a leading and, so it must be a bare SQL
            // predicate written against the aliases in the query (doc, cli, emp, suc, usu, tcv).
            if (!string.IsNullOrEmpty(where))
            {
                where = " and " + where;
            }
            // contenido 1 keeps synchronized documents, 2 keeps unsynchronized ones, and any other
            // value adds no filter.
            if (contenido == 1) //sincronizados
            {
                cont = " and (doc.actualizadoOffline = 1) ";
            }
            else if (contenido == 2) //no sincronizados
            {
                cont = " and (doc.actualizadoOffline = 0) ";
            }

            // esSistemaRespaldo chooses whether modificadoOffline or actualizadooffline must equal
            // 1. Emission dates are compared as CONVERT style 112 strings, so fechaInicio and
            // fechaFin must be yyyyMMdd and both ends are inclusive. Quotes in the dates are
            // doubled, and null dates become empty strings.
            string sql = @"
                                  select
                                  emp.clave,
                                  emp.nombre,
                                  suc.clave,
                                  suc.nombre,
                                  usu.clave,
                                  usu.nombre,--5
                                  tcv.clave,
                                  tcv.nombre,
                                  cli.clave,
                                  cli.nombre,--9
                                  doc.fechaEmision,
                                  isnull(doc.serie,''),--11
                                  doc.folio,
                                  isnull(doc.folioGenerado,0),
                                  isnull(doc.folioRecibido,0),--13
                                  doc.totalSubtotalParaIVASinFormula,
                                  doc.totalIvaTrasladadoSinFormula, 
                                  doc.totalComprobante,
                                  isnull(doc.actualizadoOffline,0)
                                  from tblDocumentosVentasEmitidos doc with(nolock)
                                  inner join tblTiposComprobantesVentas tcv on tcv.id = doc.idDocumentoVenta
                                  inner join tblClientes cli with(nolock) on cli.id = doc.idCliente
                                  inner join tblEmpresas emp with(nolock) on emp.id = doc.idEmpresa
                                  inner join tblSucursales suc with(nolock) on suc.id = doc.idSucursal
                                  inner join tblUsuarios usu with(nolock) on usu.id = doc.idtrabajador
                                  where " + (esSistemaRespaldo ? "isnull(doc.modificadoOffline,0)" : "isnull(doc.actualizadooffline,0)") + " = 1 and (CONVERT(varchar, doc.fechaEmision, 112) between '" + (fechaInicio ?? "").Replace("'", "''") + "' and '" + (fechaFin ?? "").Replace("'", "''") + "') " + where + " " + cont + @"
                                  order by emp.clave, suc.clave,usu.clave, tcv.clave, doc.folio
                                  ";

            System.Data.DataTable tabla = sbd.ObtenerDataTable(sm.cadenaConexion, sql);

            // Columns are read by position, so their order must match the select list exactly. The
            // int, long, decimal and bool casts require the database types to unbox to exactly
            // those types.
            foreach (System.Data.DataRow row in tabla.Rows)
            {
                VentaSinInternet c = new VentaSinInternet();
                c.ClaveEmpresa = (int)row[0];
                c.NombreEmpresa = row[1].ToString();
                c.ClaveSucursal = (int)row[2];
                c.NombreSucursal = row[3].ToString();
                c.ClaveUsuario = (int)row[4];
                c.NombreUsuario = row[5].ToString();
                c.ClaveComprobante = (int)row[6];
                c.NombreComprobante = row[7].ToString();
                c.ClaveCliente = (int)row[8];
                c.NombreCliente = row[9].ToString();
                c.Emision = (DateTime)row[10];
                // The series and folio are joined without a separator: series A with folio 15
                // gives A15, and an empty series gives 15.
                c.SerieFolio = (row[11].ToString() + row[12].ToString());
                // The generated folio wins when positive, otherwise the received one is used. For
                // example, generated 0 and received 88 gives 88.
                c.FolioGeneradoRecibido = (long)row[13] > 0 ? (long)row[13] : (long)row[14];
                c.Subtotal = (decimal)row[15];
                c.Iva = (decimal)row[16];
                c.Total = (decimal)row[17];
                // isnull on a bit column keeps the bit type, so the value unboxes as bool.
                c.Sincronizado = (bool)row[18];
                lista.Add(c);
            }

            var ventasGroupByEmpresa = lista.GroupBy(P => P.ClaveEmpresa);
            var ventasGroupBySucursal = lista.GroupBy(P => P.ClaveSucursal);
            var ventasGroupByUsuario = lista.GroupBy(P => P.ClaveUsuario);
            var ventasGroupByTIpoComprobante = lista.GroupBy(P => P.ClaveComprobante);

            ParametrosReporteDTO parametro = new ParametrosReporteDTO();
            parametro.Titulo = titulo;
            parametro.TipoReporte = "true";
            parametro.Entidad = "VentaSinInternet";
            parametro.Hql = "";
            // The backup flag reaches the report as the text True or False.
            parametro.ExtraParams = esSistemaRespaldo.ToString();
            parametro.IsTotalesDetalles = "";
            parametro.NombrePantalla = "";
            parametro.NumeroCeros = "";

            // Session.Add overwrites an existing key, so each call replaces the previous report's
            // parameters and rows.
            this.Session.Add("ImpresionParametros", parametro);
            this.Session.Add("ImpresionListObject", lista);

            return new JsonDataResult("{success:true}");
        }

        [TransaccionSinBloqueos]
        public ActionResult VerificarCFDI40()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa sb = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // sm.idEmpresa is parsed with int.Parse, so a non-numeric value throws here.
            bool isCFDI40 = sb.EmpresaUsaCfdiVersion40(int.Parse(sm.idEmpresa));

            // Lower-casing yields true or false, which the client can read as a JSON boolean
            // literal.
            return new JsonDataResult(isCFDI40.ToString().ToLower());
        }

        [SessionPerRequestFilter]
        public ActionResult ActualiazarContrasenaUsuario(int idUsuario, string pass)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario service = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            try
            {
                service.ActualiazarContrasenaUsuario(idUsuario, pass);
            }catch(Exception exep)
            {
                // The exception message is sent to the client inside single quotes.
                return new JsonDataResult("{success:false, message:'" + exep.Message + "'}");
            }


            return new JsonDataResult("{success:true}");
        }

        [TransaccionSinBloqueos]
        public ActionResult ObtenerApiKeyGoogle(int idEmpresa)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosBaseDatos sb = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // The nested isnull maps both a missing company and a NULL key to an empty string, so
            // ToString always has a value to convert.
            string nombre = sb.ExecuteScalar(sm.cadenaConexion, "select isnull((select isnull(apiKeyGoogle,'') from tblEmpresas where id = " + idEmpresa + "),'')").ToString();

            if (!string.IsNullOrEmpty(nombre))
            {
                // A non-empty key is sent through EncryptionHelper.Base64Encode; an empty key
                // yields an empty result.
                return new JsonDataResult(EncryptionHelper.Base64Encode(nombre));
            }
            else
                return new JsonDataResult("");
        }

        [SessionPerRequestFilter]
        public string ObtenerImagenMapa(int idMapa)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosMapa pService = (IServiciosMapa)ctx.GetObject("ServiciosMapa");

            Mapa pMapa = pService.FindById(idMapa);

            // Builds the same relative path that GuardarImagenMapa writes to, so the URL points at
            // the file saved there.
            string url = string.Format("Archivos/{0}/Mapas/{1}/{2}", sm.idBaseDatos, pMapa.Id, pMapa.Imagen);

            return url;
        }

        //Grabar la imagen de la posicion del mapa
        [SessionPerRequestFilter]
        public ActionResult GuardarImagenMapa(int idMapa, string base64Image)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosMapa pService = (IServiciosMapa)ctx.GetObject("ServiciosMapa");

            Mapa pMapa = pService.FindById(idMapa);

            string Relurl = string.Format("Archivos/{0}/Mapas/{1}/{2}", sm.idBaseDatos, pMapa.Id, pMapa.Imagen);

            // Creates the Mapas folder and then the map-id subfolder if they are missing before
            // the file is written.
            string absUrl = AppDomain.CurrentDomain.BaseDirectory + string.Format("Archivos/{0}/Mapas", sm.idBaseDatos);

            //verificamos que exista directorios
            if (!Directory.Exists(absUrl))
            {
                Directory.CreateDirectory(absUrl);
            }

            absUrl = absUrl + @"/" + pMapa.Id;
            if (!Directory.Exists(absUrl))
            {
                Directory.CreateDirectory(absUrl);
            }

            // The file name is the map record's Imagen value, so each save replaces the same file.
            absUrl = absUrl + @"/" + pMapa.Imagen;


            // Expects raw base64 with no data:image/...;base64, prefix; otherwise
            // Convert.FromBase64String throws FormatException.
            byte[] imgBytes = Convert.FromBase64String(base64Image);

            // FileMode.Create overwrites an existing image.
            using (var imageFile = new FileStream(absUrl, FileMode.Create))
            {
                imageFile.Write(imgBytes, 0, imgBytes.Length);
                imageFile.Flush();
            }

            return new JsonDataResult("");
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerActualizacionesSucursales()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosBaseDatos sb = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            IList<UltimaActualizacionSucursal> lista = new List<UltimaActualizacionSucursal>();

            // Gives one row per branch name. The date is taken from that branch's row with the
            // highest id, not the latest date, and names are sorted in descending order.
            string sql = @"
                                  select distinct ua.nombreSucursal, 
                                  (select top 1 ua2.fechaUltimaActualizacion from tblUltimaActualizacionSucursal ua2 where ua2.nombreSucursal = ua.nombreSucursal order by id desc )
                                   from tblUltimaActualizacionSucursal ua
                                  order by ua.nombreSucursal desc";

            System.Data.DataTable tabla = sb.ObtenerDataTable(sm.cadenaConexion, sql);

            foreach (System.Data.DataRow row in tabla.Rows)
            {
                // The date is turned into text with ToString, so its format follows the server
                // culture.
                lista.Add(new UltimaActualizacionSucursal() { NombreSucursal = row[0].ToString(), FechaUltimaActualizacion = row[1].ToString() });
            }


            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista));
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerConfigEcommerce()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosConfiguracionBaseDatosEcommerce sb = (IServiciosConfiguracionBaseDatosEcommerce)ctx.GetObject("ServiciosConfiguracionBaseDatosEcommerce");

            ConfiguracionBaseDatosEcommerce objBd = sb.ObtenerConfiguracion();

            // When nothing is stored, a new empty configuration is returned so the client always
            // receives an object.
            if (objBd == null)
            {
                objBd = new ConfiguracionBaseDatosEcommerce();
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(objBd));
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerFechaMinimaProceso(int idEmpresa)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa sb = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            string date = String.Empty;

            DateTime? fechaMinima = sb.ObtenerFechaMinimaProceso(idEmpresa, 1); // 1: the purchases (accounts-payable) date, fechaMinimaProcesoCXP
            if (fechaMinima.HasValue)
            {
                // The date is returned as yyyyMMdd, or as an empty string when the service has
                // none.
                date = fechaMinima.Value.ToString("yyyyMMdd");
            }

            return new JsonDataResult("{success:true,message:'" + date + "'}");
        }

        [SessionPerRequestFilter]
        public ActionResult GuardarConfigEcommerce(string json)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosConfiguracionBaseDatosEcommerce sb = (IServiciosConfiguracionBaseDatosEcommerce)ctx.GetObject("ServiciosConfiguracionBaseDatosEcommerce");

            ConfiguracionBaseDatosEcommerce objBd = (ConfiguracionBaseDatosEcommerce)JsonManager.ConvertJsonToObject(typeof(ConfiguracionBaseDatosEcommerce), json);

            // An Id of 0 marks a new record to insert; any other Id updates the existing one.
            if (objBd.Id == 0)
            {
                sb.Save(objBd);
            }
            else
            {
                sb.Update(objBd);
            }

            // The object is serialized back after saving, so the client receives whatever the
            // service set on it.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(objBd));
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerListaEmpresas()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosBaseDatos sb = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            IList<ConsultaGenerica> lista = new List<ConsultaGenerica>();

            // Lists only active companies (baja is null) whose FIEL certificate, key and password
            // are all filled in. A NULL in any of those columns also excludes the row, because a
            // comparison with NULL is never true.
            string sql = @"select id, clave, nombre, Rfc from tblEmpresas with(nolock) where nombreFielCer != '' and nombreFielKey ! ='' and contrasenaFiel != '' and baja is null order by nombre asc";

            System.Data.DataTable tabla = sb.ObtenerDataTable(sm.cadenaConexion, sql);

            foreach (System.Data.DataRow row in tabla.Rows)
            {
                // ClaveNombre joins the key and the name with a space, for example 3 and Norte
                // give 3 Norte; Extra carries the RFC.
                lista.Add(new ConsultaGenerica() { Id = (int)row[0], Clave = row[1].ToString(), Nombre = row[2].ToString(), ClaveNombre = row[1].ToString() + " " + row[2].ToString(), Extra = row[3].ToString() });
            }


            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista));
        }
    }
}
