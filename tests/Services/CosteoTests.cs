// Jobs of the article costing service (ServiciosArticuloCosteo), built by the web app's Spring objects and called
// inside a request whose transaction SessionPerRequestFilter opened, on the SQL Server stand-in: the express
// recalculation of stock and the costing of zero-cost exits (InventariosController.8, the scheduled kardex
// regeneration), the stock of an article before a capture date (ServiciosArticuloServicio, InventariosController.4),
// the cost of an account costed by purchases (ObtenerCostoFinal, as inventory movements and card movements ask it),
// the cancellation of a movement's costing records (ServiciosMovimientoInventario),
// the customs records an exit takes (InventariosController.3 ObtenerInformacionAduaneraporArticulo) and the Excel
// export of the production query by centres (015 ConsultasEspecialesProduccion, InventariosController).
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Web.Mvc;
using ExcelDataReader;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Tests.Base;
using SuperADMINISTRADOR.Tests.SqlServer;
using Spring.Context.Support;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Services
{
    /// <summary>Runs in an AppDomain whose configuration carries Web.config's &lt;spring&gt; section.</summary>
    public class CosteoEnPeticion : MarshalByRefObject
    {
        /// <summary>
        /// Runs the express stock recalculation over the fixed window 20240201–20240229 with the
        /// fixed company, branch, account and category arguments. The result is turned into text so
        /// it crosses the AppDomain boundary as a plain string, and the test reads it as the number
        /// of rewritten records.
        /// </summary>
        public string RecalculoExistencias(string clave)
        {
            // The service is resolved here, outside EnPeticion, so the Spring context is built
            // before the request is set up.
            var costeo = Servicio();
            return EnPeticion(clave, () => new[] { costeo.RegeneracionExpressdeRecaculodeExistencias("20240201", "20240229", "1", "1", "1", "3", "").ToString() })[0];
        }

        /// <summary>
        /// Runs the zero-cost costing over the same February window. The count of exits it
        /// re-costed comes back as text.
        /// </summary>
        public string CostosCeros(string clave)
        {
            var costeo = Servicio();
            return EnPeticion(clave, () => new[] { costeo.RecalculodeCostosCerosConEntradasPosteriores("20240201", "20240229", "1", "1", "1", "", "10").ToString() })[0];
        }

        /// <summary>
        /// Asks the final cost of article 10 in company 1, branch 1 and account 2, the account the
        /// test sets up with tipoCostoVenta 2.
        /// </summary>
        public string CostoFinal(string clave)
        {
            var costeo = Servicio();
            return EnPeticion(clave, () =>
            {
                // The company id goes on the request's session manager inside the call, after
                // EnPeticion has started the request.
                new SessionManager().idEmpresa = "1";
                // Invariant culture keeps the decimal point as "." so the test's invariant
                // decimal.Parse reads it back.
                return new[] { costeo.ObtenerCostoFinal(1, 1, 2, 10).ToString(CultureInfo.InvariantCulture) };
            })[0];
        }

        /// <summary>
        /// Only the stock read before the cancellation is returned. The cancellation's effect is
        /// checked by the test with SQL after EnPeticion commits.
        /// </summary>
        public string[] Cancelacion(string clave)
        {
            var costeo = Servicio();
            return EnPeticion(clave, () =>
            {
                // The "0.##" format drops trailing zeros, so a stock of 17.0000 comes back as
                // "17".
                string antes = costeo.ObtenerExistenciaArticulo(1, 1, 1, 10).ToString("0.##", CultureInfo.InvariantCulture);
                // Id 7 and 5 March 2024 match detail 7 and its fechaCancelado in the cancellation
                // test. Only the Id and the date are filled on the entity.
                costeo.CancelarArticuloCosteoXMovInvDet(new MovimientoInventarioDetalle { Id = 7, FechaCancelado = new DateTime(2024, 3, 5) });
                return new[] { antes };
            });
        }

        /// <summary>
        /// Makes two stock queries in one request. The first is for branch 1 and account 1 before
        /// 20240210. The second passes 0 for branch and account, which the test expects to count
        /// every branch and account before 20240301.
        /// </summary>
        public string[] Existencias(string clave)
        {
            var costeo = Servicio();
            return EnPeticion(clave, () => new[]
            {
                costeo.ObtenerExistenciaArticulo(1, 1, 1, 10, null, false, "", "20240210").ToString(CultureInfo.InvariantCulture),
                costeo.ObtenerExistenciaArticulo(1, 0, 0, 10, null, false, "", "20240301").ToString(CultureInfo.InvariantCulture)
            });
        }

        /// <summary>
        /// Asks the customs records that cover an exit of 7m units of article 10. Each returned
        /// record is flattened to "number:quantity" so it crosses the domain boundary as a string.
        /// </summary>
        public string[] Pedimentos(string clave)
        {
            var costeo = Servicio();
            return EnPeticion(clave, () => costeo.ObtenerInformacionAduaneraporArticuloConControldeExistenciasPorSucursal(1, 10, 1, 1, "", false, true, 7m)
                .Select(x => x.NumeroPedimento + ":" + x.CantidadMovimientoActual.ToString("0.##", CultureInfo.InvariantCulture)).ToArray());
        }

        /// <summary>
        /// Returns the Excel file name together with this domain's base directory. The test joins
        /// the two to find the file.
        /// </summary>
        public string[] Centros(string clave)
        {
            var costeo = Servicio();
            // The parameters as InventariosController.GenerarArchivoExceldeConsultaCENTROS reads the client's JSON (before
            // the request: the serializer reads the configuration, which the fake request has none of).
            var parametros = (ConsultasEspecialesProduccionUI)JsonManager.ConvertJsonToObject(typeof(ConsultasEspecialesProduccionUI),
                "{\"Articulo\":\"\",\"CuentaInventario\":\"\",\"Empresa\":\"1\",\"FehcaFin\":\"20240229\",\"FehcaInicio\":\"20240201\",\"NombreReporte\":\"CONSULTA ESPECIAL CENTROS\",\"Sucursal\":\"\"}");
            // The parameters are read before EnPeticion, so only the export runs inside the
            // request.
            return EnPeticion(clave, () => new[] { costeo.ObtenerListadeConsultaPorCENTROSaEXCEL(parametros), AppDomain.CurrentDomain.BaseDirectory });
        }

        /// <summary>The context and the objects are built before the request: the fake request has no web application
        /// behind it for the configuration system (see tests/Base/NHibernateHelperTests).</summary>
        private static IServiciosArticuloCosteo Servicio()
        {
            // The result is discarded, so only the creation of the ServiciosBaseDatos object
            // counts. It happens before the costing service is fetched.
            ContextRegistry.GetContext().GetObject("ServiciosBaseDatos");
            return (IServiciosArticuloCosteo)ContextRegistry.GetContext().GetObject("ServiciosArticuloCosteo");
        }

        /// <summary>
        /// Runs the given calls inside one simulated request whose transaction is opened by the
        /// filter. It commits only if every call returned, and always closes the session.
        /// </summary>
        private static string[] EnPeticion(string clave, Func<string[]> llamadas)
        {
            // A session is opened and closed at once on the key before any request exists, so
            // whatever GetSessionFrom prepares for that key happens outside the request.
            NHibernateHelper.Instance.GetSessionFrom(clave);
            NHibernateHelper.Instance.CloseSessionOn(clave);
            using (Peticion peticion = new Peticion())
            {
                // The database key must be set before the filter runs, because the filter opens
                // the session and transaction of the current database.
                new SessionManager().currentDataBase = clave;
                new SessionPerRequestFilterAttribute().OnActionExecuting(new ActionExecutingContext { RequestContext = peticion.ControllerContext().RequestContext });
                try
                {
                    // If a call throws, the commit is skipped and the exception propagates after
                    // finally has closed the session. Any changes made by that call are then left
                    // uncommitted.
                    string[] r = llamadas();
                    NHibernateHelper.Instance.CommitTransactionOn(clave);
                    return r;
                }
                finally
                {
                    // This always runs, so a failed call does not leave an open session on the key
                    // for the next test.
                    NHibernateHelper.Instance.CloseSessionOn(clave);
                }
            }
        }
    }

    /// <summary>A company database with the program's own schema on the stand-in, dropped after the class's tests.</summary>
    public sealed class BaseCosteo : IDisposable
    {
        /// <summary>
        /// Creates and drops the database named by Nombre.
        /// </summary>
        private readonly VelleLio.Infraestructure.Data.BaseDatosDAO dao = new VelleLio.Infraestructure.Data.BaseDatosDAO();
        private readonly VelleLio.Infraestructure.Core.BaseDatos entidad;
        /// <summary>
        /// The eight upper-case hex characters of a new Guid give each fixture its own database
        /// name, for example PRUEBACOSTEO1A2B3C4D.
        /// </summary>
        public readonly string Nombre = "PRUEBACOSTEO" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();

        public BaseCosteo()
        {
            // The data source uses SQL Server's "host,port" form, pointing at the local test
            // server's port.
            entidad = SuperADMINISTRADOR.Tests.Web.RegistroEnAplicacion.Entidad("127.0.0.1," + new StandInServer().Port, Nombre);
            dao.CrearBaseDatos(entidad);
            // Tables are created only after the database exists, from the schema found under the
            // application folder.
            dao.CrearTablas(entidad, Aplicacion.Carpeta());
        }

        public void Dispose()
        {
            // Drops the whole database once the class's tests are done, so nothing is left on the
            // server.
            dao.EliminarBaseDatos(entidad);
        }
    }

    /// <summary>
    /// xUnit builds one server and one database for the whole class, but calls the constructor
    /// before each test. That is why each test starts with emptied tables.
    /// </summary>
    public class CosteoTests : IClassFixture<StandInServer>, IClassFixture<BaseCosteo>
    {
        private readonly string BaseDatos;
        private readonly string Clave;
        private readonly StandInServer server;

        public CosteoTests(StandInServer server, BaseCosteo baseCosteo)
        {
            this.server = server;
            BaseDatos = baseCosteo.Nombre;
            // The key is used twice: as the name of the configuration file written below and as
            // the session key EnPeticion opens and commits on.
            Clave = "SQLSTANDIN_" + BaseDatos + ".config";
            // Each test starts from empty tables; tblArticuloIdentificado, which the schema lacks, with the columns the
            // costing service's SQL names.
            Tabla("tblArticuloCosteo", "id bigint IDENTITY(1,1) NOT NULL, idEmpresa int NOT NULL, idSucursal int NOT NULL, idCuentaInventario int NOT NULL, idArticuloServicio bigint NOT NULL, fecha datetime NOT NULL, cantidadCargo decimal(18,4) NOT NULL, cantidadAbono decimal(18,4) NOT NULL, costo decimal(18,4) NOT NULL, costoFinal decimal(18,4) NOT NULL, existencia decimal(18,4) NULL, fechaCancelado datetime NULL, idAfecta bigint NULL, idMovimientoInventarioDetalle bigint NULL, idMoneda int NULL, TipodeCambio decimal(18,4) NULL");
            // Tabla creates a table only when it is missing, then always empties it, so rows never
            // leak from one test into another.
            Tabla("tblMovimientosInventariosDetalle", "id bigint NOT NULL, fechaCancelado datetime NULL");
            Tabla("tblArticulos", "id bigint NOT NULL, clave varchar(30) NOT NULL, nombre varchar(100) NULL, idCategoria int NULL");
            Tabla("tblCuentasInventario", "id int NOT NULL, clave int NOT NULL, nombre varchar(60) NULL, tipoCostoVenta int NULL");
            Tabla("tblEmpresas", "id int NOT NULL, clave int NULL, nombre varchar(100) NULL, rfc varchar(20) NULL, curp varchar(20) NULL, nombreTimbrar varchar(100) NULL, idCodigoCatalogoEmpresa int NULL");
            Tabla("tblSucursales", "id int NOT NULL, clave int NULL, nombre varchar(100) NULL, idEmpresa int NULL");
            Tabla("tblInformacionAduanera", "id bigint IDENTITY(1,1) NOT NULL, idEmpresa int NOT NULL, idSucursal int NOT NULL, idCuentaInventario int NOT NULL, idArticulo bigint NOT NULL, idArticuloCosteo bigint NULL, numeroPedimento varchar(30) NULL, fechaPedimento datetime NULL, aduana varchar(60) NULL, agenciaAduanal varchar(60) NULL, fechaEntrada datetime NULL, cantidadEntrada decimal(18,4) NULL, cantidadSalida decimal(18,4) NULL, existencia decimal(18,4) NULL");
            Tabla("tblArticuloIdentificado", "id bigint IDENTITY(1,1) NOT NULL, idArticuloCosteo bigint NULL, serie varchar(60) NULL");
            // The session factory connects as sa to this class's database.
            // current_session_context_class "web" ties the session to the HTTP context, which is
            // why the service calls run inside Peticion.
            string xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?><hibernate-configuration xmlns=\"urn:nhibernate-configuration-2.2\">"
                + "<session-factory name=\"SQLSTANDIN_" + BaseDatos + "\">"
                + "<property name=\"connection.provider\">NHibernate.Connection.DriverConnectionProvider</property>"
                + "<property name=\"connection.driver_class\">NHibernate.Driver.SqlClientDriver</property>"
                + "<property name=\"connection.connection_string\">Data Source=127.0.0.1," + server.Port + ";Initial Catalog=" + BaseDatos + ";User ID=sa;Password=sa;</property>"
                + "<property name=\"dialect\">NHibernate.Dialect.MsSql2008Dialect</property>"
                + "<property name=\"current_session_context_class\">web</property>"
                + "<mapping assembly=\"SuperADMINISTRADOR.Core\" />"
                + "</session-factory></hibernate-configuration>";
            string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config");
            Directory.CreateDirectory(config);
            // The XML is written Base64-encoded over its UTF-8 bytes into the Config folder under
            // the test's base directory, in a file named by Clave.
            File.WriteAllText(Path.Combine(config, Clave), Convert.ToBase64String(Encoding.UTF8.GetBytes(xml)));
        }

        private void Tabla(string nombre, string columnas)
        {
            // OBJECT_ID returns NULL for a missing table, so CREATE runs only the first time in
            // the database.
            Ejecutar("IF OBJECT_ID('" + nombre + "') IS NULL CREATE TABLE " + nombre + " (" + columnas + ")");
            Ejecutar("DELETE FROM " + nombre);
        }

        private void Ejecutar(string sql)
        {
            // Each statement opens and disposes its own connection, so every insert is committed
            // by the time the service reads.
            using (SqlConnection c = server.Open(BaseDatos))
                new SqlCommand(sql, c).ExecuteNonQuery();
        }

        /// <summary>
        /// Renders each row as its columns joined by "|". Decimals use "0.####", so 15.0000 becomes
        /// "15" and 6.5000 becomes "6.5". A NULL column becomes an empty string, as in "20240120|".
        /// </summary>
        private List<string> Renglones(string sql)
        {
            var r = new List<string>();
            using (SqlConnection c = server.Open(BaseDatos))
            using (SqlDataReader d = new SqlCommand(sql, c).ExecuteReader())
                while (d.Read())
                    r.Add(string.Join("|", Enumerable.Range(0, d.FieldCount).Select(i => d.GetValue(i) is decimal ? ((decimal)d.GetValue(i)).ToString("0.####", CultureInfo.InvariantCulture) : Convert.ToString(d.GetValue(i), CultureInfo.InvariantCulture))));
            return r;
        }

        // Article 10 (category 3) and article 11 (category 4) in company 1, branch 1, account 1.
        private void Movimientos()
        {
            Ejecutar("INSERT INTO tblArticulos (id, clave, nombre, idCategoria) VALUES (10, 'A10', 'TORNILLO', 3); INSERT INTO tblArticulos (id, clave, nombre, idCategoria) VALUES (11, 'A11', 'TUERCA', 4)");
            Ejecutar("INSERT INTO tblCuentasInventario (id, clave, nombre) VALUES (1, 1, 'ALMACEN GENERAL')");
            // The true running stock of article 10 is 5, 15, 12 and 16, from the quantities 5,
            // +10, −3 and +4.
            string alta = "INSERT INTO tblArticuloCosteo (idEmpresa, idSucursal, idCuentaInventario, idArticuloServicio, fecha, cantidadCargo, cantidadAbono, costo, costoFinal, existencia) VALUES ";
            Ejecutar(alta + "(1, 1, 1, 10, '20240115', 5, 0, 6, 6, 5)");       // before the range
            Ejecutar(alta + "(1, 1, 1, 10, '20240205', 10, 0, 6.5, 6.5, 0)");  // existencia left wrong
            Ejecutar(alta + "(1, 1, 1, 10, '20240210', 0, 3, 0, 0, 0)");       // exit costed at zero, existencia wrong
            Ejecutar(alta + "(1, 1, 1, 10, '20240215', 4, 0, 7.5, 7.5, 16)");  // later entry with cost, existencia right
            Ejecutar(alta + "(1, 1, 1, 11, '20240205', 2, 0, 1, 1, 0)");       // another category
        }

        [Fact]
        public void RecalculoExpress_RewritesTheRunningStockOfTheCategoryFromTheStockBeforeTheRange()
        {
            Movimientos();

            // Two records of article 10 had a wrong stock (15 and 12 after the 5 before the range); article 11 is
            // outside category 3.
            Assert.Equal("2", EnDominioWeb(p => new[] { p.RecalculoExistencias(Clave) })[0]);
            // The rewritten values trace to 5 + 10 = 15, 15 − 3 = 12 and 12 + 4 = 16. The record
            // of the 15th January sits outside the window and keeps its 5.
            Assert.Equal(new[] { "20240115|5", "20240205|15", "20240210|12", "20240215|16" },
                Renglones("SELECT convert(varchar(8), fecha, 112), existencia FROM tblArticuloCosteo WHERE idArticuloServicio = 10 ORDER BY fecha"));
            // Article 11's stock stays 0 even though its quantity would give 2, because the
            // recalculation only touches category 3.
            Assert.Equal(new[] { "0" }, Renglones("SELECT existencia FROM tblArticuloCosteo WHERE idArticuloServicio = 11"));
        }

        [Fact]
        public void CostosCeros_AnExitCostedAtZeroTakesTheCostOfTheNextEntryWithCost()
        {
            Movimientos();

            // The exit of the 10th takes the 7.5 of the entry of the 15th, not the 6.5 of the earlier one.
            Assert.Equal("1", EnDominioWeb(p => new[] { p.CostosCeros(Clave) })[0]);
            // The record of the 15th January lies outside the window and keeps 6. The entry of the
            // 5th February keeps 6.5 because only the zero-cost exit changes.
            Assert.Equal(new[] { "20240115|6", "20240205|6.5", "20240210|7.5", "20240215|7.5" },
                Renglones("SELECT convert(varchar(8), fecha, 112), costoFinal FROM tblArticuloCosteo WHERE idArticuloServicio = 10 ORDER BY fecha"));
        }

        [Fact]
        public void CostoFinal_OfAnAccountCostedByPurchasesIsTheCostOfTheFirstPurchaseWithQuantityLeft()
        {
            Ejecutar("INSERT INTO tblEmpresas (id, clave, nombre) VALUES (1, 1, 'EMPRESA DE PRUEBA')");
            Ejecutar("INSERT INTO tblCuentasInventario (id, clave, nombre, tipoCostoVenta) VALUES (2, 2, 'UEPS', 2)");
            Ejecutar("INSERT INTO tblMovimientosInventariosDetalle (id, fechaCancelado) VALUES (1, NULL); INSERT INTO tblMovimientosInventariosDetalle (id, fechaCancelado) VALUES (2, NULL); INSERT INTO tblMovimientosInventariosDetalle (id, fechaCancelado) VALUES (3, NULL); INSERT INTO tblMovimientosInventariosDetalle (id, fechaCancelado) VALUES (4, NULL); INSERT INTO tblMovimientosInventariosDetalle (id, fechaCancelado) VALUES (5, NULL)");
            string alta = "INSERT INTO tblArticuloCosteo (idEmpresa, idSucursal, idCuentaInventario, idArticuloServicio, fecha, cantidadCargo, cantidadAbono, costo, costoFinal, idMovimientoInventarioDetalle, idAfecta) VALUES ";
            // idMovimientoInventarioDetalle ties each record to a live detail row. idAfecta ties
            // an exit to the purchase it consumes.
            Ejecutar(alta + "(1, 1, 2, 10, '20240105', 10, 0, 5, 5, 1, NULL)");
            // The id is read back because tblArticuloCosteo assigns it through IDENTITY.
            long primera = Convert.ToInt64(Renglones("SELECT id FROM tblArticuloCosteo WHERE fecha = '20240105'")[0]);
            Ejecutar(alta + "(1, 1, 2, 10, '20240110', 0, 10, 5, 5, 2, " + primera + ")");
            Ejecutar(alta + "(1, 1, 2, 10, '20240201', 8, 0, 6, 6, 3, NULL)");
            long segunda = Convert.ToInt64(Renglones("SELECT id FROM tblArticuloCosteo WHERE fecha = '20240201'")[0]);
            Ejecutar(alta + "(1, 1, 2, 10, '20240205', 0, 3, 6, 6, 4, " + segunda + ")");
            // The March purchase of 4 at 7 is later than February's and still has quantity left.
            // February's 8 − 3 = 5 remaining is what makes 6 the expected cost.
            Ejecutar(alta + "(1, 1, 2, 10, '20240301', 4, 0, 7, 7, 5, NULL)");

            // January's purchase is used up by its exit; February's still holds 5 of its 8.
            Assert.Equal(6m, decimal.Parse(EnDominioWeb(p => new[] { p.CostoFinal(Clave) })[0], CultureInfo.InvariantCulture));
        }

        [Fact]
        public void CancelacionDeMovimiento_MarksItsLiveCostingRecordsCancelledOnTheMovementsDate()
        {
            Ejecutar("INSERT INTO tblEmpresas (id, clave, nombre) VALUES (1, 1, 'EMPRESA DE PRUEBA'); INSERT INTO tblSucursales (id, clave, nombre, idEmpresa) VALUES (1, 1, 'MATRIZ', 1)");
            Ejecutar("INSERT INTO tblCuentasInventario (id, clave, nombre) VALUES (1, 1, 'ALMACEN GENERAL'); INSERT INTO tblArticulos (id, clave, nombre, idCategoria) VALUES (10, 'A10', 'TORNILLO', 3)");
            Ejecutar("INSERT INTO tblCategoriasArticulos (id, clave, nombre) VALUES (3, 3, 'FERRETERIA')");
            Ejecutar("INSERT INTO tblMovimientosInventariosDetalle (id, fechaCancelado) VALUES (7, '20240305'); INSERT INTO tblMovimientosInventariosDetalle (id, fechaCancelado) VALUES (8, NULL)");
            string alta = "INSERT INTO tblArticuloCosteo (idEmpresa, idSucursal, idCuentaInventario, idArticuloServicio, fecha, cantidadCargo, cantidadAbono, costo, costoFinal, existencia, idMovimientoInventarioDetalle, fechaCancelado) VALUES ";
            Ejecutar(alta + "(1, 1, 1, 10, '20240110', 10, 0, 5, 5, 10, 7, NULL)");
            Ejecutar(alta + "(1, 1, 1, 10, '20240111', 0, 2, 5, 5, 8, 7, NULL)");
            // This record belongs to detail 7 but was already cancelled on 20240201. The test
            // expects that date to stay.
            Ejecutar(alta + "(1, 1, 1, 10, '20240112', 4, 0, 5, 5, 12, 7, '20240201')");
            // This record belongs to detail 8, which is not cancelled. It still counts in the
            // stock read before the cancellation.
            Ejecutar(alta + "(1, 1, 1, 10, '20240120', 5, 0, 6, 5.4, 17, 8, NULL)");

            // The stock counts every record (10 - 2 + 4 + 5); the cancellation dates the two live records of detail 7,
            // leaves the one cancelled before and detail 8 alone.
            Assert.Equal(new[] { "17" }, EnDominioWeb(p => p.Cancelacion(Clave)));
            // The two live records of detail 7 take the movement's date 20240305. The others keep
            // 20240201 and NULL, the latter printed as an empty string.
            Assert.Equal(new[] { "20240110|20240305", "20240111|20240305", "20240112|20240201", "20240120|" },
                Renglones("SELECT convert(varchar(8), fecha, 112), convert(varchar(8), fechaCancelado, 112) FROM tblArticuloCosteo ORDER BY fecha"));
        }

        [Fact]
        public void ExistenciaAFecha_CountsOnlyTheMovementsBeforeTheCaptureDay()
        {
            Movimientos();

            // Before the 10th: 5 + 10; before March, all branches and accounts: 5 + 10 - 3 + 4.
            Assert.Equal(new[] { "15", "16" }, EnDominioWeb(p => p.Existencias(Clave)).Select(x => decimal.Parse(x, CultureInfo.InvariantCulture).ToString("0")).ToArray());
        }

        [Fact]
        public void Pedimentos_AnExitTakesTheRecordsWithStockOldestFirstUntilItsQuantityIsCovered()
        {
            string alta = "INSERT INTO tblInformacionAduanera (idEmpresa, idSucursal, idCuentaInventario, idArticulo, numeroPedimento, fechaPedimento, cantidadEntrada, cantidadSalida, existencia) VALUES ";
            // Rows are inserted out of date order, so the expected order P-200 then P-300 has to
            // come from the service's own ordering by date.
            Ejecutar(alta + "(1, 1, 1, 10, 'P-300', '20240310', 10, 0, 10)");
            Ejecutar(alta + "(1, 1, 1, 10, 'P-100', '20240110', 5, 5, 0)");   // used up
            Ejecutar(alta + "(1, 1, 1, 10, 'P-200', '20240210', 4, 0, 4)");
            // This record is older than the others and holds stock, but it is for branch 2, so a
            // query for branch 1 does not return it.
            Ejecutar(alta + "(1, 2, 1, 10, 'P-050', '20231210', 9, 0, 9)");   // another branch

            // 7 units: the 4 of February's record, then 3 of March's.
            Assert.Equal(new[] { "P-200:4", "P-300:3" }, EnDominioWeb(p => p.Pedimentos(Clave)));
        }

        [Fact]
        public void ConsultaPorCentros_WritesTheEntriesExitsAndStockOfEachAccountAndArticleToAnXls()
        {
            Movimientos();

            // r[0] is the file name and r[1] the base directory of the web domain. The file is
            // written relative to that directory.
            string[] r = EnDominioWeb(p => p.Centros(Clave));

            string archivo = Path.Combine(r[1], r[0]);
            try
            {
                var filas = new List<object[]>();
                // CreateBinaryReader reads the binary .xls format.
                using (var stream = File.OpenRead(archivo))
                using (var reader = ExcelReaderFactory.CreateBinaryReader(stream))
                    while (reader.Read())
                        filas.Add(Enumerable.Range(0, reader.FieldCount).Select(reader.GetValue).ToArray());
                // The first row holds the report name from the JSON parameters, and the second row
                // holds the headers.
                Assert.Equal("CONSULTA ESPECIAL CENTROS", filas[0][0]);
                Assert.Equal(new object[] { "Cuenta", "Centro", "Articulo", "Nombre", "Entradas", "Salidas", "Existencia" }, filas[1]);
                // February's entries and exits; the stock counts January's 5 too.
                Assert.Equal(new object[] { 1d, "ALMACEN GENERAL", "A10", "TORNILLO", 14d, 3d, 16d }, filas[2]);
                // The stock of 2 comes from the quantities, since the stored existencia of that
                // record is 0.
                Assert.Equal(new object[] { 1d, "ALMACEN GENERAL", "A11", "TUERCA", 2d, 0d, 2d }, filas[3]);
            }
            finally
            {
                // The file is deleted even when an assertion fails.
                File.Delete(archivo);
            }
        }

        /// <summary>
        /// Builds a web.config that declares Spring's context section and points it at the web
        /// project's objects.xml. It then runs the given calls on a CosteoEnPeticion created in a
        /// new AppDomain that uses that file.
        /// </summary>
        private static string[] EnDominioWeb(Func<CosteoEnPeticion, string[]> uso)
        {
            string carpeta = Path.Combine(Path.GetTempPath(), "costeo-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(carpeta);
            string config = Path.Combine(carpeta, "web.config");
            File.WriteAllText(config,
                "<configuration><configSections><sectionGroup name=\"spring\">" +
                "<section name=\"context\" type=\"Spring.Context.Support.ContextHandler, Spring.Core\" /></sectionGroup></configSections>" +
                "<spring><context><resource uri=\"file://" + Path.Combine(Raiz(), "027_SuperADMINISTRADORWeb", "Config", "objects.xml") + "\" /></context></spring>" +
                "</configuration>");
            // ApplicationBase is the test assembly's folder, so the new domain can load this
            // assembly and its references.
            AppDomain dominio = AppDomain.CreateDomain("costeo", null, new AppDomainSetup
            {
                ApplicationBase = Path.GetDirectoryName(typeof(CosteoEnPeticion).Assembly.Location),
                ConfigurationFile = config
            });
            try
            {
                // Because CosteoEnPeticion is a MarshalByRefObject, the unwrapped object is a
                // proxy and its methods run in the new domain. Only their string arrays come back.
                return uso((CosteoEnPeticion)dominio.CreateInstanceAndUnwrap(typeof(CosteoEnPeticion).Assembly.FullName, typeof(CosteoEnPeticion).FullName));
            }
            finally
            {
                // The domain is unloaded before the temporary folder is deleted, and this runs
                // even if the calls throw.
                AppDomain.Unload(dominio);
                Directory.Delete(carpeta, true);
            }
        }

        /// <summary>
        /// CallerFilePath supplies this source file's compile-time path. Going two folders up from
        /// tests/Services gives the folder that holds 027_SuperADMINISTRADORWeb, so the source tree
        /// must be present at run time.
        /// </summary>
        private static string Raiz([CallerFilePath] string archivo = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(archivo), "..", ".."));
        }
    }
}
