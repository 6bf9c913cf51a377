// q30b: the reconciliation screens' entities that had no mapping, saved as 004 AdministradorPersistencia saves them (config/GrabarEntidad)
// and read back as the screen reads its first record (Control/BuscarEntidadPorCriterio2, criterio 1).
using System;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Tests.CuentasPorPagar;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Tesoreria
{
    /// <summary>
    /// Putting the class in the "Web" collection keeps xUnit from running it at the same time as
    /// the other classes of that collection. That matters because these tests pass values to
    /// requests through process-wide AppDomain data slots such as "tipo" and "respuesta".
    /// </summary>
    [Collection("Web")]
    public class TesoreriaEntidadesTests : PruebasCatalogoGenerico, IClassFixture<StandInServer>
    {
        /// <summary>
        /// Hands the shared server fixture and the name "PRUEBATESOENT" to PruebasCatalogoGenerico,
        /// whose Grabar, Listar, GuardarYListar and Ejecutar helpers the tests below call.
        /// </summary>
        public TesoreriaEntidadesTests(StandInServer server) : base(server, "PRUEBATESOENT")
        {
        }

        /// <summary>
        /// Takes no arguments so that aplicacion.Ejecutar can run it. The entity's type name
        /// therefore arrives through the "tipo" slot, and the search asks for criterion 1 ordered
        /// by "Clave".
        /// </summary>
        static void Primero()
        {
            CuentasPorPagarTests.EnPeticion<ControlController>(c => c.BuscarEntidadPorCriterio2(1, "", (string)AppDomain.CurrentDomain.GetData("tipo"), 0, "Clave", "", 0, 0, 0));
        }

        /// <summary>
        /// Saves the entity, then reads the first record of the same type back as the screen would.
        /// With a single saved row, the returned object is that row after a full round trip through
        /// JSON and the database.
        /// </summary>
        T GrabarYLeerPrimero<T>(T entidad)
        {
            // A save that does not answer "true|" fails here, before the read could return an
            // empty or unrelated record.
            Assert.StartsWith("true|", Grabar(entidad));
            // Must be set before Ejecutar, because Primero reads this slot; for a
            // ConciliacionFormatoAscii it holds "ConciliacionFormatoAscii".
            aplicacion.Dato("tipo", typeof(T).Name);
            aplicacion.Ejecutar(Primero);
            // The search leaves its answer in "respuesta", which is parsed back into T.
            return (T)JsonManager.ConvertJsonToObject(typeof(T), (string)aplicacion.Dato("respuesta"));
        }

        [Fact]
        public void FormatoAsciiDelEstadoDeCuentaSeGuardaYSeLeeConSusPosiciones()
        {
            // The position fields are strings and the decimal-point flag is a bool. Joining them
            // with spaces prints the bool as "True", so one equality covers all seven fields.
            var leido = GrabarYLeerPrimero(new ConciliacionFormatoAscii { Clave = 1, Nombre = "BANAMEX TXT", Separador = "|", DiaEmisionNC = "1", DiaEmisionPI = "1", DiaEmisionNP = "2", ImporteCargoNC = "4", PuntodecimalImporte = true });
            Assert.Equal("BANAMEX TXT | 1 1 2 4 True", string.Join(" ", leido.Nombre, leido.Separador, leido.DiaEmisionNC, leido.DiaEmisionPI, leido.DiaEmisionNP, leido.ImporteCargoNC, leido.PuntodecimalImporte));
        }

        [Fact]
        public void FormatoExcelDelEstadoDeCuentaSeGuardaYSeLeeConSusColumnas()
        {
            // In the spreadsheet layout the positions are column numbers: six columns from A to F,
            // with the charge and credit amounts in columns 5 and 6.
            var leido = GrabarYLeerPrimero(new ConciliacionFormatoExcel { Clave = 1, Nombre = "BBVA XLS", NumeroColumnas = 6, LetraInicioColumna = "A", LetraFinColumna = "F", FechaEmisionNC = 1, ImporteCargoNC = 5, ImporteAbonoNC = 6 });
            Assert.Equal("BBVA XLS 6 A F 1 5 6", string.Join(" ", leido.Nombre, leido.NumeroColumnas, leido.LetraInicioColumna, leido.LetraFinColumna, leido.FechaEmisionNC, leido.ImporteCargoNC, leido.ImporteAbonoNC));
        }

        [Fact]
        public void IndicacionesDeConciliacionSeGuardanConSuSerieYSeLeen()
        {
            // The series' catalogue answers the licence refusal; its rows go in behind it through the DAO.
            var serie = Assert.Single(GuardarTrasLicenciaYListar<IndicacionConciliacionSerie>("[{\"Id\":0,\"Clave\":1,\"Nombre\":\"BANCOS\",\"Empresa\":{\"Id\":1},\"Sucursal\":{\"Id\":1}}]"));
            // Reuses the series read back from the catalogue, so the indication points at a stored
            // row and the read can show the series' name.
            var leida = GrabarYLeerPrimero(new IndicacionConciliacion { Clave = 1, Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Serie = serie,
                FechaInicio = new DateTime(2026, 1, 1), BancariaDeudora = true, DigitoDocumento = 4, SerieArchivo = "CB" });
            // The date is formatted as yyyy-MM-dd so that the check ignores both the time part and
            // the current culture.
            Assert.Equal("BANCOS 2026-01-01 True 4 CB 1", string.Join(" ", leida.Serie.Nombre, leida.FechaInicio.Value.ToString("yyyy-MM-dd"), leida.BancariaDeudora, leida.DigitoDocumento, leida.SerieArchivo, leida.Empresa.Id));
            // The test expects the save to stamp Alta with the current day. Only the date part is
            // compared, so the time of day does not matter.
            Assert.Equal(DateTime.Today, leida.InformacionGenerica.Alta.Value.Date);
        }

        [Fact]
        public void ModulosDeLaGeneracionDePolizasSeListanEnElCatalogoDeLaColumnaModulo()
        {
            // The payment kinds' entries grid lists the modules (its Módulo column's catalogue); no screen saves them: rows by SQL.
            Ejecutar("insert into tblPolizasModulos (clave, nombre) values (2, 'CUENTAS POR COBRAR')");
            // Inserted with clave 2 before clave 1, so the ordered result below shows that Listar
            // sorts by clave rather than by insertion order.
            Ejecutar("insert into tblPolizasModulos (clave, nombre) values (1, 'VENTAS')");
            Assert.Equal(new[] { "1 VENTAS", "2 CUENTAS POR COBRAR" }, Listar<PolizaModulo>().Select(m => m.Clave + " " + m.Nombre).ToArray());
        }

        [Fact]
        public void PolizasAGenerarDeLosTiposDePagoSeGuardanConSuTipoYLaSiguienteYSeListan()
        {
            // q39: 015 TiposPagos' "pólizas a generar" catalogue (ctrlCatalogoGenerico of PolizaGenerarCatalogo), on the entry templates' table.
            Ejecutar("insert into tblTiposPolizas (clave, nombre) values ('D', 'DIARIO')");
            // The second template names the first (Id 1) as its PolizaSiguiente and has no
            // TipoPoliza, so the read covers both a filled and an empty reference.
            var lista = GuardarYListar<PolizaGenerarCatalogo>("[{\"Id\":0,\"Clave\":1,\"Nombre\":\"VENTAS\",\"Modulo\":{\"Id\":1},\"TipoPoliza\":{\"Id\":1},\"NumeroPoliza\":5,\"ConceptoGeneral\":\"VENTAS DEL DIA\",\"FiltroTipoComprobante\":\"30,33\"},"
                + "{\"Id\":0,\"Clave\":2,\"Nombre\":\"COSTOS\",\"Modulo\":{\"Id\":1},\"PolizaSiguiente\":{\"Id\":1},\"Transito\":true}]");
            // In the second row the missing TipoPoliza prints "-" and NumeroPoliza prints 0. The
            // empty ConceptoGeneral leaves two spaces, Transito prints True and the next
            // template's name is VENTAS. The first row prints its filter "30,33" in place of
            // Transito.
            Assert.Equal(new[] { "1 VENTAS 1 D 5 VENTAS DEL DIA 30,33 -", "2 COSTOS 1 - 0  True VENTAS" }, lista.Select(p => p.Clave + " " + p.Nombre + " " + p.Modulo.Id + " "
                + (p.TipoPoliza == null ? "-" : p.TipoPoliza.Clave) + " " + p.NumeroPoliza + " " + p.ConceptoGeneral + " " + (p.Clave == 1 ? p.FiltroTipoComprobante : p.Transito.ToString()) + " " + (p.PolizaSiguiente == null ? "-" : p.PolizaSiguiente.Nombre)).ToArray());
        }

        [Fact]
        public void FormatosDePolizaSeListanEnLaColumnaFormatoDeLasPolizasAGenerar()
        {
            // q46: TiposPagos' "Formato" column lists FormatoPoliza through the generic search. No screen saves formats: rows by SQL.
            Ejecutar("insert into tblFormatosPolizas (clave, nombre) values (2, 'CONTPAQ')");
            // Same ordering check as the module catalogue: clave 2 is stored first, yet the list
            // must start with clave 1.
            Ejecutar("insert into tblFormatosPolizas (clave, nombre) values (1, 'ARCHIVO DE TEXTO')");
            Assert.Equal(new[] { "1 ARCHIVO DE TEXTO", "2 CONTPAQ" }, Listar<FormatoPoliza>().Select(f => f.Clave + " " + f.Nombre).ToArray());
        }
    }
}
