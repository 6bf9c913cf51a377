// Jobs of the controller pieces brought in for issue 13, through their actions with the services as the web
// application's Spring context builds them, on a company database created by the program's own code on the SQL
// Server stand-in. Jobs: the client's look-up of a record by its id (Control/BuscarEntidadPorIdSL), a new line in the
// levels tree (Control/AltaCambioItemNivel), the minimum date of the purchases process
// (Configuracion/ObtenerFechaMinimaProceso) and the country combo of the address popup (015 ctrlDireccion,
// Control/ComboTextPaises2, from the postal-code catalogue).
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

namespace SuperADMINISTRADOR.Tests.Control
{
    /// <summary>
    /// Tests in the "Web" collection run one after another; each test builds its own database on
    /// the shared server.
    /// </summary>
    [Collection("Web")]
    public class ControlTests : IClassFixture<StandInServer>, IDisposable
    {
        /// <summary>
        /// Creates and drops the company database.
        /// </summary>
        readonly BaseDatosDAO dao = new BaseDatosDAO();
        readonly BaseDatos entidad;
        /// <summary>
        /// The connection string used for direct checks and for Ejecutar.
        /// </summary>
        readonly string conexion;
        /// <summary>
        /// The separate application domain in which the controllers run.
        /// </summary>
        readonly BaseTemporal aplicacion;

        public ControlTests(StandInServer server)
        {
            // SQL Server's host,port form for the shared server.
            string servidor = "127.0.0.1," + server.Port;
            // A random 8-character suffix keeps each test's database name unique.
            string nombre = "PRUEBACONTROL" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            entidad = RegistroEnAplicacion.Entidad(servidor, nombre);
            string web = Aplicacion.Carpeta();
            // The database must exist before its tables are created from the web folder, and the
            // connection string is built last.
            dao.CrearBaseDatos(entidad);
            dao.CrearTablas(entidad, web);
            conexion = dao.CrearConexionBaseDatos(entidad);
            // The configuration only points Spring at the web application's objects.xml.
            aplicacion = new BaseTemporal(
                "<configuration>\n" +
                "  <configSections><sectionGroup name=\"spring\"><section name=\"context\" type=\"Spring.Context.Support.ContextHandler, Spring.Core\" /></sectionGroup></configSections>\n" +
                "  <spring><context><resource uri=\"file://" + Path.Combine(web, "Config", "objects.xml") + "\" /></context></spring>\n" +
                "</configuration>\n");
            File.Copy(Path.Combine(web, "Config", "BaseDatosCreadas.config"), aplicacion.RutaConfig("BaseDatosCreadas.config"));
            // The scripts the services run (Scripts/Inventarios/SARepararLineas.sql).
            aplicacion.EnlazarCarpetaAplicacion("Scripts");
            // The server and the name travel as domain data because Registrar is static and runs
            // in the other domain.
            aplicacion.Dato("servidor", servidor);
            aplicacion.Dato("nombre", nombre);
            aplicacion.Ejecutar(Registrar);
        }

        /// <summary>
        /// Registers the database as the program does, writing its XML configuration, and stores
        /// the config file name under "baseDatos" for EnPeticion.
        /// </summary>
        static void Registrar()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            BaseDatos bd = RegistroEnAplicacion.Entidad((string)dominio.GetData("servidor"), (string)dominio.GetData("nombre"));
            new ServiciosBaseDatos(new BaseDatosDAO()).CrearBaseDatosXML(bd);
            dominio.SetData("baseDatos", bd.ServidorWithoutSlash + "_" + bd.NombreBaseDatos + ".config");
        }

        /// <summary>
        /// Runs an action in the application's domain as a request does (the session names the company database,
        /// company 1 and branch 1; the transaction is committed at the end) and keeps the text it answers.
        /// </summary>
        static void EnPeticion(Func<System.Web.Mvc.ActionResult> accion)
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            string baseDatos = (string)dominio.GetData("baseDatos");
            try
            {
                // Read before a request exists (see tests/Tesoreria): the context, NHibernate's settings and the
                // serializer's settings.
                ContextRegistry.GetContext();
                NHibernateHelper.Instance.GetCurrentTransaction(baseDatos);
                NHibernateHelper.Instance.CloseSessionOn(baseDatos);
                JsonManager.ConvertObjectToJSON(new List<SuperADMINISTRADOR.Core.ConsultaGenerica>());
                using (var peticion = new Peticion())
                {
                    SessionManager sm = new SessionManager();
                    // The session names the database, user 1, company 1 and branch 1, which the
                    // actions read.
                    sm.currentDataBase = baseDatos;
                    sm.idUsuario = "1";
                    sm.idEmpresa = "1";
                    sm.idSucursal = "1";
                    try
                    {
                        // The result writes into the request built for this call; flushing sends
                        // the output before Salida is read.
                        accion().ExecuteResult(peticion.ControllerContext());
                        peticion.Context.Response.Flush();
                        dominio.SetData("respuesta", peticion.Salida.ToString());
                        // The commit happens only after the answer is kept; the finally closes the
                        // session whether or not it succeeded.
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

        static void FechaMinimaCompras()
        {
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.ConfiguracionController().ObtenerFechaMinimaProceso(1));
        }

        static void ComboPaises()
        {
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.ControlController().ComboTextPaises2());
        }

        static void EmpresaPorId()
        {
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.ControlController().BuscarEntidadPorIdSL("1", "Empresa"));
        }

        [Fact]
        public void BuscarPorIdDevuelveElRegistroDeLaEntidadQueNombraElCliente()
        {
            // The first company inserted gets Id 1, which the look-up asks for by the string "1".
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (7, 'EMPRESA PRUEBA', 'EPR010101AAA')");

            aplicacion.Ejecutar(EmpresaPorId);

            var empresa = (Empresa)JsonManager.ConvertJsonToObject(typeof(Empresa), (string)aplicacion.Dato("respuesta"));
            Assert.Equal(new object[] { 1, 7, "EMPRESA PRUEBA", "EPR010101AAA" }, new object[] { empresa.Id, empresa.Clave, empresa.Nombre, empresa.Rfc });
        }

        static void AltaLinea()
        {
            // IdPadre 0 with level 1 makes a top-level line named ABARROTES with key 10.
            var linea = new ItemNivel { Clave = 10, Nombre = "ABARROTES", NumeroNivel = 1, IdPadre = 0, Tipo = enumTipoNivel.Linea };
            string texto = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(linea));
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.ControlController().AltaCambioItemNivel(texto));
        }

        [Fact]
        public void AltaDeUnaLineaEnElArbolLaGuardaYDevuelveSuRenglon()
        {
            aplicacion.Ejecutar(AltaLinea);

            string json = (string)aplicacion.Dato("respuesta");
            // On failure, the answer text becomes the assertion's message.
            Assert.True(json.StartsWith("{success:true,"), json);
            // 9 is the length of "message:'", so the substring starts at the Base64 item, which
            // runs up to the next apostrophe.
            string mensaje = json.Substring(json.IndexOf("message:'") + 9);
            var item = (ItemNivel)JsonManager.ConvertJsonToObject(typeof(ItemNivel), EncryptionHelper.Base64Decode(mensaje.Substring(0, mensaje.IndexOf('\''))));
            Assert.Equal(new object[] { 10, "ABARROTES", enumTipoNivel.Linea }, new object[] { item.Clave, item.Nombre, item.Tipo });
            using (var c = new SqlConnection(conexion))
            {
                c.Open();
                // The line must exist once in tblLineas, joined to its level row by key and name.
                Assert.Equal(1, Convert.ToInt32(new SqlCommand("select count(*) from tblLineas l inner join tblNiveles n on n.id = l.idNivel where n.clave = 10 and n.nombre = 'ABARROTES'", c).ExecuteScalar()));
            }
        }

        [Fact]
        public void FechaMinimaDeComprasEsLaDeCuentasPorPagarDeLaEmpresa()
        {
            // The company has two minimum dates, and the test expects the accounts-payable one.
            Ejecutar("insert into tblEmpresas (clave, nombre, fechaMinimaProceso, fechaMinimaProcesoCXP) values (1, 'EMPRESA PRUEBA', '20250301', '20250115')");

            aplicacion.Ejecutar(FechaMinimaCompras);

            // The date comes back as yyyyMMdd inside the message.
            Assert.Equal("{success:true,message:'20250115'}", (string)aplicacion.Dato("respuesta"));
        }

        [Fact]
        public void ComboDePaisesListaElCatalogoPorClaveConSuNombreComoAbreviacion()
        {
            // Paises.xml goes in the configuration folder with the United States first, so the
            // combo's key order puts 484 before 840.
            File.WriteAllText(aplicacion.RutaConfig("Paises.xml"),
                "<Paises><Pais Id=\"2\" Clave=\"840\" Nombre=\"ESTADOS UNIDOS\" /><Pais Id=\"1\" Clave=\"484\" Nombre=\"MEXICO\" /></Paises>");

            aplicacion.Ejecutar(ComboPaises);

            var paises = (List<SuperADMINISTRADOR.Core.ConsultaGenerica>)JsonManager.ConvertJsonToObject(typeof(List<SuperADMINISTRADOR.Core.ConsultaGenerica>), (string)aplicacion.Dato("respuesta"));
            Assert.Equal(new[] { "484 MEXICO", "840 ESTADOS UNIDOS" }, new[] { paises[0].ClaveNombre, paises[1].ClaveNombre });
            // The Ids come from the XML's Id attributes, not from the position in the list.
            Assert.Equal(new[] { 1, 2 }, new[] { paises[0].Id, paises[1].Id });
            Assert.Equal("MEXICO", paises[0].Abreviacion);
        }

        /// <summary>
        /// The domain is disposed first; the finally still drops the database if that throws.
        /// </summary>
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

        /// <summary>
        /// Runs one statement on its own connection, with no transaction.
        /// </summary>
        void Ejecutar(string sql)
        {
            using (var c = new SqlConnection(conexion))
            {
                c.Open();
                new SqlCommand(sql, c).ExecuteNonQuery();
            }
        }
    }
}
