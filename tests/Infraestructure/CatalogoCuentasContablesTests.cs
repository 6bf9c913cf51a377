/*
 * Runs ServiciosTablaSistema's chart-of-accounts import and export as the web app wires them,
 * inside a BaseTemporal domain whose configuration points Spring at the web app's objects.xml.
 * Each test gets a fresh randomly named database holding two companies, with claves 1 and 2.
 * Values cross the domain boundary by name through Dato: "conn", "sesion", "archivo" and
 * "idEmpresa" go in, and "cargados" and "errores" come out. The static methods Importar and
 * CargarCatalogoActual run inside the domain, build a request with a session, call the service and
 * store its results. Each test then reads tblCuentasContables directly and compares the rows as
 * text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Web;
using Spring.Context.Support;
using SuperADMINISTRADOR.Tests.Base;
using SuperADMINISTRADOR.Tests.SqlServer;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Data;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Infraestructure
{
    /// <summary>
    /// The chart-of-accounts import and export of ServiciosTablaSistema, as the web app's Spring objects build it and
    /// its controllers call it (Contabilidad/CatalogoCuentasContablesConfiguracion loads a catalogue file into a
    /// company; Contabilidad/CargarCatalogoActual exports a company's catalogue and loads it again under company 9999),
    /// with the session of a request, on a company database created by BaseDatosDAO with the web app's schema script.
    /// </summary>
    [Collection(ColeccionSqlServer.Nombre)]
    public class CatalogoCuentasContablesTests : IDisposable
    {
        /// <summary>
        /// Header line of a catalogue file; the data rows follow it, and some rows in these tests
        /// stop after CuentaContableAnterior, leaving out Normal and Extranjero.
        /// </summary>
        private const string Encabezado = "Empresa,CuentaContable,Nombre,NIVEL,Naturaleza,CodigoAgrupadorSAT,BalanceResultados,Rubro,Subrubro,Subsubrubro,CuentaContableAnterior,Normal,Extranjero";

        private readonly BaseDatosDAO dao = new BaseDatosDAO();
        private readonly BaseDatos entidad;
        private readonly string conn;
        private readonly BaseTemporal aplicacion;

        public CatalogoCuentasContablesTests(StandInServer server)
        {
            entidad = new BaseDatos
            {
                Servidor = "127.0.0.1," + server.Port,
                Login = "sa",
                Password = "sa",
                NombreBaseDatos = "PRUEBACUENTAS" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant()
            };
            string web = RutaAplicacionWeb();
            dao.CrearBaseDatos(entidad);
            dao.CrearTablas(entidad, web);
            conn = dao.CrearConexionBaseDatos(entidad);
            // The two companies are found later by clave through IdEmpresa, because their ids are
            // generated by the table.
            Ejecutar("INSERT INTO tblEmpresas (clave, nombre) VALUES (1, 'EMPRESA UNO')");
            Ejecutar("INSERT INTO tblEmpresas (clave, nombre) VALUES (2, 'EMPRESA DOS')");

            // The configuration only declares Spring's context section and one resource, the web
            // app's objects.xml as a file URI, so ContextRegistry inside the domain builds the
            // same objects the web app does.
            aplicacion = new BaseTemporal(
                "<configuration>\n" +
                "  <configSections><sectionGroup name=\"spring\"><section name=\"context\" type=\"Spring.Context.Support.ContextHandler, Spring.Core\" /></sectionGroup></configSections>\n" +
                "  <spring><context><resource uri=\"file://" + Path.Combine(web, "Config", "objects.xml") + "\" /></context></spring>\n" +
                "</configuration>\n");
            Directory.CreateDirectory(Path.Combine(aplicacion.Directorio, "RespaldoBD"));
            // The connection string crosses into the other domain through its data slots; fields
            // set in this domain are not visible there.
            aplicacion.Dato("conn", conn);
        }

        private static string RutaAplicacionWeb()
        {
            for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                if (Directory.Exists(Path.Combine(dir.FullName, "027_SuperADMINISTRADORWeb", "Scripts")))
                {
                    return Path.Combine(dir.FullName, "027_SuperADMINISTRADORWeb");
                }
            }
            return "/work/main/027_SuperADMINISTRADORWeb";
        }

        private void Ejecutar(string sql)
        {
            using (SqlConnection c = new SqlConnection(conn))
            {
                c.Open();
                new SqlCommand(sql, c).ExecuteNonQuery();
            }
        }

        private DataTable Consultar(string sql)
        {
            DataTable dt = new DataTable();
            using (SqlConnection c = new SqlConnection(conn))
            {
                c.Open();
                dt.Load(new SqlCommand(sql, c).ExecuteReader());
            }
            return dt;
        }

        /// <summary>The accounts of a company (by id): printed line, name, parent's printed line, level 2 key.</summary>
        private List<string> Cuentas(int idEmpresa)
        {
            // Each account is joined to its own level for the printed line and to its parent's
            // level; a top account has no parent and shows "-", and a null cuentaNivel2 shows 0,
            // so a row looks like "1100 1|CAJA|1100|1".
            return Consultar("select n.lineaImpresion, n.nombre, isnull(p.lineaImpresion, '-') as padre, isnull(cc.cuentaNivel2, 0) as nivel2 " +
                             "from tblCuentasContables cc inner join tblNiveles n on n.id = cc.idNivel left join tblNiveles p on p.id = cc.idPadreNivel " +
                             "where cc.idEmpresa = " + idEmpresa + " order by n.lineaImpresion")
                .Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1] + "|" + r[2] + "|" + r[3]).ToList();
        }

        private int IdEmpresa(int clave)
        {
            // Rows[0] throws if no company has that clave.
            return Convert.ToInt32(Consultar("select id from tblEmpresas where clave = " + clave).Rows[0][0]);
        }

        public void Dispose()
        {
            // The domain is unloaded first; BaseTemporal also deletes its folder, and then the
            // database is dropped.
            aplicacion.Dispose();
            dao.EliminarBaseDatos(entidad);
        }

        private static string Archivo(params string[] renglones)
        {
            // The header and the rows are joined with "¬", the form ImportarCatalogo takes in
            // FileString; for example, Archivo("a", "b") gives header¬a¬b.
            return Encabezado + "¬" + string.Join("¬", renglones);
        }

        /// <summary>
        /// Runs in the application's domain: a request whose session holds the database and the values the
        /// controller puts there (Dato "sesion"), then ImportarCatalogo of the Spring object ServiciosTablaSistema.
        /// </summary>
        private static void Importar()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            // The context is read before the request exists (with an HttpContext, Mono reads the configuration
            // as a hosted web application's); the program's later calls get the same context.
            // The same holds for the JSON serializer's configuration, read once.
            var servicios = (IServiciosTablaSistema)ContextRegistry.GetContext().GetObject("ServiciosTablaSistema");
            JsonManager.ConvertJsonToObject(typeof(CatalogoCuentasContablesConfiguracionUI), "{}");
            using (new Peticion())
            {
                SessionManager sm = new SessionManager();
                // The connection string and user id 1 are set inside the request, once Peticion
                // has made HttpContext.Current available.
                sm.cadenaConexion = (string)dominio.GetData("conn");
                sm.idUsuario = "1";
                // Copies every entry of the "sesion" dictionary into the request's session; tests
                // that pass an empty dictionary leave out the controller's configuration.
                foreach (KeyValuePair<string, object> valor in (Dictionary<string, object>)dominio.GetData("sesion"))
                {
                    HttpContext.Current.Session[valor.Key] = valor.Value;
                }
                // The loaded count and ErrorLog are stored in the domain's data so the test can
                // read them after Ejecutar returns.
                dominio.SetData("cargados", servicios.ImportarCatalogo(new ImportarCatalogoUI
                {
                    TipoCatalogo = (int)Catalogos.CuentaContable,
                    FileString = (string)dominio.GetData("archivo")
                }));
                dominio.SetData("errores", servicios.ErrorLog);
            }
        }

        /// <summary>
        /// Runs in the application's domain as CargarCatalogoActual does: the layout file of the company in Dato
        /// "idEmpresa", read back as the import content and loaded under company 9999.
        /// </summary>
        private static void CargarCatalogoActual()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            // The context is read before the request exists (with an HttpContext, Mono reads the configuration
            // as a hosted web application's); the program's later calls get the same context.
            var servicios = (IServiciosTablaSistema)ContextRegistry.GetContext().GetObject("ServiciosTablaSistema");
            using (new Peticion())
            {
                SessionManager sm = new SessionManager();
                sm.cadenaConexion = (string)dominio.GetData("conn");
                sm.idUsuario = "1";
                // idEmpresaFiltrar is set only around the export call, so the layout file holds
                // that one company's accounts.
                HttpContext.Current.Session["idEmpresaFiltrar"] = dominio.GetData("idEmpresa");
                string ruta = servicios.CrearArchivoCSVContenidoTablaLayout(new TablaSistema(), (int)Catalogos.CuentaContable, new ArrayList(), ",");
                HttpContext.Current.Session["idEmpresaFiltrar"] = null;
                // The exported file is read back without its empty lines and joined with "¬", the
                // same form Archivo builds.
                string contenido = string.Join("¬", File.ReadAllLines(ruta).Where(l => l != "").ToArray());
                // idEmpresaTemporal is set only around the import; the test then expects the
                // accounts under idEmpresa 9999.
                HttpContext.Current.Session["idEmpresaTemporal"] = 9999;
                dominio.SetData("cargados", servicios.ImportarCatalogo(new ImportarCatalogoUI { TipoCatalogo = (int)Catalogos.CuentaContable, FileString = contenido }));
                HttpContext.Current.Session["idEmpresaTemporal"] = null;
            }
        }

        [Fact]
        public void CargaElCatalogoBaseEnLaEmpresaElegidaConLosGruposElegidos()
        {
            // The controller keeps this configuration in the session as Base64-encoded JSON, so it
            // is put there the same way.
            var configuracion = new CatalogoCuentasContablesConfiguracionUI { Empresa = 2, Normales = true };
            aplicacion.Dato("sesion", new Dictionary<string, object>
            {
                { "CatalogoCuentasContablesConfiguracionUI", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(configuracion, null)) }
            });
            // Every row says company 1, yet the accounts are expected under company 2, the one
            // configured. The fourth row is only Extranjero and Normales alone was chosen, so 3 of
            // the 4 rows load.
            aplicacion.Dato("archivo", Archivo(
                "1,1100,ACTIVO CIRCULANTE,1,1,100,0,0,0,0,,1,0",
                "1,1100 1,CAJA,2,1,101.01,0,0,0,0,,1,0",
                "1,1100 2,\"BANCOS, NACIONALES\",2,1,102.01,0,0,0,0,,1,0",
                "1,1100 3,BANCOS EXTRANJEROS,2,1,102.02,0,0,0,0,,0,1"));

            aplicacion.Ejecutar(Importar);

            Assert.Equal(3, aplicacion.Dato("cargados"));
            // The level 2 key follows the second segment (CAJA 1, BANCOS 2), and the quoted name
            // keeps its comma as one field.
            Assert.Equal(new[] { "1100|ACTIVO CIRCULANTE|-|0", "1100 1|CAJA|1100|1", "1100 2|BANCOS, NACIONALES|1100|2" }, Cuentas(IdEmpresa(2)));
            Assert.Empty(Cuentas(IdEmpresa(1)));
        }

        [Fact]
        public void ElCatalogoActualSeExportaYSeCargaEnLaEmpresaTemporal()
        {
            // With an empty session there is no configuration, and the accounts below are expected
            // under company 1.
            aplicacion.Dato("sesion", new Dictionary<string, object>());
            aplicacion.Dato("archivo", Archivo(
                "1,4000,INGRESOS,1,2,400,0,0,0,0,",
                "1,4000 10,\"VENTAS, NACIONALES\",2,2,401.01,0,0,0,0,",
                "1,4000 10 5,VENTAS CONTADO,3,2,401.01,0,0,0,0,"));
            aplicacion.Ejecutar(Importar);
            // Company 1's accounts are captured as text so the copy can be compared line for line.
            List<string> actual = Cuentas(IdEmpresa(1));
            Assert.Equal(3, actual.Count);

            aplicacion.Dato("idEmpresa", IdEmpresa(1));
            aplicacion.Ejecutar(CargarCatalogoActual);

            Assert.Equal(3, aplicacion.Dato("cargados"));
            // Cuentas is given 9999 directly as idEmpresa, not as a clave; the copy must match
            // including parents and level 2 keys.
            Assert.Equal(actual, Cuentas(9999));
        }

        [Fact]
        public void UnaCuentaSinSuCuentaPadreNoSeCargaYQuedaEnLaBitacora()
        {
            aplicacion.Dato("sesion", new Dictionary<string, object>());
            // One valid top account, one account whose parent 6000 is absent, and one account with
            // a non-numeric segment.
            aplicacion.Dato("archivo", Archivo(
                "1,5000,EGRESOS,1,1,500,0,0,0,0,",
                "1,6000 1,SIN PADRE,2,1,601.01,0,0,0,0,",
                "1,5000 X,NIVEL NO NUMERICO,2,1,501.01,0,0,0,0,"));

            aplicacion.Ejecutar(Importar);

            Assert.Equal(1, aplicacion.Dato("cargados"));
            Assert.Equal(new[] { "5000|EGRESOS|-|0" }, Cuentas(IdEmpresa(1)));
            // ErrorLog has the form "path|Base64 text", with the path relative to the application
            // folder; Renglon counts the header as row 1, so the second data row is Renglon 3.
            string[] bitacora = ((string)aplicacion.Dato("errores")).Split('|');
            Assert.True(File.Exists(Path.Combine(aplicacion.Directorio, bitacora[0])), bitacora[0]);
            string texto = EncryptionHelper.Base64Decode(bitacora[1]);
            Assert.Contains("Renglon: 3, Mensaje: La cuenta 6000 1 no tiene la cuenta padre 6000.", texto);
            Assert.Contains("Renglon: 4, Mensaje: La cuenta contable '5000 X' no es válida", texto);
        }
    }
}
