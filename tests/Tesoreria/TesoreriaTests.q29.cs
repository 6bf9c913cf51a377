// The expenses' basic print (015 Tesoreria/Gastos/PopupImpresionGastos, content "Basico": Tesoreria/ObtenerGastos, then
// Reportes/Visualizador with key GastoBasico).
using Xunit;

namespace SuperADMINISTRADOR.Tests.Tesoreria
{
    public partial class TesoreriaTests
    {
        [Fact]
        public void ElListadoBasicoDeGastosImprimeLosDelPeriodo()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblProveedores (clave, nombre) values (7, 'PAPELERA DEL NORTE')");
            Ejecutar("insert into tblGastos (idEmpresa, idSucursal, idProveedor, clave, fecha, factura, subtotal, iva, total) values (1, 1, 1, 1, '20260305', 'F-881', 1000, 160, 1160), (1, 1, 1, 2, '20260410', 'F-999', 50, 8, 58)");

            aplicacion.Ejecutar(() => ImprimirEnPeticion(contexto =>
            {
                var tesoreria = new SuperADMINISTRADOR.Web.Controllers.TesoreriaController();
                tesoreria.ControllerContext = new System.Web.Mvc.ControllerContext(contexto, new System.Web.Routing.RouteData(), tesoreria);
                return tesoreria.ObtenerGastos("GASTOS|2026/03/01|2026/03/31|Basico|Empresa - Sucursal|Ninguno||DEL 01/03/2026 AL 31/03/2026|Ninguno|0");
            }));

            Assert.Equal("{success:true,message:''}", (string)aplicacion.Dato("respuesta"));
            string textos = (string)aplicacion.Dato("textos");
            Assert.Contains("PAPELERA DEL NORTE", textos);
            Assert.Contains("1,160.00", textos);
            Assert.DoesNotContain("F-999", textos);
        }
    }
}
