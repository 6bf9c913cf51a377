// q30: the stored CFDI screens' generic catalogue that had no mapping, saved as 004 ctrlCatalogoGenerico saves it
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

namespace SuperADMINISTRADOR.Tests.Contabilidad
{
    [Collection("Web")]
    public class ContabilidadEntidadesTests : PruebasPorPeticion, IClassFixture<StandInServer>
    {
        public ContabilidadEntidadesTests(StandInServer server) : base(server, "PRUEBACONTAENT")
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
        public void ConceptosDePagoDeLosXmlSeGuardanConSusCuentasYSeListanPorClave()
        {
            var lista = GuardarYListar<ConceptoPagoXml>("[{\"Id\":0,\"Clave\":2,\"Nombre\":\"FLETES\",\"Orden\":2,\"CodigoContableCargo\":\"6101\",\"CodigoContableAbono\":\"2101\",\"CodigoContableIVA\":\"1190\"}," +
                "{\"Id\":0,\"Clave\":1,\"Nombre\":\"PAPELERIA\",\"Orden\":1,\"CodigoContableCargo\":\"6102\",\"CodigoContableAbono\":\"2101\",\"ISRRetenido\":\"2160\",\"IVARetenido\":\"2161\"}]", "Clave");
            Assert.Equal(new[] { "1 PAPELERIA 6102 2101  2160 2161", "2 FLETES 6101 2101 1190  " },
                lista.Select(c => c.Clave + " " + c.Nombre + " " + c.CodigoContableCargo + " " + c.CodigoContableAbono + " " + c.CodigoContableIVA + " " + c.ISRRetenido + " " + c.IVARetenido).ToArray());
        }
    }
}
