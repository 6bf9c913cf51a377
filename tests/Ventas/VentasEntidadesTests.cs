// q30: the sales screens' generic catalogues that had no mapping, saved as 004 ctrlCatalogoGenerico saves them
// (Control/GuardarActualizarCatalogoSL) and listed as it lists them (Control/BusquedaGenericaSL).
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

namespace SuperADMINISTRADOR.Tests.Ventas
{
    [Collection("Web")]
    public class VentasEntidadesTests : PruebasCatalogoGenerico, IClassFixture<StandInServer>
    {
        public VentasEntidadesTests(StandInServer server) : base(server, "PRUEBAVENTASENT")
        {
        }

        static void GuardarPlantilla()
        {
            // The action's SessionPerRequestFilter opens the request's transaction (the update's delete runs in it).
            CuentasPorPagarTests.EnPeticion<VentasController>(c =>
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                return c.GuardarPlantillaServicio((string)AppDomain.CurrentDomain.GetData("json"));
            });
        }

        static void PrimeraPlantilla()
        {
            CuentasPorPagarTests.EnPeticion<ControlController>(c => c.BuscarEntidadPorCriterio2(1, "", "PlantillaServicio", 0, "Clave", "", 0, 0, 0));
        }

        PlantillaServicio GuardarPlantilla(string json)
        {
            aplicacion.Dato("json", json);
            aplicacion.Ejecutar(GuardarPlantilla);
            string r = (string)aplicacion.Dato("respuesta");
            Assert.StartsWith("{success:true, message:'", r);
            return (PlantillaServicio)JsonManager.ConvertJsonToObject(typeof(PlantillaServicio), EncryptionHelper.Base64Decode(r.Substring(24, r.Length - 26)));
        }

        static void GuardarSalidaVehiculo()
        {
            CuentasPorPagarTests.EnPeticion<VentasController>(c =>
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                return c.GuardarSalidaEntradaVehiculoCargaEntrega(EncryptionHelper.Base64Encode((string)AppDomain.CurrentDomain.GetData("json")));
            });
        }

        static void SiguienteFolioSalidaVehiculo()
        {
            CuentasPorPagarTests.EnPeticion<VentasController>(c => c.ObtenerUltimoFolioSalidaEntradaVehiculo(1, 1));
        }

        [Fact]
        public void SalidaDeVehiculoDeRepartoSeGuardaConSuCargaYDaElSiguienteFolio()
        {
            aplicacion.Dato("json", "{\"Id\":0,\"Empresa\":{\"Id\":1},\"Sucursal\":{\"Id\":1},\"Folio\":7,\"Capacidad\":3500,\"CargaTotal\":1200,\"OdometroSalida\":10500,"
                + "\"Observaciones\":\"RUTA NORTE\",\"Detalle\":[{\"Id\":0,\"CantidadSalida\":12,\"Comentario\":\"CAJAS\"}]}");
            aplicacion.Ejecutar(GuardarSalidaVehiculo);
            string id = (string)aplicacion.Dato("respuesta");
            Assert.NotEqual("0", id);
            Assert.Equal("CAJAS:12", Consultar("select comentario, cast(cantidadSalida as int) from tblSalidaEntradaVehiculoCargaEntregaDetalle where idSalidaEntradaVehiculoCargaEntrega = " + id));
            aplicacion.Ejecutar(SiguienteFolioSalidaVehiculo);
            Assert.Equal("8", (string)aplicacion.Dato("respuesta"));
        }

        [Fact]
        public void PlantillaDeServiciosVehicularesSeGuardaConSusServiciosYAlCambiarlaLosReemplaza()
        {
            Ejecutar("insert into tblServiciosVehiculos (clave, nombre) values (1, 'CAMBIO DE ACEITE')");
            Ejecutar("insert into tblServiciosVehiculos (clave, nombre) values (2, 'AFINACION')");
            var nueva = GuardarPlantilla("{\"Id\":0,\"Clave\":1,\"Nombre\":\"SERVICIO 10000 KM\",\"Detalle\":[{\"Id\":0,\"Servicio\":{\"Id\":1}},{\"Id\":0,\"Servicio\":{\"Id\":2}}]}");
            Assert.NotEqual(0, nueva.Id);
            // The screen's read of the first template (AdministradorPersistencia.ObtenerEntidad, by pointer).
            aplicacion.Ejecutar(PrimeraPlantilla);
            var leida = (PlantillaServicio)JsonManager.ConvertJsonToObject(typeof(PlantillaServicio), (string)aplicacion.Dato("respuesta"));
            Assert.Equal("SERVICIO 10000 KM: AFINACION,CAMBIO DE ACEITE", leida.Nombre + ": " + string.Join(",", leida.Detalle.Select(d => d.Servicio.Nombre).OrderBy(n => n)));
            // Saved again with its id: the update clears its services and stores the ones sent.
            GuardarPlantilla("{\"Id\":" + nueva.Id + ",\"Clave\":1,\"Nombre\":\"SERVICIO 10000 KM\",\"Detalle\":[{\"Id\":5,\"Servicio\":{\"Id\":2}}]}");
            aplicacion.Ejecutar(PrimeraPlantilla);
            leida = (PlantillaServicio)JsonManager.ConvertJsonToObject(typeof(PlantillaServicio), (string)aplicacion.Dato("respuesta"));
            Assert.Equal("AFINACION", string.Join(",", leida.Detalle.Select(d => d.Servicio.Nombre)));
        }

        [Fact]
        public void ObservacionesDeCancelacionSeGuardanYSeListanPorNombre()
        {
            var lista = GuardarYListar<ObservacionCancelacion>("[{\"Id\":0,\"Nombre\":\"ERROR EN PRECIO\"},{\"Id\":0,\"Nombre\":\"CLIENTE EQUIVOCADO\"}]", "Nombre");
            Assert.Equal(new[] { "CLIENTE EQUIVOCADO", "ERROR EN PRECIO" }, lista.Select(o => o.Nombre).ToArray());
        }

        [Fact]
        public void AseguradorasSusCategoriasYMedicosDeLosDatosMedicosSeGuardanYSeListan()
        {
            Assert.Equal(new[] { "A1 GNP", "A2 AXA" }, GuardarYListar<Aseguradora>("[{\"Id\":0,\"Clave\":\"A2\",\"Nombre\":\"AXA\"},{\"Id\":0,\"Clave\":\"A1\",\"Nombre\":\"GNP\"}]", "Clave")
                .Select(a => a.Clave + " " + a.Nombre).ToArray());
            // The categories' catalogue opens filtered by the chosen insurer (AXA, id 1): its rows take it on saving.
            var categorias = GuardarYListar<CategoriaAseguradora>("[{\"Id\":0,\"Clave\":\"C1\",\"Nombre\":\"ORO\"}]", "Clave", "Aseguradora.Id=1");
            Assert.Equal("C1 ORO 1", string.Join(",", categorias.Select(c => c.Clave + " " + c.Nombre + " " + c.Aseguradora.Id)));
            Assert.Empty(GuardarYListar<CategoriaAseguradora>("[]", "Clave", "Aseguradora.Id=2"));
            Assert.Equal("1 DR. LOPEZ", string.Join(",", GuardarYListar<Medico>("[{\"Id\":0,\"Clave\":1,\"Nombre\":\"DR. LOPEZ\"}]", "Clave").Select(m => m.Clave + " " + m.Nombre)));
        }

        [Fact]
        public void RegimenesFiscalesDeLasSeriesSeGuardanYSeListanPorClave()
        {
            var lista = GuardarYListar<RegimenFiscal>("[{\"Id\":0,\"Clave\":626,\"Nombre\":\"RESICO\"},{\"Id\":0,\"Clave\":601,\"Nombre\":\"GENERAL DE LEY\"}]", "Clave");
            Assert.Equal(new[] { "601 GENERAL DE LEY", "626 RESICO" }, lista.Select(r => r.Clave + " " + r.Nombre).ToArray());
        }

        [Fact]
        public void EstadosDeOrdenDeServicioSeGuardanYSeListanPorClave()
        {
            Assert.Equal(new[] { "1 ABIERTA", "2 TERMINADA" }, GuardarYListar<EstadoOrdenDeServicio>("[{\"Id\":0,\"Clave\":2,\"Nombre\":\"TERMINADA\"},{\"Id\":0,\"Clave\":1,\"Nombre\":\"ABIERTA\"}]")
                .Select(x => x.Clave + " " + x.Nombre).ToArray());
        }

        [Fact]
        public void OperadoresDeLaCartaPorteSeGuardanYSeListanPorClave()
        {
            Assert.Equal(new[] { "1 JUAN", "2 PEDRO" }, GuardarYListar<Operador>("[{\"Id\":0,\"Clave\":2,\"Nombre\":\"PEDRO\"},{\"Id\":0,\"Clave\":1,\"Nombre\":\"JUAN\"}]")
                .Select(x => x.Clave + " " + x.Nombre).ToArray());
        }

        [Fact]
        public void TractoresDeLaCartaPorteSeGuardanYSeListanPorClave()
        {
            Assert.Equal(new[] { "1 KENWORTH", "2 VOLVO" }, GuardarYListar<Tractor>("[{\"Id\":0,\"Clave\":2,\"Nombre\":\"VOLVO\"},{\"Id\":0,\"Clave\":1,\"Nombre\":\"KENWORTH\"}]")
                .Select(x => x.Clave + " " + x.Nombre).ToArray());
        }

        [Fact]
        public void RemolquesDeLaCartaPorteSeGuardanYSeListanPorClave()
        {
            Assert.Equal(new[] { "1 CAJA SECA", "2 PLATAFORMA" }, GuardarYListar<Remolque>("[{\"Id\":0,\"Clave\":2,\"Nombre\":\"PLATAFORMA\"},{\"Id\":0,\"Clave\":1,\"Nombre\":\"CAJA SECA\"}]")
                .Select(x => x.Clave + " " + x.Nombre).ToArray());
        }

        [Fact]
        public void TiposDeCombustibleSeGuardanTrasLaLicenciaYSeListan()
        {
            Assert.Equal(new[] { "1 DIESEL", "2 MAGNA" }, GuardarTrasLicenciaYListar<TipoCombustible>("[{\"Id\":0,\"Clave\":2,\"Nombre\":\"MAGNA\"},{\"Id\":0,\"Clave\":1,\"Nombre\":\"DIESEL\"}]")
                .Select(x => x.Clave + " " + x.Nombre).ToArray());
        }

        [Fact]
        public void FormasDePagoSATSeListanEnLaBusquedaDeLaConfiguracionDePagos()
        {
            Ejecutar("insert into tblc_FormaPago (clave, nombre) values ('03', 'Transferencia electrónica de fondos')");
            Ejecutar("insert into tblc_FormaPago (clave, nombre) values ('01', 'Efectivo')");
            Assert.Equal(new[] { "01 Efectivo", "03 Transferencia electrónica de fondos" }, Listar<c_FormaPago>().Select(x => x.Clave + " " + x.Nombre).ToArray());
        }

        [Fact]
        public void PorcentajesPorDiasDeVencimientoDeLasComisionesSeGuardanTrasLaLicenciaYSeListan()
        {
            var lista = GuardarTrasLicenciaYListar<ComisionesRangosDiasConfiguracion>("[{\"Id\":0,\"Clave\":2,\"DiasVencido\":30,\"PorcentajeAPagar\":50,\"PorcentajeMinimoUtilidad\":10,\"Observaciones\":\"TARDE\"},"
                + "{\"Id\":0,\"Clave\":1,\"DiasVencido\":7,\"PorcentajeAPagar\":100,\"PorcentajeMinimoUtilidad\":10,\"Observaciones\":\"A TIEMPO\"}]");
            Assert.Equal(new[] { "1 7 100 A TIEMPO", "2 30 50 TARDE" }, lista.Select(c => c.Clave + " " + c.DiasVencido + " " + (int)c.PorcentajeAPagar + " " + c.Observaciones).ToArray());
        }

        static void GuardarBonoConDAO()
        {
            // Behind ServiciosBonoAnual.SaveSL's licence check: the parents it sets on the months and goals, then its DAO's Save.
            EnPeticion(() =>
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                var bono = (BonoAnual)JsonManager.ConvertJsonToObject(typeof(BonoAnual), (string)AppDomain.CurrentDomain.GetData("json"));
                bono.Clave = Convert.ToInt32(bono.Nombre);
                foreach (var mes in bono.Detalle)
                {
                    mes.BonoAnual = bono;
                    int orden = 1;
                    foreach (var meta in mes.Detalle) { meta.BonoMensual = mes; meta.Orden = orden++; }
                }
                ((SuperADMINISTRADOR.Core.DataInterfaces.IBonoAnualDAO)global::Spring.Context.Support.ContextRegistry.GetContext().GetObject("BonoAnualDAO")).Save(bono);
                return new System.Web.Mvc.ContentResult { Content = "" };
            });
        }

        static void PrimerBonoDeLaSucursal()
        {
            CuentasPorPagarTests.EnPeticion<ControlController>(c => c.BuscarEntidadPorCriterio2(1, "", "BonoAnual", 0, "Clave", "Empresa.Id=1|Sucursal.Id=1", 0, 0, 0));
        }

        [Fact]
        public void BonosDeVentasDelAnioSeGuardanTrasLaLicenciaConSusMesesYMetasYSeLeen()
        {
            // q39: 015 BonosVentas: config/GrabarEntidad (SaveSL checks the licence first), then its read filtered by company and branch.
            var bono = new BonoAnual { Nombre = "2026", Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Detalle = new List<BonoMensual> {
                new BonoMensual { Clave = 1, Detalle = new List<BonoMensualDetalle> { new BonoMensualDetalle { MetaInicial = 0, MetaFinal = 1000, Bono = 50 }, new BonoMensualDetalle { MetaInicial = 1000, MetaFinal = 5000, Bono = 300 } } },
                new BonoMensual { Clave = 2, Detalle = new List<BonoMensualDetalle> { new BonoMensualDetalle { MetaFinal = 2000, Bono = 80 } } } } };
            string r = Grabar(bono);
            Assert.StartsWith("false|", r);
            Assert.Contains("no cuenta con una clave de acceso", r);
            aplicacion.Dato("json", JsonManager.ConvertObjectToJSON(bono));
            aplicacion.Ejecutar(GuardarBonoConDAO);
            aplicacion.Ejecutar(PrimerBonoDeLaSucursal);
            var leido = (BonoAnual)JsonManager.ConvertJsonToObject(typeof(BonoAnual), (string)aplicacion.Dato("respuesta"));
            Assert.Equal("2026: 1 0-1000 50 1000-5000 300; 2 0-2000 80", leido.Clave + ": " + string.Join("; ", leido.Detalle.Select(m => m.Clave + " "
                + string.Join(" ", m.Detalle.Select(d => (int)d.MetaInicial + "-" + (int)d.MetaFinal + " " + (int)d.Bono)))));
        }

        static void GuardarBonoPorcentajeConDAO()
        {
            // Behind ServiciosBonoAnualPorcentaje.SaveSL's licence check: the months' parent it sets, then its DAO's Save.
            EnPeticion(() =>
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                var bono = (BonoAnualPorcentaje)JsonManager.ConvertJsonToObject(typeof(BonoAnualPorcentaje), (string)AppDomain.CurrentDomain.GetData("json"));
                foreach (var mes in bono.Detalle)
                    mes.BonoAnualPorcentaje = bono;
                ((SuperADMINISTRADOR.Core.DataInterfaces.IBonoAnualPorcentajeDAO)global::Spring.Context.Support.ContextRegistry.GetContext().GetObject("BonoAnualPorcentajeDAO")).Save(bono);
                return new System.Web.Mvc.ContentResult { Content = "" };
            });
        }

        [Fact]
        public void BonosPorPorcentajeDeVentasSeGuardanTrasLaLicenciaYSusMesesSeListanEnLaBusquedaDeLaImpresion()
        {
            // q39: 015 BonosVentasPorcentaje: config/GrabarEntidad (its service, written here, checks the licence first as ServiciosBonoAnual
            // does); then the print's F2 of the months (BonosVentasPorcentajeImpresion, AsignarF2 of BonoMensualPorcentaje).
            var bono = new BonoAnualPorcentaje { Clave = 2026, Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Detalle = new List<BonoMensualPorcentaje> {
                new BonoMensualPorcentaje { Mes = 2, ImporteMeta = 20000, PorcentajeMinimo = 90, ImporteBono = 700 },
                new BonoMensualPorcentaje { Mes = 1, ImporteMeta = 10000, PorcentajeMinimo = 80, ImporteBono = 500, ImporteBonoExtra = 100 } } };
            string r = Grabar(bono);
            Assert.StartsWith("false|", r);
            Assert.Contains("no cuenta con una clave de acceso", r);
            aplicacion.Dato("json", JsonManager.ConvertObjectToJSON(bono));
            aplicacion.Ejecutar(GuardarBonoPorcentajeConDAO);
            Assert.Equal(new[] { "1 10000 80 500 100", "2 20000 90 700 0" }, Listar<BonoMensualPorcentaje>("Mes")
                .Select(m => m.Mes + " " + (int)m.ImporteMeta + " " + (int)m.PorcentajeMinimo + " " + (int)m.ImporteBono + " " + (int)m.ImporteBonoExtra).ToArray());
            Assert.Equal(2026, Listar<BonoAnualPorcentaje>().Single().Clave);
        }

        static void GuardarPresupuestosVendedores()
        {
            var d = AppDomain.CurrentDomain;
            CuentasPorPagarTests.EnPeticion<VentasController>(c => c.GuardarActualizarAsignacionPresupuestoVendedor((string)d.GetData("json")));
        }

        static void GuardarPresupuestosConDAO()
        {
            // Behind ServiciosAsignacionPresupuestoVendedor.SaveSL's licence check: the parents the action set, then its DAO's Save.
            EnPeticion(() =>
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                var asignacion = (AsignacionPresupuestoVendedor)JsonManager.ConvertJsonToObject(typeof(AsignacionPresupuestoVendedor), (string)AppDomain.CurrentDomain.GetData("json"));
                foreach (var d in asignacion.AsignacionPresupuestoDetalles)
                    d.AsignacionPresupuesto = asignacion;
                ((SuperADMINISTRADOR.Core.DataInterfaces.IAsignacionPresupuestoVendedorDAO)global::Spring.Context.Support.ContextRegistry.GetContext().GetObject("AsignacionPresupuestoVendedorDAO")).Save(asignacion);
                return new System.Web.Mvc.ContentResult { Content = "" };
            });
        }

        static void PresupuestosDeMarzo()
        {
            CuentasPorPagarTests.EnPeticion<VentasController>(c => c.BuscarPresupuestoVendedorAsignado(2026, 3, 1));
        }

        static void SiguienteMesDePresupuestos()
        {
            CuentasPorPagarTests.EnPeticion<VentasController>(c => c.ObtenerUltimoMesAsignacionPresupuestoVendedor(2026));
        }

        [Fact]
        public void PresupuestosDeVendedoresDelMesSeGuardanTrasLaLicenciaYSeLeenConElSiguienteMes()
        {
            // q39: 015 AsignacionPresupuestoVendedor: its save (plain JSON; SaveSL checks the licence first), its read of the month and the
            // next month to assign.
            Ejecutar("insert into tblMeses (clave, nombre) values (1, 'ENERO'), (2, 'FEBRERO'), (3, 'MARZO')");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso, idPerfil) values (2, 'VENDEDOR UNO', 'v1', 1)");
            var asignacion = new AsignacionPresupuestoVendedor { Empresa = new EmpresaDTO { Id = 1 }, Anio = 2026, Clave = new Mes { Id = 3 }, AsignacionPresupuestoDetalles = new List<AsignacionPresupuestoVendedorDetalle> {
                new AsignacionPresupuestoVendedorDetalle { Vendedor = new UsuarioDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Presupuesto = 50000 },
                new AsignacionPresupuestoVendedorDetalle { Vendedor = new UsuarioDTO { Id = 2 }, Sucursal = new SucursalDTO { Id = 1 }, Presupuesto = 35000 } } };
            aplicacion.Ejecutar(SiguienteMesDePresupuestos); // a year with no month yet
            Assert.Equal("1", (string)aplicacion.Dato("respuesta"));
            aplicacion.Dato("json", JsonManager.ConvertObjectToJSON(asignacion));
            var rechazo = Assert.ThrowsAny<Exception>(() => aplicacion.Ejecutar(GuardarPresupuestosVendedores));
            Assert.Contains("no cuenta con una clave de acceso", rechazo.Message);
            aplicacion.Ejecutar(GuardarPresupuestosConDAO);
            aplicacion.Ejecutar(PresupuestosDeMarzo);
            var leida = (AsignacionPresupuestoVendedor)JsonManager.ConvertJsonToObject(typeof(AsignacionPresupuestoVendedor), (string)aplicacion.Dato("respuesta"));
            Assert.Equal("2026 MARZO: ADMIN 50000, VENDEDOR UNO 35000", leida.Anio + " " + leida.Clave.Nombre + ": " + string.Join(", ", leida.AsignacionPresupuestoDetalles.Select(d => d.Vendedor.Nombre + " " + (int)d.Presupuesto)));
            aplicacion.Ejecutar(SiguienteMesDePresupuestos);
            Assert.Equal("4", (string)aplicacion.Dato("respuesta"));
        }

        [Fact]
        public void CatalogosSATDeLaDireccionSeListanEnLasBusquedasDelPopupConSusFiltros()
        {
            // q39: 015 ctrlDireccionSAT's F2 searches, each with the filter the popup sends. The SAT's catalogues are loaded, not saved by a screen: rows by SQL.
            Ejecutar("insert into tblPaisesSAT (clave, nombre) values (1, 'MEXICO')");
            Ejecutar("insert into tblEstadosSAT (clave, claveEstado, clavePais, nombre) values (2, 'BCN', 'MEX', 'BAJA CALIFORNIA'), (3, 'TX', 'USA', 'TEXAS')");
            Ejecutar("insert into tblMunicipiosSAT (clave, claveEstado, nombre) values (1, 'BCN', 'ENSENADA'), (1, 'SON', 'ACONCHI')");
            Ejecutar("insert into tblLocalidadesSAT (clave, claveEstado, nombre) values (5, 'BCN', 'ENSENADA'), (5, 'SON', 'HERMOSILLO')");
            Ejecutar("insert into tblColoniasSAT (clave, codigoPostal, nombre) values (1, 22800, 'ZONA CENTRO'), (2, 83000, 'CENTRO NORTE')");
            Ejecutar("insert into tblCodigosPostalesSAT (codigoPostal, claveEstado, claveMunicipio, claveLocalidad) values ('22800', 'BCN', '001', '05')");
            Assert.Equal("1 MEXICO", string.Join(",", Listar<PaisSAT>().Select(x => x.Clave + " " + x.Nombre)));
            Assert.Equal("BCN BAJA CALIFORNIA", string.Join(",", Listar<EstadoSAT>("ClaveEstado", " where obj.ClavePais =  'MEX'").Select(x => x.ClaveEstado + " " + x.Nombre)));
            Assert.Equal("1 ENSENADA", string.Join(",", Listar<MunicipioSAT>("Clave", " where obj.ClaveEstado = 'BCN'").Select(x => x.Clave + " " + x.Nombre)));
            Assert.Equal("5 ENSENADA", string.Join(",", Listar<LocalidadSAT>("Clave", " where obj.ClaveEstado =  'BCN'").Select(x => x.Clave + " " + x.Nombre)));
            Assert.Equal("ZONA CENTRO", string.Join(",", Listar<ColoniaSAT>("Clave", " where obj.CodigoPostal =  22800").Select(x => x.Nombre)));
            Assert.Equal("22800 BCN 001 05", string.Join(",", Listar<CodigoPostalSAT>().Select(x => x.CodigoPostal + " " + x.ClaveEstado + " " + x.ClaveMunicipio + " " + x.ClaveLocalidad)));
        }
            [Fact]
        public void TiposDeNotaDeCreditoSeGuardanYSeListanEnElCatalogoDelPopupDeNotasDeCredito()
        {
            // q47: PopupFacturasNotaCredito's catalogue (MostrarCatalogo of TipoNotaCredito) and the sales journal's F2 filter.
            Assert.Equal(new[] { "1 DEVOLUCION", "2 DESCUENTO" }, GuardarYListar<TipoNotaCredito>("[{\"Id\":0,\"Clave\":2,\"Nombre\":\"DESCUENTO\"},{\"Id\":0,\"Clave\":1,\"Nombre\":\"DEVOLUCION\"}]")
                .Select(x => x.Clave + " " + x.Nombre).ToArray());
        }

        [Fact]
        public void TiposDeTarjetaDeLasTransaccionesDeTerminalSeGuardanTrasLaLicenciaYSeListan()
        {
            // q47: PopupTransaccionesTerminal's card kind catalogue (MostrarCatalogo of TipoTarjeta; SaveSL checks the licence first).
            Assert.Equal(new[] { "1 CREDITO", "2 DEBITO" }, GuardarTrasLicenciaYListar<TipoTarjeta>("[{\"Id\":0,\"Clave\":2,\"Nombre\":\"DEBITO\"},{\"Id\":0,\"Clave\":1,\"Nombre\":\"CREDITO\"}]")
                .Select(x => x.Clave + " " + x.Nombre).ToArray());
        }

        static void SaldoDeLaFactura()
        {
            CuentasPorPagarTests.EnPeticion<VentasController>(c => c.ObtenerSaldoFactura(1, 1, 1, "A", (long)AppDomain.CurrentDomain.GetData("folio")));
        }

        string SaldoDeLaFactura(long folio)
        {
            aplicacion.Dato("folio", folio);
            aplicacion.Ejecutar(SaldoDeLaFactura);
            return (string)aplicacion.Dato("respuesta");
        }

        [Fact]
        public void SaldoDeUnaFacturaSeLeeConSuClienteYNoSeDaSiEstaCanceladaOSinAdeudo()
        {
            // q47: Ventas/ObtenerSaldoFactura as the receivables screens (MovimientoCXC, PopupSaldoPorFactura) call it: the sale read as
            // VentaSaldo, its balance from the receivables' charges and payments (the sales and movements by SQL: other screens save them).
            Ejecutar("insert into tblClientes (clave, nombre, idEmpresa, idSucursal) values (1, 'CLIENTE PRUEBA', 1, 1)");
            foreach (var v in new[] { "1, null", "2, '20260110'", "3, null" })
                Ejecutar("insert into tblDocumentosVentasEmitidos (idEmpresa, idSucursal, idDocumentoVenta, serie, folio, idCliente, fechaEmision, totalComprobante, fechaCancelacion) values (1, 1, 1, 'A', "
                    + v.Split(',')[0] + ", 1, '20260105', 1160," + v.Split(',')[1] + ")");
            Ejecutar("insert into tblMovimientosCXC (idEmpresa, idSucursal, clave, fecha) values (1, 1, 1, '20260105')");
            Ejecutar("insert into tblMovimientosCXCDetalle (idMovimientoCXC, idCliente, idVenta, idMoneda, cargoAbono, docuSerie, docuNumero, docuAfectaSerie, docuAfectaNumero, importeCargo, importeAbono, diferencia) "
                + "values (1, 1, 1, 1, 'C', 'A', 1, '', 0, 1160, 0, 0), (1, 1, 1, 1, 'A', 'P', 1, 'A', 1, 0, 400, 0)");
            string r = SaldoDeLaFactura(1);
            Assert.StartsWith("true|", r);
            var venta = (VentaSaldo)JsonManager.ConvertJsonToObject(typeof(VentaSaldo), r.Substring(5));
            Assert.Equal("A 1 760 CLIENTE PRUEBA", venta.Serie + " " + venta.Folio + " " + (int)venta.Saldo + " " + venta.Cliente.Nombre);
            Assert.Equal("false|El comprobante se encuentra cancelado.", SaldoDeLaFactura(2));
            Assert.Equal("false|El comprobante no presenta adeudo.", SaldoDeLaFactura(3));
        }

        static void UsoCFDIDos()
        {
            EnPeticion(() => new System.Web.Mvc.ContentResult { Content = ((SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosc_UsoCFDI)global::Spring.Context.Support.ContextRegistry.GetContext()
                .GetObject("Serviciosc_UsoCFDI")).FindById(2).Clave });
        }

        [Fact]
        public void UsoCFDIDelClienteSeLeePorSuIdComoAlDividirUnComprobante()
        {
            // q47: Ventas/DividirComprobante (kind 30) reads the customer's CFDI use by id through Serviciosc_UsoCFDI.FindById (the SAT catalogue: rows by SQL).
            Ejecutar("insert into tblc_UsoCFDI (clave, nombre, personaFisica, personaMoral) values ('G01', 'Adquisición de mercancías', 1, 1), ('G03', 'Gastos en general', 1, 1)");
            aplicacion.Ejecutar(UsoCFDIDos);
            Assert.Equal("G03", (string)aplicacion.Dato("respuesta"));
        }
            static void VentaConSusPagos()
        {
            // The read ServiciosMovimientoCXC.RevertirPagosVentas makes through its DAO when a receivables movement is deleted.
            EnPeticion(() =>
            {
                var dao = (VelleLio.Infraestructure.Data.GenericNHibernateDAO<MovimientoCXC, int>)global::Spring.Context.Support.ContextRegistry.GetContext().GetObject("MovimientoCXCDAO");
                var venta = (VentaMovimientoCXCPagos)dao.FindObjectByQuery("from VentaMovimientoCXCPagos v where v.Id = :id", new[] { "id" }, new object[] { 1L });
                return new System.Web.Mvc.ContentResult { Content = venta.Serie + venta.Folio + " " + (int)venta.Total + ": " + string.Join(", ", venta.Pagos.Select(p => (int)p.Importe + "/" + (int)p.ImporteAbono)) };
            });
        }

        [Fact]
        public void VentaSeLeeConSusPagosEnOrdenAlEliminarUnMovimientoDeCuentasPorCobrar()
        {
            // q47: the sale and its payment lines (rows by SQL: the sales screen saves them) as RevertirPagosVentas reads them.
            Ejecutar("insert into tblDocumentosVentasEmitidos (idEmpresa, idSucursal, idDocumentoVenta, serie, folio, fechaEmision, totalComprobante) values (1, 1, 1, 'A', 7, '20260105', 1160)");
            Ejecutar("insert into tblDocumentosVentasEmitidosPagos (idDocumentoVentaEmitido, importe, importeAbono) values (1, 580, 580), (1, 580, 200)");
            aplicacion.Ejecutar(VentaConSusPagos);
            Assert.Equal("A7 1160: 580/580, 580/200", (string)aplicacion.Dato("respuesta"));
        }

        static void GrabarBitacorasDeCancelacion()
        {
            // What Fiscal/AceptarRechazarSolicitudes does for each CFDI once the PAC has taken the answers (the PAC call stays out).
            EnPeticion(() =>
            {
                var servicio = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosBitacoraCancelacion)global::Spring.Context.Support.ContextRegistry.GetContext().GetObject("ServiciosBitacoraCancelacion");
                servicio.GrabarBitacoraPorComprobante(new VelleLio.Infraestructure.Core.ComprobanteDTO { UUID = "AAAA-1111", Serie = "A", Folio = "10", EmisorNombre = "PROVEEDOR UNO", EmisorRFC = "PUN010101AAA", ReceptorNombre = "EMPRESA PRUEBA", ReceptorRFC = "EPR010101AAA", Total = 1160m }, true);
                servicio.GrabarBitacoraPorComprobante(new VelleLio.Infraestructure.Core.ComprobanteDTO { UUID = "BBBB-2222", Serie = "B", Folio = "7", EmisorNombre = "PROVEEDOR DOS", EmisorRFC = "PDO010101AAA", ReceptorNombre = "EMPRESA PRUEBA", ReceptorRFC = "EPR010101AAA", Total = 580m }, false);
                return new System.Web.Mvc.ContentResult { Content = "" };
            });
        }

        static void ImprimirBitacoraCancelaciones()
        {
            ImprimirEnPeticion(contexto =>
            {
                var c = new FiscalController();
                c.ControllerContext = new System.Web.Mvc.ControllerContext(contexto, new System.Web.Routing.RouteData(), c);
                return c.ImprimirBitacoraCancelaciones("BITACORA DE CANCELACIONES", EncryptionHelper.Base64Encode("can.rfcReceptor = 'EPR010101AAA'"), 1);
            });
        }

        [Fact]
        public void AceptacionesYRechazosDeCancelacionSeGuardanEnLaBitacoraYSeImprimen()
        {
            // q45: 015 ctrlBuzonTributario's accept/reject (Fiscal/AceptarRechazarSolicitudes) logs each CFDI; PopupPreciosMayoreo prints the log.
            aplicacion.Ejecutar(GrabarBitacorasDeCancelacion);
            Assert.Equal("AAAA-1111:True|BBBB-2222:False", Consultar("select uuid, aceptado from tblBitacoraCancelacion order by id"));
            aplicacion.Ejecutar(ImprimirBitacoraCancelaciones);
            string textos = (string)aplicacion.Dato("textos");
            Assert.Contains("AAAA-1111", textos);
            Assert.Contains("BBBB-2222", textos);
        }
    }
}
