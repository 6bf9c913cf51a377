// q30b: the receivables screens' generic searches whose entity had no mapping, listed as 004 lists them (Control/BusquedaGenericaSL).
using System;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Tests.CuentasPorPagar;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Tests.Tesoreria;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.CuentasPorCobrar
{
    [Collection("Web")]
    public class CuentasPorCobrarEntidadesTests : PruebasCatalogoGenerico, IClassFixture<StandInServer>
    {
        public CuentasPorCobrarEntidadesTests(StandInServer server) : base(server, "PRUEBACXCENT")
        {
        }

        [Fact]
        public void ClasesDeClienteSeListanEnLaBusquedaDeLaImpresionDeClientes()
        {
            // No screen saves the classes (the customers print's F2 only lists them, by key): rows by SQL.
            Ejecutar("insert into tblClasesClientes (clave, nombre) values (2, 'MAYOREO')");
            Ejecutar("insert into tblClasesClientes (clave, nombre) values (1, 'MENUDEO')");
            Assert.Equal(new[] { "1 MENUDEO", "2 MAYOREO" }, Listar<ClaseCliente>().Select(c => c.Clave + " " + c.Nombre).ToArray());
        }

        static void GuardarConfiguracionAnticipos()
        {
            CuentasPorPagarTests.EnPeticion<CuentasPorCobrarController>(c =>
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                return c.GuardarConfiguracionAnticipos((string)AppDomain.CurrentDomain.GetData("json"));
            });
        }

        static void ObtenerConfiguracionAnticipos()
        {
            CuentasPorPagarTests.EnPeticion<CuentasPorCobrarController>(c => c.ObtenerConfiguracionAnticipos());
        }

        ConfiguracionAplicacionAnticipo GuardarYLeerConfiguracion(ConfiguracionAplicacionAnticipo c)
        {
            aplicacion.Dato("json", JsonManager.ConvertObjectToJSON(c));
            aplicacion.Ejecutar(GuardarConfiguracionAnticipos);
            Assert.Equal("", (string)aplicacion.Dato("respuesta"));
            aplicacion.Ejecutar(ObtenerConfiguracionAnticipos);
            return (ConfiguracionAplicacionAnticipo)JsonManager.ConvertJsonToObject(typeof(ConfiguracionAplicacionAnticipo), (string)aplicacion.Dato("respuesta"));
        }

        [Fact]
        public void ConfiguracionDeAplicacionDeAnticiposSeGuardaSeLeeYAlCambiarlaQuedaUnSoloRegistro()
        {
            // q45: 015 CuentasPorCobrar/PopupConfiguracionAplicacionAnticipos: none yet (empty answer: the popup starts a new one), save, read,
            // then save the read one changed (its Id is set: the action updates the first row).
            aplicacion.Ejecutar(ObtenerConfiguracionAnticipos);
            Assert.Equal("", (string)aplicacion.Dato("respuesta"));
            var leida = GuardarYLeerConfiguracion(new ConfiguracionAplicacionAnticipo { IdCuentaFactura = 1, IdCuentaAnticipo = 2, IdConceptoCargoAnticipo = 3, IdConceptoAbonoFactura = 4, IdTipoPoliza = 5 });
            Assert.Equal("1 2 3 4 5", leida.IdCuentaFactura + " " + leida.IdCuentaAnticipo + " " + leida.IdConceptoCargoAnticipo + " " + leida.IdConceptoAbonoFactura + " " + leida.IdTipoPoliza);
            leida.IdCuentaAnticipo = 7; leida.IdTipoPoliza = 9;
            leida = GuardarYLeerConfiguracion(leida);
            Assert.Equal("1 7 3 4 9", leida.IdCuentaFactura + " " + leida.IdCuentaAnticipo + " " + leida.IdConceptoCargoAnticipo + " " + leida.IdConceptoAbonoFactura + " " + leida.IdTipoPoliza);
            Assert.Equal("1:7", Consultar("select count(*), max(idCuentaAnticipo) from tblConfiguracionAplicacionAnticipos"));
        }

        [Fact]
        public void MovimientosDeCXCSeListanEnLaBusquedaDeSuNumeroPorTipoDePolizaConSusImportes()
        {
            // q45: 015 MovimientoCXC's F2 on the number (ServiciosMovimientoCXC.MostrarBusquedaGenerica), with the filter it sends for an entry
            // kind numbered without period: movements 2 and 1 of kind 1, one of kind 2 (the movements' own save is its job: rows by SQL).
            Ejecutar("insert into tblTiposPolizas (clave, nombre) values ('D', 'DIARIO'), ('I', 'INGRESOS')");
            Ejecutar("insert into tblMovimientosCXC (idEmpresa, idSucursal, idTipoPoliza, clave, fecha) values (1, 1, 1, 2, '20260305'), (1, 1, 1, 1, '20260302'), (1, 1, 2, 3, '20260302')");
            Ejecutar("insert into tblMovimientosCXCDetalle (idMovimientoCXC, idConceptoCargoAbonoCXC, importeCargo, importeAbono) values (1, 1, 300, 0), (1, 1, 0, 100), (2, 1, 50, 0)");
            var lista = Listar<CapturaMovimientoCXCBusqueda>("Clave", "TipoPoliza.Id=1 and obj.IdEmpresa=1 and obj.IdSucursal=1  Order by obj.Clave asc ");
            Assert.Equal(new[] { "1 02/03 D 50 50 0", "2 05/03 D 300 300 100" }, lista.Select(m => m.Clave + " " + m.Fecha.ToString("dd/MM") + " " + m.TipoPoliza.Clave + " " + m.Importe.ToString("0") + " " + m.TotalImporteCargo.ToString("0") + " " + m.TotalImporteAbono.ToString("0")).ToArray());
            var mes = Listar<CapturaMovimientoCXCBusqueda>("Clave", "TipoPoliza.Id=1 and obj.IdEmpresa=1 and obj.IdSucursal=1 and ( convert(varchar,obj.Fecha,112)>='20260301' and convert(varchar,obj.Fecha,112)<='20260303' )  Order by obj.Clave asc ");
            Assert.Equal(new[] { 1 }, mes.Select(m => m.Clave).ToArray()); // a kind numbered by month adds the period's dates as the client does
        }
    }
}
