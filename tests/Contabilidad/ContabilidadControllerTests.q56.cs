// #23 walked as a new user (q56): the chart of accounts prints each account's key, heading and nature
// (Contabilidad/GuardarParametrosCuentasContables, key rptCuentasContables), and the general ledger
// (Contabilidad/ObtenerMayorGeneral, content 1 "con auxiliares") prints the lines of the entries under each account and
// the major account's balance from its sub-account's; its CSV goes into RespaldoBD, made if missing (it does not ship).
using System;
using SuperADMINISTRADOR.Web.Controllers;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Contabilidad
{
    public partial class ContabilidadControllerTests
    {
        static void CatalogoImpreso()
        {
            Acciones(c => new ControlController().BuscarEstructuraCuentaContable(4, 1),
                c => Contabilidad(c).GuardarParametrosCuentasContables(B64("{\"NombreReporte\":\"Catalogo de Cuentas Contables\",\"Contenido\":1,\"Orden\":1,\"StrWhere\":\"\"}")),
                Visualizador);
        }

        [Fact]
        public void ElCatalogoImprimeLaClaveYLaNaturalezaDeCadaCuenta()
        {
            EmpresaConCuentas();

            aplicacion.Ejecutar(CatalogoImpreso);

            string pdf = (string)aplicacion.Dato("pdf");
            Assert.Contains("1101\nBANCOS", pdf);
            Assert.Contains("4100\nVENTAS", pdf);
            Assert.Contains("Deudora", pdf);
            Assert.Contains("Acreedora", pdf);
        }

        static void MayorConAuxiliares()
        {
            long fecha = (long)(new DateTime(2024, 3, 10) - new DateTime(1970, 1, 1)).TotalMilliseconds;
            Func<int, decimal, string, string> poliza = (clave, importe, concepto) => B64("{\"Id\":0,\"Clave\":" + clave + ",\"Fecha\":\"\\/Date(" + fecha + ")\\/\",\"Concepto\":\"" + concepto +
                "\",\"Estado\":1,\"Empresa\":{\"Id\":1},\"Sucursal\":{\"Id\":1},\"TipoPoliza\":{\"Id\":1},\"CapturaPolizaDetalle\":[{\"Orden\":1,\"Concepto\":\"" + concepto + "\",\"ImporteCargo\":" + importe +
                ",\"ImporteAbono\":0,\"CuentaContable\":{\"Id\":3}},{\"Orden\":2,\"Concepto\":\"" + concepto + "\",\"ImporteCargo\":0,\"ImporteAbono\":" + importe + ",\"CuentaContable\":{\"Id\":2}}]}");
            Acciones(c => Contabilidad(c).GuardarActualizarCapturaPoliza(poliza(1, 1160m, "VENTA DE CONTADO")),
                c => Contabilidad(c).GuardarActualizarCapturaPoliza(poliza(2, 300m, "VENTA DE MOSTRADOR")),
                c => Contabilidad(c).ObtenerMayorGeneral(B64("{\"NombreReporte\":\"Mayor General\",\"FechaInicio\":3,\"FechaFin\":3,\"Anio\":2024,\"Contenido\":1,\"Orden\":1," +
                    "\"Empresa\":\"\",\"Sucursal\":\"\",\"Estado\":1,\"TipoMovimiento\":3,\"StrWhere\":\"\",\"RangoFechas\":\"MARZO 2024\"}")),
                Visualizador);
        }

        /// <summary>Two entries charge BANCOMER, a sub-account of BANCOS: each line prints under its account with its entry,
        /// and BANCOS ends with its sub-account's 1,460.00.</summary>
        [Fact]
        public void ElMayorGeneralImprimeLasLineasDeLasPolizasBajoCadaCuenta()
        {
            EmpresaConCuentas();
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1, 'BANCOMER', 2, '1101 0001')");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idNaturalezaSaldo, cuentaNivel1, cuentaNivel2, idPadreNivel) values (1, 3, 1, 1101, 1, 1)");

            aplicacion.Ejecutar(MayorConAuxiliares);

            string pdf = (string)aplicacion.Dato("pdf");
            Assert.True(pdf.Contains("1101 0001\nVENTA DE CONTADO"), pdf);
            Assert.Contains("D2", pdf);
            Assert.Contains("4100\nVENTA DE MOSTRADOR", pdf);
            Assert.Contains("1460.00\n0.00\n1460.00", pdf.Substring(pdf.IndexOf("BANCOS"), pdf.IndexOf("BANCOMER") - pdf.IndexOf("BANCOS")));
        }
    }
}
