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
    public class VentasEntidadesTests : PruebasPorPeticion, IClassFixture<StandInServer>
    {
        public VentasEntidadesTests(StandInServer server) : base(server, "PRUEBAVENTASENT")
        {
            Ejecutar("insert into tblEmpresas (clave, nombre) values (1, 'EMPRESA PRUEBA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso) values (1, 'ADMIN', 'admin')");
        }

        static void Guardar()
        {
            var d = AppDomain.CurrentDomain;
            CuentasPorPagarTests.EnPeticion<ControlController>(c => c.GuardarActualizarCatalogoSL((string)d.GetData("tipo"), "Lista" + d.GetData("tipo"), EncryptionHelper.Base64Encode((string)d.GetData("json")), ""));
        }

        static void Buscar()
        {
            var d = AppDomain.CurrentDomain;
            CuentasPorPagarTests.EnPeticion<ControlController>(c => c.BusquedaGenericaSL(0, 0, 0, 1000, null, "", (string)d.GetData("tipo"), (string)d.GetData("orden"), "ASC", ""));
        }

        /// <summary>Saves the catalogue's rows as the screen sends them and answers the list it reads back.</summary>
        List<T> GuardarYListar<T>(string json, string orden)
        {
            aplicacion.Dato("tipo", typeof(T).Name);
            aplicacion.Dato("json", json);
            aplicacion.Dato("orden", orden);
            aplicacion.Ejecutar(Guardar);
            Assert.Equal("{success:true}", (string)aplicacion.Dato("respuesta"));
            aplicacion.Ejecutar(Buscar);
            return (List<T>)JsonManager.ConvertJsonToObject(typeof(List<T>), Mensaje());
        }

        [Fact]
        public void ObservacionesDeCancelacionSeGuardanYSeListanPorNombre()
        {
            var lista = GuardarYListar<ObservacionCancelacion>("[{\"Id\":0,\"Nombre\":\"ERROR EN PRECIO\"},{\"Id\":0,\"Nombre\":\"CLIENTE EQUIVOCADO\"}]", "Nombre");
            Assert.Equal(new[] { "CLIENTE EQUIVOCADO", "ERROR EN PRECIO" }, lista.Select(o => o.Nombre).ToArray());
        }

        [Fact]
        public void RegimenesFiscalesDeLasSeriesSeGuardanYSeListanPorClave()
        {
            var lista = GuardarYListar<RegimenFiscal>("[{\"Id\":0,\"Clave\":626,\"Nombre\":\"RESICO\"},{\"Id\":0,\"Clave\":601,\"Nombre\":\"GENERAL DE LEY\"}]", "Clave");
            Assert.Equal(new[] { "601 GENERAL DE LEY", "626 RESICO" }, lista.Select(r => r.Clave + " " + r.Nombre).ToArray());
        }
    }
}
