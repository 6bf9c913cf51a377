// Sales jobs through the controller actions, with ServiciosVenta and ServiciosMovimientoCXC as the web application's
// Spring context builds them, on a company database created by the program's own code on the SQL Server stand-in:
// the credit check before a sale (Ventas/ValidarFacturaDiasVencida), which reads the customer's limit, balance and
// the age of its oldest open invoice from the receivables; marking a sales document as copied
// (Ventas/MarcarComprobanteComoCopiado), an HQL update of the mapped Venta.
using System;
using System.Data.SqlClient;
using System.IO;
using Spring.Context.Support;
using SuperADMINISTRADOR.Tests.Base;
using SuperADMINISTRADOR.Tests.Infraestructure;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Tests.Web;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Services;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Ventas
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets a database of its own name,
    /// created by the constructor and dropped by Dispose. The StandInServer fixture is shared by
    /// the class's tests. The "Web" collection keeps these tests from running in parallel with the
    /// other classes of that collection.
    /// </summary>
    [Collection("Web")]
    public class VentasCreditoTests : IClassFixture<StandInServer>, IDisposable
    {
        /// <summary>
        /// Used only on the test's side of the domain boundary: it creates the database and its
        /// tables here, and drops the database in Dispose.
        /// </summary>
        readonly BaseDatosDAO dao = new BaseDatosDAO();
        /// <summary>
        /// Registrar cannot receive this object, so inside the domain it rebuilds an equal one from
        /// the server and name strings.
        /// </summary>
        readonly BaseDatos entidad;
        /// <summary>
        /// Ejecutar and Escalar open their own connections with it, and the domain receives it as
        /// "conexion" for the session of each request.
        /// </summary>
        readonly string conexion;
        /// <summary>
        /// Its domain runs Registrar, ValidarCredito and MarcarCopiado. Dato sets and reads that
        /// domain's data slots, which are the only channel between the test and those static
        /// methods.
        /// </summary>
        readonly BaseTemporal aplicacion;

        public VentasCreditoTests(StandInServer server)
        {
            // SQL Server's "host,port" form, pointed at the fixture's port.
            string servidor = "127.0.0.1," + server.Port;
            // The first eight hex digits of a new GUID, uppercased, follow the prefix, so
            // databases of different instances or runs do not share a name.
            string nombre = "PRUEBAVENTAS" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            entidad = RegistroEnAplicacion.Entidad(servidor, nombre);
            string web = Aplicacion.Carpeta();
            // The database must exist before CrearTablas builds its tables from the web folder's
            // scripts.
            dao.CrearBaseDatos(entidad);
            dao.CrearTablas(entidad, web);
            conexion = dao.CrearConexionBaseDatos(entidad);
            // The domain's configuration holds only the Spring context section, pointing at the
            // web application's objects.xml. ContextRegistry.GetContext inside the domain
            // therefore builds the services from the same object definitions the web application
            // uses.
            aplicacion = new BaseTemporal(
                "<configuration>\n" +
                "  <configSections><sectionGroup name=\"spring\"><section name=\"context\" type=\"Spring.Context.Support.ContextHandler, Spring.Core\" /></sectionGroup></configSections>\n" +
                "  <spring><context><resource uri=\"file://" + Path.Combine(web, "Config", "objects.xml") + "\" /></context></spring>\n" +
                "</configuration>\n");
            // The web application's list of created databases goes into the temporary
            // application's config folder before Registrar runs there.
            File.Copy(Path.Combine(web, "Config", "BaseDatosCreadas.config"), aplicacion.RutaConfig("BaseDatosCreadas.config"));
            // Registrar reads servidor and nombre, and the request methods read conexion. The
            // slots stay set for the whole instance.
            aplicacion.Dato("servidor", servidor);
            aplicacion.Dato("nombre", nombre);
            aplicacion.Dato("conexion", conexion);
            // Runs once per instance, before any test body, so "baseDatos" is already set when a
            // test runs ValidarCredito or MarcarCopiado.
            aplicacion.Ejecutar(Registrar);
        }

        /// <summary>
        /// Static because it runs inside the domain with no instance of this class. It rebuilds the
        /// database entity, has ServiciosBaseDatos write the database's XML configuration, and
        /// stores that file's name as "baseDatos". Every NHibernateHelper call below passes that
        /// name as its key.
        /// </summary>
        static void Registrar()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            BaseDatos bd = RegistroEnAplicacion.Entidad((string)dominio.GetData("servidor"), (string)dominio.GetData("nombre"));
            new ServiciosBaseDatos(new BaseDatosDAO()).CrearBaseDatosXML(bd);
            dominio.SetData("baseDatos", bd.ServidorWithoutSlash + "_" + bd.NombreBaseDatos + ".config");
        }

        /// <summary>
        /// Customer 1 of company 1 asks for a credit sale of 100 with 30 days allowed: the action runs in the
        /// application's domain as a request does (session of company 1, branch 1) and its answer is kept.
        /// </summary>
        static void ValidarCredito()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            string baseDatos = (string)dominio.GetData("baseDatos");
            try
            {
                // Read before a request exists (see tests/Services/ScriptsContabilidadTests).
                ContextRegistry.GetContext();
                // A transaction is opened and its session closed again before the request exists,
                // so the action starts without a session of this database held open from this
                // point.
                NHibernateHelper.Instance.GetCurrentTransaction(baseDatos);
                NHibernateHelper.Instance.CloseSessionOn(baseDatos);
                // The request's ControllerContext is given to the controller and to ExecuteResult.
                // What the result writes is collected in Salida, and disposing ends the request.
                using (var peticion = new Peticion())
                {
                    // The fields set here make the logged-in session user 1 of company 1, branch
                    // 1, with this database's key and connection string.
                    SessionManager sm = new SessionManager();
                    sm.currentDataBase = baseDatos;
                    sm.cadenaConexion = (string)dominio.GetData("conexion");
                    sm.idUsuario = "1";
                    sm.idEmpresa = "1";
                    sm.idSucursal = "1";
                    try
                    {
                        var ventas = new SuperADMINISTRADOR.Web.Controllers.VentasController();
                        ventas.ControllerContext = peticion.ControllerContext();
                        // Per the summary: customer 1, company 1, 30 days allowed, an amount of
                        // 100, and false. ExecuteResult writes the JSON answer into the response.
                        ventas.ValidarFacturaDiasVencida(1, 1, 30, 100m, false).ExecuteResult(peticion.ControllerContext());
                        // The flush moves the written answer into Salida before it is read.
                        peticion.Context.Response.Flush();
                        // The answer crosses back as a string slot, which the test reads with
                        // aplicacion.Dato("respuesta").
                        dominio.SetData("respuesta", peticion.Salida.ToString());
                        // Reached only when the action did not throw. The finally closes the
                        // session in both cases.
                        NHibernateHelper.Instance.CommitTransactionOn(baseDatos);
                    }
                    finally
                    {
                        // Runs on success and on failure, so a later call in the same domain does
                        // not find this session still open.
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

        /// <summary>
        /// Worked through: invoice A-1 of 1,000 from 60 days ago has 400 paid, so 600 has stayed
        /// open past the 30 days and the first check refuses. A further 600 paid today brings A-1
        /// to 0 open, and the same check then answers success. The refusal names the overdue
        /// invoice, not the credit limit.
        /// </summary>
        [Fact]
        public void CreditoSeNiegaPorFacturaVencidaYSePermiteAlPagarla()
        {
            // Limit 10 (thousands), credit not suspended; invoice A1 of 1,000 issued 60 days ago, 400 paid.
            Ejecutar("insert into tblClientes (clave, nombre, limiteCredito, suspenderCredito, idEmpresa, idSucursal) values (1, 'CLIENTE PRUEBA', 10, 0, 1, 1)");
            // Movement 1, dated 60 days back, charges ('C') document A-1 with 1,000.
            Movimiento(1, -60, "insert into tblMovimientosCXCDetalle (idMovimientoCXC, idCliente, cargoAbono, docuSerie, docuNumero, importeCargo, importeAbono) values ({0}, 1, 'C', 'A', 1, 1000, 0)");
            // Movement 2, dated 10 days back, credits ('A') 400 to A-1. docuAfectaSerie and
            // docuAfectaNumero tie a payment to the invoice it pays.
            Movimiento(2, -10, "insert into tblMovimientosCXCDetalle (idMovimientoCXC, idCliente, cargoAbono, docuAfectaSerie, docuAfectaNumero, importeCargo, importeAbono) values ({0}, 1, 'A', 'A', 1, 0, 400)");

            aplicacion.Ejecutar(ValidarCredito);
            Assert.Equal("{success:false, message:'No se permite la venta, el Cliente presenta Factura(s) con mas de 30 días de vencimiento.'}", (string)aplicacion.Dato("respuesta"));

            // The rest paid: nothing older than 30 days is owed.
            Movimiento(3, 0, "insert into tblMovimientosCXCDetalle (idMovimientoCXC, idCliente, cargoAbono, docuAfectaSerie, docuAfectaNumero, importeCargo, importeAbono) values ({0}, 1, 'A', 'A', 1, 0, 600)");
            // After 400 + 600 = 1,000, nothing of A-1 is owed, whatever its age.
            aplicacion.Ejecutar(ValidarCredito);
            Assert.Equal("{success:true}", (string)aplicacion.Dato("respuesta"));
        }

        /// <summary>Marks the document whose id the domain holds as copied, as the request of the copy screen does.</summary>
        static void MarcarCopiado()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            string baseDatos = (string)dominio.GetData("baseDatos");
            try
            {
                ContextRegistry.GetContext();
                NHibernateHelper.Instance.GetCurrentTransaction(baseDatos);
                NHibernateHelper.Instance.CloseSessionOn(baseDatos);
                using (var peticion = new Peticion())
                {
                    SessionManager sm = new SessionManager();
                    sm.currentDataBase = baseDatos;
                    sm.cadenaConexion = (string)dominio.GetData("conexion");
                    sm.idUsuario = "1";
                    sm.idEmpresa = "1";
                    sm.idSucursal = "1";
                    try
                    {
                        var ventas = new SuperADMINISTRADOR.Web.Controllers.VentasController();
                        ventas.ControllerContext = peticion.ControllerContext();
                        // Unlike ValidarCredito, a transaction is opened again inside the request
                        // after the earlier close. The action's HQL update therefore runs in a
                        // transaction that the commit below makes visible to the test's own
                        // connection.
                        NHibernateHelper.Instance.GetCurrentTransaction(baseDatos);
                        // The id comes from the "idVenta" slot and is cast to long, which is why
                        // the test stores it with Convert.ToInt64.
                        ventas.MarcarComprobanteComoCopiado((long)dominio.GetData("idVenta")).ExecuteResult(peticion.ControllerContext());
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
                // Only the exception's text crosses back, inside an InvalidOperationException that
                // aplicacion.Ejecutar raises on the test's side.
                throw new InvalidOperationException(e.ToString());
            }
        }

        [Fact]
        public void UnComprobanteSeMarcaComoCopiado()
        {
            // Invoice A-7 of company 1, branch 1, document type 1, not yet copied.
            Ejecutar("insert into tblDocumentosVentas (clave, nombre) values (1, 'FACTURA')");
            // fechaEmision is today in yyyyMMdd, a form SQL Server reads the same way under any
            // language setting.
            Ejecutar("insert into tblDocumentosVentasEmitidos (idEmpresa, idSucursal, idDocumentoVenta, serie, folio, fechaEmision, totalComprobante) values (1, 1, 1, 'A', 7, '" + DateTime.Today.ToString("yyyyMMdd") + "', 116)");
            // The identity the table gave the new row is read back so it can be handed to the
            // domain.
            aplicacion.Dato("idVenta", Convert.ToInt64(Escalar("select id from tblDocumentosVentasEmitidos where serie = 'A' and folio = 7")));

            aplicacion.Ejecutar(MarcarCopiado);

            Assert.Equal("{success:true}", (string)aplicacion.Dato("respuesta"));
            // Read on a separate connection after the commit, so true means the update was
            // committed.
            Assert.True(Convert.ToBoolean(Escalar("select estaCopiado from tblDocumentosVentasEmitidos where serie = 'A' and folio = 7")));
        }

        /// <summary>A receivables movement of company 1, branch 1, dated <paramref name="dias"/> days from today, with one line.</summary>
        void Movimiento(int clave, int dias, string detalle)
        {
            // Example: dias = -60 gives the date 60 days before today in yyyyMMdd. clave is the
            // movement's key for company 1, branch 1.
            Ejecutar("insert into tblMovimientosCXC (idEmpresa, idSucursal, clave, fecha) values (1, 1, " + clave + ", '" + DateTime.Today.AddDays(dias).ToString("yyyyMMdd") + "')");
            // {0} becomes a subquery for the highest movement id, which is the header inserted
            // just before because the two statements run one after the other.
            Ejecutar(string.Format(detalle, "(select max(id) from tblMovimientosCXC)"));
        }

        /// <summary>
        /// The application is disposed first, and the database is dropped in the finally even if
        /// that disposal throws.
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
        /// Runs on its own connection, outside the domain and outside any NHibernate transaction,
        /// so its rows are committed before the next request reads them.
        /// </summary>
        void Ejecutar(string sql)
        {
            using (var c = new SqlConnection(conexion))
            {
                c.Open();
                new SqlCommand(sql, c).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the first column of the first row, or null when the query returns no rows.
        /// </summary>
        object Escalar(string sql)
        {
            using (var c = new SqlConnection(conexion))
            {
                c.Open();
                return new SqlCommand(sql, c).ExecuteScalar();
            }
        }
    }
}
