// Report keys of inventory and production that no class answered (q36, issue 28), each printed as its screen does it: the
// action, then Reportes/Visualizador (EmpresaInventarios.Imprimir), on a company database of its own.
using System;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Inventarios
{
    [Collection("Web")]
    public class InventariosClavesReportesTests : IClassFixture<EmpresaInventarios>
    {
        readonly EmpresaInventarios empresa;

        public InventariosClavesReportesTests(EmpresaInventarios empresa)
        {
            this.empresa = empresa;
        }

        /// <summary>The allocation by forecast's rows (015 AsignacionPorPronosticos) for April 2025: the article sells 10, 20
        /// and 30 in January to March at branch 1, which holds 5, and branch 2 holds 12 it does not sell, so branch 1 lacks 15
        /// and is given the 12.</summary>
        void Asignacion(string clave, string nombre, int folios)
        {
            empresa.Ejecutar("insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria) values ('" + clave + "', '" + nombre + "', 1, 1, 1, 1)",
                             "insert into tblLotesdeInventario (idEmpresa, idSucursal, idCuentaInventario, idArticulo, numero, identificador, fechaRegistro, cantidadOriginal, cantidadEnEntradas, saldo) " +
                             "select 1, s, 1, id, 90 + s, 'LP', '20250301', q, q, q from tblArticulos, (select 1 s, 5 q union select 2, 12) x where clave = '" + clave + "'",
                             "if not exists (select 1 from tblTiposDocumentos where clave = 10) insert into tblTiposDocumentos (clave, nombre) values (10, 'RECIBO DE SERVICIO')");
            for (int mes = 1; mes <= 3; mes++)
                empresa.Ejecutar("insert into tblDocumentosVentasEmitidos (folio, idDocumentoVenta, idEmpresa, idSucursal, fechaEmision) select " + (folios + mes) + ", id, 1, 1, '20250" + mes + "01' from tblTiposDocumentos where clave = 10",
                                 "insert into tblDocumentosVentasEmitidosDetalle (idDocumentoVentaEmitido, idArticulo, cantidad1) select v.id, a.id, " + (10 * mes) + " from tblDocumentosVentasEmitidos v, tblArticulos a where v.folio = " + (folios + mes) + " and a.clave = '" + clave + "'");
        }

        [Fact]
        public void LaAsignacionPorPronosticosImprimeCadaSucursalConSuFaltanteYLoAsignado()
        {
            Asignacion("AR1", "ARANDELA PLANA", 9200);
            string impresion = empresa.Imprimir("Ventas", "ObtenerAsignacionPorModeloyPronostico", "1", "", 0, 2025, 4, "", false, false, false, false, false);
            Assert.Contains("ASIGNACION DE SURTIMIENTOS EN BASE A PRONOSTICOS", impresion);
            Assert.Contains("AR1\nARANDELA PLANA\n1\n5.00\n60.00\n20.00\n15.00", impresion);
            Assert.Contains("AR1\nARANDELA PLANA\n2\n12.00\n0.00\n0.00\n0.00", impresion);
            Assert.Contains("12.00", impresion);
        }

        [Fact]
        public void ElListadoDeTraspasosPorProductoImprimeLaSucursalQueRecibe()
        {
            Asignacion("AR2", "ARANDELA PRESION", 9300);
            string impresion = empresa.Imprimir("Ventas", "ObtenerAsignacionPorModeloyPronostico", "1", "", 0, 2025, 4, "", false, false, true, false, false);
            Assert.Contains("AR2\nARANDELA PRESION\n1\n5.00\n15.00\n12.00", impresion);
            Assert.DoesNotContain("ARANDELA PRESION\n2", impresion);
        }

        [Fact]
        public void ElListadoParaSurtirImprimeLasPiezasASurtirPorSucursal()
        {
            Asignacion("AR3", "ARANDELA DE COBRE", 9400);
            string impresion = empresa.Imprimir("Ventas", "ObtenerAsignacionPorModeloyPronostico", "1", "", 0, 2025, 4, "", false, false, true, true, false);
            Assert.Contains("1\nAR3\nARANDELA DE COBRE\n20.00\n12.00", impresion);
            Assert.Contains("Piezas a surtir", impresion);
        }

        [Fact]
        public void LasSolicitudesDeTraspasoImprimenLoQueSeSurteACadaSucursal()
        {
            Asignacion("AR4", "ARANDELA DE NYLON", 9500);
            string impresion = empresa.Imprimir("Ventas", "GenerarSolicitudesdeTraspasosPorAsignacion", "1", "", 0, 2025, 4, "", false, false, true, true, false, 1, false);
            Assert.Contains("1\nAR4\nARANDELA DE NYLON\n20.00\n12.00", impresion);
            // Branch 2 gets nothing: only the branch that receives pieces is listed.
            Assert.DoesNotContain("2\nAR4", impresion);
        }

        /// <summary>The production's shares by destination (015 PolizaEspecialVentaDispersionPorProduccion) of April 2024: two
        /// entries of DP1, 6 for the north store and 4 for the south store (the lines keep their destinations), are found and
        /// their shares of the line's 10 go to be saved.</summary>
        [Fact]
        public void LaDispersionDeProduccionesLlegaAGuardarLasProporcionesDeSusDestinos()
        {
            empresa.Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (7, 'CONCRETOS', 1, '07010')",
                             "insert into tblLineas (idNivel) select id from tblNiveles where clave = 7",
                             "insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria, idLinea) select 'DP1', 'CONCRETO 200', 1, 1, 1, 1, id from tblNiveles where clave = 7",
                             "insert into tblOrigenesyDestinos (clave, nombre) values (71, 'TIENDA NORTE')",
                             "insert into tblOrigenesyDestinos (clave, nombre) values (72, 'TIENDA SUR')");
            int dp1 = Convert.ToInt32(empresa.Escalar("select id from tblArticulos where clave = 'DP1'"));
            Func<int, decimal, string> linea = (destino, cantidad) =>
            {
                string[] campos = InventariosTests.Linea(dp1, 1, cantidad, 100).Split('|');
                campos[14] = empresa.Escalar("select id from tblOrigenesyDestinos where clave = 5").ToString();
                campos[17] = empresa.Escalar("select id from tblOrigenesyDestinos where clave = " + destino).ToString();
                return string.Join("|", campos);
            };
            Assert.StartsWith("{success:true", empresa.Llamar("Inventarios", "SaveMovimientoInventarioSL", 0, 1, 1, 1, 91, "2024-04-10", "10:30", "PRUEBA", linea(71, 6), true, 0, 1, "1"));
            Assert.StartsWith("{success:true", empresa.Llamar("Inventarios", "SaveMovimientoInventarioSL", 0, 1, 1, 1, 92, "2024-04-11", "10:30", "PRUEBA", linea(72, 4), true, 0, 1, "1"));
            // The shares are saved (tblDispersiondeProduccionPorDestinoProporcion) by a save that checks the licence, which
            // refuses every company here: the print behind it is VisualizadorTests.LaDispersionDeProducciones….
            var error = Assert.Throws<InvalidOperationException>(() => empresa.Imprimir("Ventas", "ObtenerProduccionParaCalculodeProporcion", "1", "1", "1", "20240401", "20240430", 1, "", ""));
            Assert.Contains("La empresa no cuenta con una clave de acceso válida", error.Message);
        }
    }
}
