// An entry found by the entry screen (Contabilidad/BuscarPoliza, Scripts/Contabilidad/BuscarPolizaLigero.sql) brings its
// lines' VAT recovery whole (#23): the supplier's invoice, its taxed subtotal and VAT, as they were saved; a supplier
// saved by its screen (config/GrabarEntidad Proveedor) keeps the DIOT's third-party kind and operation that the DIOT reads.
using System;
using SuperADMINISTRADOR.Tests.Base;
using SuperADMINISTRADOR.Web.Controllers;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Contabilidad
{
    public partial class ContabilidadControllerTests
    {
        static void PolizaConIvaEncontrada()
        {
            // Milliseconds from the Unix epoch to 15 March 2024, written into the JSON as a
            // /Date(ms)/ value, next to the separate year, month and day fields that the same key
            // also carries.
            long fecha = (long)(new DateTime(2024, 3, 15) - new DateTime(1970, 1, 1)).TotalMilliseconds;
            // Looks up entry 1 of type 1 for company 1 and branch 1, sending the key as
            // Base64-encoded JSON.
            Acciones(PolizaConIva, c => Contabilidad(c).BuscarPoliza(B64("{\"Clave\":1,\"Fecha\":\"\\/Date(" + fecha + ")\\/\",\"FechaAnio\":2024,\"FechaMes\":3,\"FechaDia\":15,\"Estado\":1," +
                "\"Empresa\":{\"Id\":1},\"Sucursal\":{\"Id\":1},\"TipoPoliza\":{\"Id\":1}}"), 0));
        }

        [Fact]
        public void UnaPolizaEncontradaTraeLaRecuperacionDeIvaDeSusRenglones()
        {
            CuentaDeIvaYProveedor();

            aplicacion.Ejecutar(PolizaConIvaEncontrada);

            // The "json" value holds several lines; the search's answer is the second one (index
            // 1).
            string respuesta = ((string)aplicacion.Dato("json")).Split('\n')[1];
            Assert.StartsWith("{success:true,message:'", respuesta);
            // The found entry travels Base64-encoded between the apostrophes after message:, so
            // splitting on the apostrophe and taking index 1 isolates it.
            string poliza = VelleLio.Base.Security.EncryptionHelper.Base64Decode(respuesta.Split('\'')[1]);
            // The line's invoice, taxed subtotal and VAT come back as saved: R-7, 1000 and 160,
            // which is 16% of 1000.
            Assert.Contains("\"Factura\":\"R-7\"", poliza);
            Assert.Contains("\"IVAGravado\":160", poliza);
            Assert.Contains("\"SubTotalGravado\":1000", poliza);
        }

        static void ProveedorConTiposDiot()
        {
            Acciones(c =>
            {
                var config = new ConfigController();
                // The config controller gets a context built from the running request's
                // HttpContext and RouteData, so it works within the same request.
                config.ControllerContext = new System.Web.Mvc.ControllerContext(c.HttpContext, c.RouteData, config);
                // Id 0 makes this a new supplier with key 8, third-party kind 1 and operation 1,
                // saved as entity "Proveedor".
                return config.GrabarEntidad(B64("{\"Id\":0,\"Clave\":8,\"Nombre\":\"RENTAS OCHO\",\"Rfc\":\"ROC010101AAA\",\"Empresa\":{\"Id\":1},\"Sucursal\":{\"Id\":1}," +
                    "\"TiposOpTerceros\":{\"Id\":1},\"Operacion\":{\"Id\":1},\"InformacionGenerica\":{}}"), "Proveedor");
            });
        }

        [Fact]
        public void UnProveedorGuardadoConservaSuTipoDeTerceroYSuOperacionDeLaDiot()
        {
            CuentaDeIvaYProveedor();

            aplicacion.Ejecutar(ProveedorConTiposDiot);

            // A successful save answers text beginning "true|".
            Assert.StartsWith("true|", (string)aplicacion.Dato("json"));
            // The stored columns themselves must hold kind 1 and operation 1.
            Assert.Equal(new object[] { 1, 1 }, Consultar("select idProveedorTiposOpTerceros, idOperacion from tblProveedores where clave = 8").Rows[0].ItemArray);
        }
    }
}
