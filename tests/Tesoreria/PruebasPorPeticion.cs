// The application's domain (its Spring objects, its registry of company databases) over a company database of its
// own on the SQL Server stand-in, in which the tests of treasury, CRM and vehicles run controller actions as a
// request does.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Tests.Base;
using SuperADMINISTRADOR.Tests.Infraestructure;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Tests.Web;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Services;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Tesoreria
{
    public abstract class PruebasPorPeticion : IDisposable
    {
        protected readonly BaseDatosDAO dao = new BaseDatosDAO();
        protected readonly BaseDatos entidad;
        protected readonly string conexion;
        internal readonly BaseTemporal aplicacion;

        protected PruebasPorPeticion(StandInServer server, string prefijo)
        {
            string servidor = "127.0.0.1," + server.Port;
            string nombre = prefijo + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            entidad = RegistroEnAplicacion.Entidad(servidor, nombre);
            string web = Aplicacion.Carpeta();
            dao.CrearBaseDatos(entidad);
            dao.CrearTablas(entidad, web);
            conexion = dao.CrearConexionBaseDatos(entidad);
            aplicacion = new BaseTemporal(
                "<configuration>\n" +
                "  <configSections><sectionGroup name=\"spring\"><section name=\"context\" type=\"Spring.Context.Support.ContextHandler, Spring.Core\" /></sectionGroup>\n" +
                "  </configSections>\n" +
                "  <spring><context><resource uri=\"file://" + Path.Combine(web, "Config", "objects.xml") + "\" /></context></spring>\n" +
                "</configuration>\n");
            File.Copy(Path.Combine(web, "Config", "BaseDatosCreadas.config"), aplicacion.RutaConfig("BaseDatosCreadas.config"));
            aplicacion.Dato("servidor", servidor);
            aplicacion.Dato("nombre", nombre);
            aplicacion.Dato("conexion", conexion);
            aplicacion.EnlazarCarpetaAplicacion("Archivos");
            aplicacion.EnlazarCarpetaAplicacion("Scripts");
            aplicacion.Ejecutar(Registrar);
        }

        static void Registrar()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            BaseDatos bd = RegistroEnAplicacion.Entidad((string)dominio.GetData("servidor"), (string)dominio.GetData("nombre"));
            new ServiciosBaseDatos(new BaseDatosDAO()).CrearBaseDatosXML(bd);
            dominio.SetData("baseDatos", bd.ServidorWithoutSlash + "_" + bd.NombreBaseDatos + ".config");
        }

        /// <summary>
        /// Runs a print action (given the request's context for its controller) and then Reportes/Visualizador, as the
        /// client opens it after the action's answer; keeps the action's answer and the PDF's texts ("textos").
        /// </summary>
        protected static void ImprimirEnPeticion(Func<System.Web.HttpContextBase, System.Web.Mvc.ActionResult> accion)
        {
            EnPeticion(() =>
            {
                var contexto = new System.Web.HttpContextWrapper(System.Web.HttpContext.Current);
                var r = accion(contexto);
                var reportes = new SuperADMINISTRADOR.Web.Controllers.ReportesController();
                reportes.ControllerContext = new System.Web.Mvc.ControllerContext(contexto, new System.Web.Routing.RouteData(), reportes);
                var vista = (System.Web.Mvc.ViewResult)reportes.Visualizador();
                if ((bool)vista.ViewData["HasError"]) throw new InvalidOperationException((string)vista.ViewData["Error"]);
                var pdf = new System.IO.MemoryStream();
                new DataDynamics.ActiveReports.Export.Pdf.PdfExport().Export(((DataDynamics.ActiveReports.ActiveReport)vista.ViewData["Report"]).Document, pdf);
                AppDomain.CurrentDomain.SetData("textos", string.Join("\n", SuperADMINISTRADOR.Tests.Base.TextoPdf.Textos(pdf.ToArray())));
                return r;
            });
        }

        /// <summary>
        /// Runs an action in the application's domain as a request does (the session names the company database,
        /// company 1 and branch 1; the transaction is committed at the end) and keeps the text it answers.
        /// </summary>
        protected static void EnPeticion(Func<System.Web.Mvc.ActionResult> accion)
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            string baseDatos = (string)dominio.GetData("baseDatos");
            try
            {
                // Read before a request exists (see tests/Services/ScriptsContabilidadTests).
                ContextRegistry.GetContext();
                NHibernateHelper.Instance.GetCurrentTransaction(baseDatos);
                NHibernateHelper.Instance.CloseSessionOn(baseDatos);
                JsonManager.ConvertObjectToJSON(new ItemNivel());
                using (var peticion = new Peticion())
                {
                    SessionManager sm = new SessionManager();
                    sm.currentDataBase = baseDatos;
                    sm.idUsuario = "1";
                    sm.idEmpresa = "1";
                    sm.idSucursal = "1";
                    sm.nombreUsuario = "USUARIO";
                    sm.cadenaConexion = (string)dominio.GetData("conexion");
                    try
                    {
                        accion().ExecuteResult(peticion.ControllerContext());
                        peticion.Context.Response.Flush();
                        dominio.SetData("respuesta", peticion.Salida.ToString());
                        NHibernateHelper.Instance.CommitTransactionOn(baseDatos);
                    }
                    finally
                    {
                        NHibernateHelper.Instance.CloseSessionOn(baseDatos);
                    }
                }
            }
            catch (Exception e)
            {
                // The exceptions of the program's code do not all cross the domain boundary.
                throw new InvalidOperationException(e.ToString());
            }
        }

        /// <summary>The base64 text of message:'...' of an action's answer, decoded.</summary>
        protected string Mensaje()
        {
            string json = (string)aplicacion.Dato("respuesta");
            Assert.True(json.StartsWith("{success:true"), json);
            string mensaje = json.Substring(json.IndexOf("message:'") + 9);
            return EncryptionHelper.Base64Decode(mensaje.Substring(0, mensaje.IndexOf('\'')));
        }

        public void Dispose()
        {
            try
            {
                aplicacion.Dispose();
            }
            finally
            {
                dao.EliminarBaseDatos(entidad);
            }
        }

        protected void Ejecutar(string sql)
        {
            using (var c = new SqlConnection(conexion))
            {
                c.Open();
                new SqlCommand(sql, c).ExecuteNonQuery();
            }
        }

        /// <summary>The rows of a query, their columns joined by ':' and the rows by '|'.</summary>
        protected string Consultar(string sql)
        {
            var filas = new List<string>();
            using (var c = new SqlConnection(conexion))
            {
                c.Open();
                using (var lector = new SqlCommand(sql, c).ExecuteReader())
                    while (lector.Read())
                        filas.Add(lector[0] + ":" + lector[1]);
            }
            return string.Join("|", filas);
        }
    }
}
