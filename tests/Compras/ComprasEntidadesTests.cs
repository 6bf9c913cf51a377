// q30: the purchase screens' catalogues that had no mapping, saved through the generic save (config/GrabarEntidad, as
// 004 AdministradorPersistencia sends it) and read through the generic search (Control/BusquedaGenericaSL, as the F2
// search and the catalogue's list send it), on a company database created by the program's own code.
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Tests.CuentasPorPagar;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Tests.Tesoreria;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Compras
{
    [Collection("Web")]
    public class ComprasEntidadesTests : PruebasCatalogoGenerico, IClassFixture<StandInServer>
    {
        public ComprasEntidadesTests(StandInServer server) : base(server, "PRUEBACOMPRASENT")
        {
        }

        static void PrimeraAgencia()
        {
            CuentasPorPagarTests.EnPeticion<ControlController>(c => c.BuscarEntidadPorCriterio2(1, "", "AgenciaAduanera", 0, "Clave", "", 0, 0, 0));
        }

        [Fact]
        public void CuentasDeCompraSeGuardanConSuCuentaPorPagarYSeListanEnLaBusqueda()
        {
            Ejecutar("insert into tblCuentasDeCuentasPorPagar (clave, nombre) values (1, 'PROVEEDORES')");
            foreach (var cuenta in new[] { new CuentaCompra { Clave = 2, Nombre = "FLETES", PagoA = 1 }, new CuentaCompra { Clave = 1, Nombre = "MERCANCIA", CuentaContablePresupuesto = "5101" } })
            {
                cuenta.CXP = new CuentaDeCuentaPorPagar { Id = 1 };
                cuenta.InformacionGenerica = new InformacionGenerica();
                string r = Grabar(cuenta);
                Assert.StartsWith("true|", r);
                Assert.Equal(cuenta.Nombre, ((CuentaCompra)JsonManager.ConvertJsonToObject(typeof(CuentaCompra), r.Substring(5))).Nombre);
            }
            var lista = Listar<CuentaCompra>();
            Assert.Equal(new[] { "1 MERCANCIA 5101 1", "2 FLETES  1" }, lista.Select(c => c.Clave + " " + c.Nombre + " " + c.CuentaContablePresupuesto + " " + c.CXP.Id).ToArray());
            Assert.Equal(DateTime.Today, lista[0].InformacionGenerica.Alta);
        }

        [Fact]
        public void TiposDeCuentaDeCompraYVentaSeListanEnLaBusquedaDelFiltroDeTipo()
        {
            // No screen saves these kinds: their rows go in by SQL.
            Ejecutar("insert into tblTiposCuentasCompras (clave, nombre, importeTomar) values (1, 'GASTO', 'SUBTOTAL')");
            Ejecutar("insert into tblTiposCuentasVentas (clave, nombre) values (1, 'CONTADO')");
            Assert.Equal("GASTO SUBTOTAL", string.Join(",", Listar<TipoCuentaCompra>().Select(t => t.Nombre + " " + t.ImporteTomar)));
            Assert.Equal("CONTADO", string.Join(",", Listar<TipoCuentaVenta>().Select(t => t.Nombre)));
        }

        [Fact]
        public void AgenciaAduanalSeGuardaConSuDireccionYContactosYSeLista()
        {
            var agencia = new AgenciaAduanera
            {
                Clave = 1, Nombre = "AGENCIA DEL PUERTO", Responsable = "JUAN PEREZ", InformacionGenerica = new InformacionGenerica(),
                Direccion = new Direccion { Calle = "AV. PUERTO 10", CodigoPostal = "22800", Ciudad = "ENSENADA" },
                Contactos = new List<Contacto> { new Contacto { Nombre = "ANA", Correo = "ana@agencia.mx" }, new Contacto { Nombre = "LUIS" } }
            };
            Assert.StartsWith("true|", Grabar(agencia));
            // The screen's read of the first record (004 AdministradorPersistencia.ObtenerEntidad, criterio 1).
            aplicacion.Ejecutar(PrimeraAgencia);
            var leida = (AgenciaAduanera)JsonManager.ConvertJsonToObject(typeof(AgenciaAduanera), (string)aplicacion.Dato("respuesta"));
            Assert.Equal("AGENCIA DEL PUERTO JUAN PEREZ AV. PUERTO 10 ANA,LUIS", leida.Nombre + " " + leida.Responsable + " " + leida.Direccion.Calle + " " + string.Join(",", leida.Contactos.Select(c => c.Nombre)));
            Assert.Equal("AGENCIA DEL PUERTO", Listar<AgenciaAduanera>().Single().Nombre);
        }

        [Fact]
        public void ClavesForma37ADelProveedorSeGuardanYSeListanPorClave()
        {
            Assert.Equal(new[] { "A ARRENDAMIENTO", "B HONORARIOS" }, GuardarYListar<ClaveForma37A>("[{\"Id\":0,\"Clave\":\"B\",\"Nombre\":\"HONORARIOS\"},{\"Id\":0,\"Clave\":\"A\",\"Nombre\":\"ARRENDAMIENTO\"}]")
                .Select(x => x.Clave + " " + x.Nombre).ToArray());
        }

        [Fact]
        public void TiposDeCompraVehicularSeGuardanConSuTipoYCategoriaYSeListan()
        {
            Ejecutar("insert into tblCategoriasArticulos (clave, nombre) values (1, 'REFACCIONES')");
            Assert.Equal("1 GASTO", string.Join(",", GuardarYListar<TipoCompraVehiculosTipo>("[{\"Id\":0,\"Clave\":1,\"Nombre\":\"GASTO\"}]").Select(t => t.Clave + " " + t.Nombre)));
            var tipos = GuardarYListar<TipoCompraVehiculos>("[{\"Id\":0,\"Clave\":1,\"Nombre\":\"LLANTAS\",\"Categoria\":{\"Id\":1},\"Tipo\":{\"Id\":1},\"CuentaContable\":\"6105\"}]");
            Assert.Equal("1 LLANTAS REFACCIONES GASTO 6105", string.Join(",", tipos.Select(t => t.Clave + " " + t.Nombre + " " + t.Categoria.Nombre + " " + t.Tipo.Nombre + " " + t.CuentaContable)));
        }

        [Fact]
        public void CategoriasDeCargosExtraSeGuardanTrasLaLicenciaYSeListan()
        {
            Assert.Equal(new[] { "1 FLETE", "2 SEGURO" }, GuardarTrasLicenciaYListar<CargoExtraCompraCategoria>("[{\"Id\":0,\"Clave\":2,\"Nombre\":\"SEGURO\"},{\"Id\":0,\"Clave\":1,\"Nombre\":\"FLETE\"}]")
                .Select(x => x.Clave + " " + x.Nombre).ToArray());
        }

        [Fact]
        public void ClasesDeProveedorSeListanEnLaBusquedaDeLaImpresionDeProveedores()
        {
            // No screen saves the classes (the suppliers print's F2 only lists them): rows by SQL.
            Ejecutar("insert into tblClasesProveedores (clave, nombre) values (2, 'ACREEDOR')");
            Ejecutar("insert into tblClasesProveedores (clave, nombre) values (1, 'NACIONAL')");
            Assert.Equal(new[] { "1 NACIONAL", "2 ACREEDOR" }, Listar<ClaseProveedor>().Select(c => c.Clave + " " + c.Nombre).ToArray());
        }

        [Fact]
        public void PoliticasDeDescuentoSeListanEnLaBusquedaDelVerificadorConSusPeriodosYSucursales()
        {
            // q39: the price policies' verifier's F2 (FiltrarBusqueda of PoliticaDescuento). No screen of the client saves policies: rows by SQL.
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (2, 'CENTRO', 1)");
            Ejecutar("insert into tblPoliticasDescuentos (clave, nombre, activo, listasAsignadas) values (1, 'VERANO', 1, '1,2')");
            Ejecutar("insert into tblPoliticasDescuentosDetalle (idPoliticasDescuentos, clave, porcentaje, limiteSuperior, fechaInicio) values (1, 1, 10, 100, '20260601')");
            Ejecutar("insert into tblPoliticasDescuentosDetalle (idPoliticasDescuentos, clave, porcentaje, limiteSuperior, fechaInicio) values (1, 2, 15, 500, '20260701')");
            Ejecutar("insert into tblPoliticasSucursales (idPolitica, idSucursal) values (1, 2)");
            var politica = Listar<PoliticaDescuento>().Single();
            Assert.Equal("VERANO 1,2 10/100 15/500 CENTRO", politica.Nombre + " " + politica.ListasAsignadas + " "
                + string.Join(" ", politica.PoliticaDescuentoDetalle.Select(d => (int)d.Porcentaje + "/" + (int)d.LimiteSuperior)) + " " + politica.Sucursales.Single().Nombre);
        }

        static void DetalleAsignacion()
        {
            CuentasPorPagarTests.EnPeticion<CuentasPorPagarController>(c => c.ObtenerDetalleAsigPoliza((string)AppDomain.CurrentDomain.GetData("json")));
        }

        static void GuardarAsignacion()
        {
            var d = AppDomain.CurrentDomain;
            CuentasPorPagarTests.EnPeticion<CuentasPorPagarController>(c =>
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                return c.GuardarActualizarAsignaPoliza((int)d.GetData("id"), 2026, 3, (string)d.GetData("arreglo"));
            });
        }

        static void PolizaAsignadaDeMarzo()
        {
            CuentasPorPagarTests.EnPeticion<CuentasPorPagarController>(c => c.BuscarPolizaAsignada(2026, 3));
        }

        static void SiguienteMesPorAsignar()
        {
            CuentasPorPagarTests.EnPeticion<CuentasPorPagarController>(c => c.ObtenerUltimoMesPoliza(2026));
        }

        AsignacionPoliza GuardarAsignacion(int id, params AsignacionPolizaDetalle[] lineas)
        {
            // As 015 AsignacionPoliza saves: the grid's lines to ObtenerDetalleAsigPoliza, its answer to GuardarActualizarAsignaPoliza.
            aplicacion.Dato("json", JsonManager.ConvertObjectToJSON(new List<AsignacionPolizaDetalle>(lineas)));
            aplicacion.Ejecutar(DetalleAsignacion);
            aplicacion.Dato("arreglo", (string)aplicacion.Dato("respuesta"));
            aplicacion.Dato("id", id);
            aplicacion.Ejecutar(GuardarAsignacion);
            Assert.StartsWith("{success:true", (string)aplicacion.Dato("respuesta"));
            aplicacion.Ejecutar(PolizaAsignadaDeMarzo);
            string r = (string)aplicacion.Dato("respuesta");
            Assert.StartsWith("{success:true, message:'", r);
            return (AsignacionPoliza)JsonManager.ConvertJsonToObject(typeof(AsignacionPoliza), r.Substring(24, r.Length - 26));
        }

        [Fact]
        public void AsignacionDePolizasDelMesSeGuardaSeLeeYAlCambiarlaQuitaLasLineasQueYaNoSeEnvian()
        {
            // q39: 015 AsignacionPoliza (payables): save two lines of March, read them back, the next month to assign; then save again with
            // the first line changed and the second left out.
            Ejecutar("insert into tblMeses (clave, nombre) values (1, 'ENERO'), (2, 'FEBRERO'), (3, 'MARZO')");
            aplicacion.Ejecutar(SiguienteMesPorAsignar); // "Nuevo" in a year with no month yet
            Assert.Equal("1", (string)aplicacion.Dato("respuesta"));
            var leida = GuardarAsignacion(0, new AsignacionPolizaDetalle { NumeroPoliza = 1, FechaInicio = new DateTime(2026, 3, 1), FechaFin = new DateTime(2026, 3, 15) },
                new AsignacionPolizaDetalle { NumeroPoliza = 2, FechaInicio = new DateTime(2026, 3, 16), FechaFin = new DateTime(2026, 3, 31) });
            Assert.Equal("2026 3: 1 01/03-15/03, 2 16/03-31/03", leida.Anio + " " + leida.Clave.Id + ": " + string.Join(", ", leida.AsignacionPolizaDetalles.Select(l => l.NumeroPoliza + " " + l.FechaInicio.ToString("dd/MM") + "-" + l.FechaFin.ToString("dd/MM"))));
            aplicacion.Ejecutar(SiguienteMesPorAsignar);
            Assert.Equal("4", (string)aplicacion.Dato("respuesta"));
            var primera = leida.AsignacionPolizaDetalles[0];
            leida = GuardarAsignacion(leida.Id, new AsignacionPolizaDetalle { Id = primera.Id, NumeroPoliza = 5, FechaInicio = primera.FechaInicio, FechaFin = new DateTime(2026, 3, 31) });
            Assert.Equal("5 01/03-31/03", string.Join(", ", leida.AsignacionPolizaDetalles.Select(l => l.NumeroPoliza + " " + l.FechaInicio.ToString("dd/MM") + "-" + l.FechaFin.ToString("dd/MM"))));
        }

        [Fact]
        public void DepartamentosDeComprasSeGuardanYSeListanPorClave()
        {
            // q46: 015 EmitirComprobantesCompras' departments (ctrlCatalogoGenerico of Departamento), on main's tblDepartamento.
            Assert.Equal(new[] { "1 ALMACEN", "2 MANTENIMIENTO" }, GuardarYListar<Departamento>("[{\"Id\":0,\"Clave\":2,\"Nombre\":\"MANTENIMIENTO\"},{\"Id\":0,\"Clave\":1,\"Nombre\":\"ALMACEN\"}]")
                .Select(d => d.Clave + " " + d.Nombre).ToArray());
        }
    }
}
