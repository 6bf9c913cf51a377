// #27 (q27): a platform shipment's print and the shipments' verifier, through the actions the 015 screens call
// (Plataformas/EnvioPlataforma, Plataformas/VerificadorEnviosPlataformas) and the viewer.
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Tests.CuentasPorPagar;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Compras
{
    public partial class ComprasParteBTests
    {
        /// <summary>
        /// Prints shipment 1 through the print helper; the answer is the printed text.
        /// </summary>
        static void ImprimirEnvio()
        {
            CuentasPorPagarTests.Imprimir<ComprasController>(c => c.ImprimirEnvioPlataforma(1));
        }

        /// <summary>
        /// Prints the shipments' verifier for the whole of March 2024, with the title and period
        /// text that appear together in its heading.
        /// </summary>
        static void ImprimirVerificadorEnvios()
        {
            // The screen's defaults: March 2024, state "Todos" (5), with the steps' dates.
            CuentasPorPagarTests.Imprimir<ComprasController>(c => c.ImprimirVerificadorEnvioPlataforma("20240301", "20240331", "VERIFICADOR DE ENVÍOS DE PLATAFORMAS", "", 5, "Del 01/03/2024 al 31/03/2024", true));
        }

        [Fact]
        public void EnvioDePlataformaYSuVerificadorSeImprimenConSusPasos()
        {
            // Same branch, conditions, platform, document type and purchase A7 as the
            // save-and-read test, so the shipment below saves the same way.
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (2, 'NORTE', 1)");
            Ejecutar("insert into tblCondicionesPlataformas (clave, nombre) values (1, 'LIBRE'), (2, 'EN RUTA')");
            Ejecutar("insert into tblPlataformas (idEmpresa, clave, nombre, idCondicion) values (1, 1, 'CAJA SECA', 1)");
            Ejecutar("insert into tblTiposDocumentosCompras (clave, nombre) values (1, 'FACTURA')");
            Ejecutar("insert into tblDocumentosCompras (clave, nombre, idComprobanteTipo) values (1, 'FACTURA DE COMPRA', 1)");
            Ejecutar("insert into tblDocumentosComprasEmitidos (idEmpresa, idSucursal, idDocumentoCompra, serie, folio, fechaEmision, horaEmision, estado, idProveedor) values (1, 1, 1, 'A', 7, '20240310', '20240310 10:00', 1, 1)");
            var envio = new EnvioPlataforma
            {
                EmpresaOrigen = new EmpresaDTO { Id = 1 }, SucursalOrigen = new SucursalDTO { Id = 1 }, EmpresaDestino = new EmpresaDTO { Id = 1 }, SucursalDestino = new SucursalDTO { Id = 2 },
                Folio = 1, FechaRegistro = new DateTime(2024, 3, 12), FechaSalidaPuerto = new DateTime(2024, 3, 13), Plataforma = new Plataforma { Id = 1 }, Estado1 = "Listo", Estado2 = "En espera...",
                SucursalesDestino = new List<SucursalFinalDestino> { new SucursalFinalDestino { Sucursal = new SucursalDTO { Id = 2 }, Observaciones = "ENTREGA" } },
                DetalleCompras = new List<ComprasRelacionadas> { new ComprasRelacionadas { Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, TipoComprobante = new TipoComprobanteCompra { Id = 1 }, Serie = "A", Folio = 7, FechaEmision = new DateTime(2024, 3, 10) } }
            };
            aplicacion.Dato("entidad", JsonManager.ConvertObjectToJSON(envio));
            aplicacion.Dato("tipo", "EnvioPlataforma");
            Assert.StartsWith("true|", Respuesta(GrabarCatalogo));
            // Names the two steps; the shipment print numbers them as "1.- " and "2.- ".
            aplicacion.Dato("config", JsonManager.ConvertObjectToJSON(new ConfiguracionEnvioPlataforma { NDiasPuertoDestino = 3, Texto1 = "SALIDA DEL PUERTO", Texto2 = "LLEGADA AL PUERTO" }));
            Respuesta(GuardarConfiguracionEnvios);

            string impreso = Respuesta(ImprimirEnvio);
            // The heading uses the port departure date 13/03/2024, not the registration date
            // 12/03/2024.
            foreach (string dato in new[] { "ENVÍO DE PLATAFORMA DEL 13/03/2024", "1.- SALIDA DEL PUERTO", "2.- LLEGADA AL PUERTO", "Listo", "En espera...", "CAJA SECA" })
                Assert.True(impreso.Contains(dato), impreso);

            impreso = Respuesta(ImprimirVerificadorEnvios);
            // The verifier shows origin MATRIZ, destination NORTE, registration 12/03/2024, the
            // departure step's name with 13/03/2024, and both states.
            foreach (string dato in new[] { "VERIFICADOR DE ENVÍOS DE PLATAFORMAS Del 01/03/2024 al 31/03/2024", "MATRIZ", "NORTE", "CAJA SECA", "12/03/2024", "SALIDA DEL PUERTO", "13/03/2024", "Listo", "En espera..." })
                Assert.True(impreso.Contains(dato), impreso);
        }
    }
}
