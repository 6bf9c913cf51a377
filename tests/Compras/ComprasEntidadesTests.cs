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
    /// <summary>
    /// The base class gets this name for the company database it creates.
    /// </summary>
    [Collection("Web")]
    public class ComprasEntidadesTests : PruebasCatalogoGenerico, IClassFixture<StandInServer>
    {
        public ComprasEntidadesTests(StandInServer server) : base(server, "PRUEBACOMPRASENT")
        {
        }

        /// <summary>
        /// Static with no captured state; the controller's answer is read back through
        /// aplicacion.Dato("respuesta").
        /// </summary>
        static void PrimeraAgencia()
        {
            // Criterion 1 with an empty key asks for the first AgenciaAduanera ordered by Clave.
            CuentasPorPagarTests.EnPeticion<ControlController>(c => c.BuscarEntidadPorCriterio2(1, "", "AgenciaAduanera", 0, "Clave", "", 0, 0, 0));
        }

        [Fact]
        public void CuentasDeCompraSeGuardanConSuCuentaPorPagarYSeListanEnLaBusqueda()
        {
            // Both purchase accounts below point to CuentaDeCuentaPorPagar Id 1, which this first
            // row gets on a fresh table.
            Ejecutar("insert into tblCuentasDeCuentasPorPagar (clave, nombre) values (1, 'PROVEEDORES')");
            // Saved as clave 2 and then 1, so the expected order 1, 2 shows the search sorts by
            // Clave, not by insertion.
            foreach (var cuenta in new[] { new CuentaCompra { Clave = 2, Nombre = "FLETES", PagoA = 1 }, new CuentaCompra { Clave = 1, Nombre = "MERCANCIA", CuentaContablePresupuesto = "5101" } })
            {
                cuenta.CXP = new CuentaDeCuentaPorPagar { Id = 1 };
                cuenta.InformacionGenerica = new InformacionGenerica();
                string r = Grabar(cuenta);
                // A good save answers "true|" followed by the saved entity's JSON; Substring(5)
                // drops those five characters.
                Assert.StartsWith("true|", r);
                Assert.Equal(cuenta.Nombre, ((CuentaCompra)JsonManager.ConvertJsonToObject(typeof(CuentaCompra), r.Substring(5))).Nombre);
            }
            var lista = Listar<CuentaCompra>();
            // FLETES has no budget account, hence the two spaces in "2 FLETES  1".
            Assert.Equal(new[] { "1 MERCANCIA 5101 1", "2 FLETES  1" }, lista.Select(c => c.Clave + " " + c.Nombre + " " + c.CuentaContablePresupuesto + " " + c.CXP.Id).ToArray());
            // The save stamps today's date as the creation date.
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
            // Address and both contacts must come back with the agency from one read.
            Assert.Equal("AGENCIA DEL PUERTO JUAN PEREZ AV. PUERTO 10 ANA,LUIS", leida.Nombre + " " + leida.Responsable + " " + leida.Direccion.Calle + " " + string.Join(",", leida.Contactos.Select(c => c.Nombre)));
            Assert.Equal("AGENCIA DEL PUERTO", Listar<AgenciaAduanera>().Single().Nombre);
        }

        [Fact]
        public void ClavesForma37ADelProveedorSeGuardanYSeListanPorClave()
        {
            // Saved B first and A second, then listed as A, B by Clave.
            Assert.Equal(new[] { "A ARRENDAMIENTO", "B HONORARIOS" }, GuardarYListar<ClaveForma37A>("[{\"Id\":0,\"Clave\":\"B\",\"Nombre\":\"HONORARIOS\"},{\"Id\":0,\"Clave\":\"A\",\"Nombre\":\"ARRENDAMIENTO\"}]")
                .Select(x => x.Clave + " " + x.Nombre).ToArray());
        }

        [Fact]
        public void TiposDeCompraVehicularSeGuardanConSuTipoYCategoriaYSeListan()
        {
            // This category gets Id 1, which the vehicle type below references.
            Ejecutar("insert into tblCategoriasArticulos (clave, nombre) values (1, 'REFACCIONES')");
            Assert.Equal("1 GASTO", string.Join(",", GuardarYListar<TipoCompraVehiculosTipo>("[{\"Id\":0,\"Clave\":1,\"Nombre\":\"GASTO\"}]").Select(t => t.Clave + " " + t.Nombre)));
            // The type saved just above has Id 1; the list returns the names of both references
            // through their Ids.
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
            // Inserted 2 then 1, listed 1, 2.
            Assert.Equal(new[] { "1 NACIONAL", "2 ACREEDOR" }, Listar<ClaseProveedor>().Select(c => c.Clave + " " + c.Nombre).ToArray());
        }

        [Fact]
        public void PoliticasDeDescuentoSeListanEnLaBusquedaDelVerificadorConSusPeriodosYSucursales()
        {
            // q39: the price policies' verifier's F2 (FiltrarBusqueda of PoliticaDescuento). No screen of the client saves policies: rows by SQL.
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (2, 'CENTRO', 1)");
            // Sucursal CENTRO must get Id 2, the idSucursal linked below.
            Ejecutar("insert into tblPoliticasDescuentos (clave, nombre, activo, listasAsignadas) values (1, 'VERANO', 1, '1,2')");
            Ejecutar("insert into tblPoliticasDescuentosDetalle (idPoliticasDescuentos, clave, porcentaje, limiteSuperior, fechaInicio) values (1, 1, 10, 100, '20260601')");
            Ejecutar("insert into tblPoliticasDescuentosDetalle (idPoliticasDescuentos, clave, porcentaje, limiteSuperior, fechaInicio) values (1, 2, 15, 500, '20260701')");
            Ejecutar("insert into tblPoliticasSucursales (idPolitica, idSucursal) values (1, 2)");
            var politica = Listar<PoliticaDescuento>().Single();
            // Each detail prints as percent/limit: 10/100 and 15/500, both cast to int.
            Assert.Equal("VERANO 1,2 10/100 15/500 CENTRO", politica.Nombre + " " + politica.ListasAsignadas + " "
                + string.Join(" ", politica.PoliticaDescuentoDetalle.Select(d => (int)d.Porcentaje + "/" + (int)d.LimiteSuperior)) + " " + politica.Sucursales.Single().Nombre);
        }

        static void DetalleAsignacion()
        {
            // The JSON comes from AppDomain data that the test sets through
            // aplicacion.Dato("json").
            CuentasPorPagarTests.EnPeticion<CuentasPorPagarController>(c => c.ObtenerDetalleAsigPoliza((string)AppDomain.CurrentDomain.GetData("json")));
        }

        static void GuardarAsignacion()
        {
            var d = AppDomain.CurrentDomain;
            CuentasPorPagarTests.EnPeticion<CuentasPorPagarController>(c =>
            {
                // Saves begin a transaction on the session's current database before the
                // controller call; the read helpers open none.
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                // Year 2026 and month 3 are fixed and must match PolizaAsignadaDeMarzo, or the
                // read-back finds nothing.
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
            // "{success:true, message:'" is 24 characters; Length − 26 also drops the closing
            // "'}", leaving the JSON.
            return (AsignacionPoliza)JsonManager.ConvertJsonToObject(typeof(AsignacionPoliza), r.Substring(24, r.Length - 26));
        }

        [Fact]
        public void AsignacionDePolizasDelMesSeGuardaSeLeeYAlCambiarlaQuitaLasLineasQueYaNoSeEnvian()
        {
            // q39: 015 AsignacionPoliza (payables): save two lines of March, read them back, the next month to assign; then save again with
            // the first line changed and the second left out.
            Ejecutar("insert into tblMeses (clave, nombre) values (1, 'ENERO'), (2, 'FEBRERO'), (3, 'MARZO')");
            // With no month assigned in 2026 yet, the next month is 1.
            aplicacion.Ejecutar(SiguienteMesPorAsignar); // "Nuevo" in a year with no month yet
            Assert.Equal("1", (string)aplicacion.Dato("respuesta"));
            var leida = GuardarAsignacion(0, new AsignacionPolizaDetalle { NumeroPoliza = 1, FechaInicio = new DateTime(2026, 3, 1), FechaFin = new DateTime(2026, 3, 15) },
                new AsignacionPolizaDetalle { NumeroPoliza = 2, FechaInicio = new DateTime(2026, 3, 16), FechaFin = new DateTime(2026, 3, 31) });
            // Clave.Id 3 is MARZO from tblMeses; both lines come back in order.
            Assert.Equal("2026 3: 1 01/03-15/03, 2 16/03-31/03", leida.Anio + " " + leida.Clave.Id + ": " + string.Join(", ", leida.AsignacionPolizaDetalles.Select(l => l.NumeroPoliza + " " + l.FechaInicio.ToString("dd/MM") + "-" + l.FechaFin.ToString("dd/MM"))));
            aplicacion.Ejecutar(SiguienteMesPorAsignar);
            // After March is saved the next month is 4.
            Assert.Equal("4", (string)aplicacion.Dato("respuesta"));
            var primera = leida.AsignacionPolizaDetalles[0];
            // Only the first line's Id is sent, renumbered 5 and stretched to 31/03; the second
            // line must disappear.
            leida = GuardarAsignacion(leida.Id, new AsignacionPolizaDetalle { Id = primera.Id, NumeroPoliza = 5, FechaInicio = primera.FechaInicio, FechaFin = new DateTime(2026, 3, 31) });
            Assert.Equal("5 01/03-31/03", string.Join(", ", leida.AsignacionPolizaDetalles.Select(l => l.NumeroPoliza + " " + l.FechaInicio.ToString("dd/MM") + "-" + l.FechaFin.ToString("dd/MM"))));
        }

        static void GuardarConfiguracionAnticiposCXP()
        {
            CuentasPorPagarTests.EnPeticion<CuentasPorPagarController>(c =>
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                return c.GuardarConfiguracionAnticipos((string)AppDomain.CurrentDomain.GetData("json"));
            });
        }

        static void ObtenerConfiguracionAnticiposCXP()
        {
            CuentasPorPagarTests.EnPeticion<CuentasPorPagarController>(c => c.ObtenerConfiguracionAnticipos());
        }

        [Fact]
        public void ConfiguracionDeAplicacionDeAnticiposDeProveedoresSeGuardaYAlCambiarlaSeActualiza()
        {
            // q45: 015 CuentasPorPagar/PopupConfiguracionAplicacionAnticipos: none yet (empty answer), save, read; the read one changed updates it.
            aplicacion.Ejecutar(ObtenerConfiguracionAnticiposCXP);
            // An empty answer means no configuration row exists yet.
            Assert.Equal("", (string)aplicacion.Dato("respuesta"));
            aplicacion.Dato("json", JsonManager.ConvertObjectToJSON(new ConfiguracionAplicacionAnticipoCXP { IdCuentaFactura = 1, IdCuentaAnticipo = 2, IdConceptoAbonoAnticipo = 3, IdConceptoCargoFactura = 4, IdTipoPoliza = 5 }));
            aplicacion.Ejecutar(GuardarConfiguracionAnticiposCXP);
            aplicacion.Ejecutar(ObtenerConfiguracionAnticiposCXP);
            var leida = (ConfiguracionAplicacionAnticipoCXP)JsonManager.ConvertJsonToObject(typeof(ConfiguracionAplicacionAnticipoCXP), (string)aplicacion.Dato("respuesta"));
            Assert.Equal("1 2 3 4 5", leida.IdCuentaFactura + " " + leida.IdCuentaAnticipo + " " + leida.IdConceptoAbonoAnticipo + " " + leida.IdConceptoCargoFactura + " " + leida.IdTipoPoliza);
            leida.IdCuentaAnticipo = 8;
            aplicacion.Dato("json", JsonManager.ConvertObjectToJSON(leida));
            // The changed account 8 is saved with the read row's identity.
            aplicacion.Ejecutar(GuardarConfiguracionAnticiposCXP);
            // The advances' list (ObtenerAnticiposDisponibles) reads the account from this one row.
            Assert.Equal("1:8", Consultar("select count(*), max(idCuentaAnticipo) from tblConfiguracionAplicacionAnticiposCXP"));
        }

        static void ObtenerConfiguracionDiot()
        {
            // Reads the configuration of user 1.
            CuentasPorPagarTests.EnPeticion<CuentasPorPagarController>(c => c.ObtenerConfiguracionDiot(1));
        }

        static void GuardarConfiguracionDiot()
        {
            CuentasPorPagarTests.EnPeticion<CuentasPorPagarController>(c =>
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                return c.GuardarConfiguracionDiot((string)AppDomain.CurrentDomain.GetData("json"));
            });
        }

        [Fact]
        public void ConfiguracionDiotDelUsuarioSeGuardaYSeLeePorSuUsuario()
        {
            // q45: the customers' analytic verifier reads the user's DIOT settings on opening (CuentasPorPagar/ObtenerConfiguracionDiot with
            // the session's user); none yet → empty. PopupConfiguracionDiot's save (no screen opens it) then the read.
            aplicacion.Ejecutar(ObtenerConfiguracionDiot);
            Assert.Equal("", (string)aplicacion.Dato("respuesta"));
            aplicacion.Dato("json", JsonManager.ConvertObjectToJSON(new ConfiguracionDiot { Usuario = new UsuarioDTO { Id = 1 }, Grabar = true, Ruta = "/tmp/diot", NombreArchivo = "DIOT2026" }));
            aplicacion.Ejecutar(GuardarConfiguracionDiot);
            Assert.Equal("{success:true}", (string)aplicacion.Dato("respuesta"));
            aplicacion.Ejecutar(ObtenerConfiguracionDiot);
            var leida = (ConfiguracionDiot)JsonManager.ConvertJsonToObject(typeof(ConfiguracionDiot), (string)aplicacion.Dato("respuesta"));
            // Descargar was never set, so it reads False; the user's name comes from the user row,
            // not from the saved JSON.
            Assert.Equal("False True /tmp/diot DIOT2026 ADMIN", leida.Descargar + " " + leida.Grabar + " " + leida.Ruta + " " + leida.NombreArchivo + " " + leida.Usuario.Nombre);
        }

        [Fact]
        public void MovimientosDeCXPSeListanEnLaBusquedaDeSuNumeroPorTipoDePolizaConSusImportes()
        {
            // q45: 015 MovimientoCXP's F2 on the number (ServiciosMovimientoCXP.MostrarBusquedaGenerica), with the filter it sends for an entry
            // kind numbered without period: movements 2 and 1 of kind 1, one of kind 2 (the movements' own save is its job: rows by SQL).
            Ejecutar("insert into tblTiposPolizas (clave, nombre) values ('D', 'DIARIO'), ('I', 'INGRESOS')");
            // Movements 1 and 2 are kind 1 with claves 2 and 1; movement 3 is kind 2 and the
            // filter leaves it out.
            Ejecutar("insert into tblMovimientosCXP (idEmpresa, idSucursal, idTipoPoliza, clave, fecha) values (1, 1, 1, 2, '20260305'), (1, 1, 1, 1, '20260302'), (1, 1, 2, 3, '20260302')");
            // Movement 1 has a 300 charge and a 100 credit, and movement 2 has a 50 charge.
            Ejecutar("insert into tblMovimientosCXPDetalle (idMovimientoCXP, idcxp, idProveedor, idConceptoCargoAbonoCXP, cargoAbono, importeCargo, importeAbono) values (1, 1, 1, 1, 'C', 300, 0), (1, 1, 1, 1, 'A', 0, 100), (2, 1, 1, 1, 'C', 50, 0)");
            var lista = Listar<CapturaMovimientoCXPBusqueda>("Clave", "TipoPoliza.Id=1 and obj.IdEmpresa=1 and obj.IdSucursal=1  Order by obj.Clave asc ");
            // Sorted by Clave, so clave 1 (movement 2: 50, 50, 0) comes before clave 2 (300, 300,
            // 100); Importe equals the charges' total.
            Assert.Equal(new[] { "1 02/03 D 50 50 0", "2 05/03 D 300 300 100" }, lista.Select(m => m.Clave + " " + m.Fecha.ToString("dd/MM") + " " + m.TipoPoliza.Clave + " " + m.Importe.ToString("0") + " " + m.TotalImporteCargo.ToString("0") + " " + m.TotalImporteAbono.ToString("0")).ToArray());
        }

        [Fact]
        public void CircularesDeAuditoriaDeSaldosSeListanEnLaBusquedaDeSuPantalla()
        {
            // q45: 015 CircularAuditoriaSaldos shows only Buscar (Grabar hidden: no screen saves one, so the rows go in by SQL); the
            // generic search lists them with their company and supplier.
            Assert.Empty(Listar<CircularAuditoriaSaldo>("Id"));
            Ejecutar("insert into tblProveedores (clave, nombre) values (7, 'PROVEEDOR SIETE')");
            Ejecutar("insert into tblCircularAuditoriaSaldos (idEmpresa, idSucursal, idProveedor, saldo, fecha, leyenda) values (1, 1, 1, 2500, '20260331', 'FAVOR DE CONFIRMAR')");
            // Proveedor Id 1 and company 1 come from the rows above and the base database.
            var circular = Assert.Single(Listar<CircularAuditoriaSaldo>("Id"));
            Assert.Equal("EMPRESA PRUEBA PROVEEDOR SIETE 2500 31/03/2026 FAVOR DE CONFIRMAR", circular.Empresa.Nombre + " " + circular.Proveedor.Nombre + " " + circular.Saldo.ToString("0") + " " + circular.Fecha.ToString("dd/MM/yyyy") + " " + circular.Leyenda);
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
