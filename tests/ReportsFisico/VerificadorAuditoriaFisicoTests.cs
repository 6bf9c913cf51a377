// The job of the report key MovimientoInventarioFisicoDetalle: the special audit count verifier that
// InventariosController.8 (GuardarParametrosVerificadorMovimientosInventarioFisicoAuditoriaSL) stores in the session,
// then printed by Reportes/Visualizador through rptMovimientosInventarioFisico, in the web application's Spring
// context (the action takes a service from it), as one request.
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Mvc;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Export.Pdf;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Tests.Base;
using SuperADMINISTRADOR.Tests.Infraestructure;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.ReportsFisico
{
    /// <summary>
    /// Runs the whole print inside the application's domain through BaseTemporal and reads the
    /// outcome back as domain data, because the controllers, the report and the Spring context run
    /// there and not in the test's domain.
    /// </summary>
    public class VerificadorAuditoriaFisicoTests
    {
        /// <summary>
        /// Builds one counted row with Diferencia as count minus stock, so ("A10", 10m, 8m) gives
        /// -2 and ("A11", 5m, 6.5m) gives 1.5; every row gets the same concept, 1 "AJUSTE".
        /// </summary>
        static MovimientosInventarioFisicoDetalleAuditoria Renglon(string clave, string nombre, decimal existencia, decimal conteo)
        {
            return new MovimientosInventarioFisicoDetalleAuditoria
            {
                ArticuloServicio = new ArticuloDTO { Clave = clave, Nombre = nombre },
                ConceptoEntradaSalida = new ConceptoEntradaSalida { Clave = 1, Nombre = "AJUSTE" },
                ExistenciaSistema = existencia,
                ConteoFisico = conteo,
                Diferencia = conteo - existencia,
            };
        }

        /// <summary>The action then Visualizador, in the application's domain; the PDF's texts (or the error) come back.</summary>
        static void ImprimirVerificador()
        {
            // Results leave this domain only through SetData under "error" or "textos", which the
            // test reads back with aplicacion.Dato; on a normal return exactly one of the two is
            // set.
            AppDomain dominio = AppDomain.CurrentDomain;
            try
            {
                // Loads the Spring context from the configuration BaseTemporal wrote, before any
                // controller asks it for a service.
                ContextRegistry.GetContext();
                // The sheet as the client sends it (read before a request exists: the serializer reads the configuration).
                var hoja = new MovimientosInventarioFisicoAuditoria
                {
                    Empresa = new EmpresaDTO { Id = 1, Clave = 1, Nombre = "EMPRESA PRUEBA" },
                    Sucursal = new SucursalDTO { Id = 1, Clave = 2, Nombre = "MATRIZ" },
                    CuentaInventario = new CuentaInventarioDTO { Id = 1, Clave = 3, Nombre = "ALMACEN GENERAL" },
                    Fecha = new DateTime(2024, 5, 10),
                    Aplicado = false,
                    Observaciones = "CONTEO DE CIERRE",
                    MovimientosInventarioFisicoDetalle = new List<MovimientosInventarioFisicoDetalleAuditoria>
                    {
                        Renglon("A10", "TORNILLO", 10m, 8m),
                        Renglon("A11", "TUERCA", 5m, 6.5m),
                    },
                };
                string entidad = JsonManager.ConvertObjectToJSON(hoja);
                // Both controllers take their context from this one request, so the session the
                // first action writes is the one Visualizador reads; the request is disposed only
                // after the PDF has been exported.
                using (var peticion = new Peticion())
                {
                    var inventarios = new InventariosController();
                    inventarios.ControllerContext = new ControllerContext(peticion.ControllerContext().RequestContext, inventarios);
                    // Leaves the report's parameters in the session and ignores its own result;
                    // Visualizador's HasError is what shows whether this step worked.
                    inventarios.GuardarParametrosVerificadorMovimientosInventarioFisicoAuditoriaSL(entidad);

                    var reportes = new ReportesController();
                    reportes.ControllerContext = new ControllerContext(peticion.ControllerContext().RequestContext, reportes);
                    var vista = (ViewResult)reportes.Visualizador();
                    // On HasError only the message is kept and the method returns, so the test's
                    // Assert.Null on "error" fails showing that message rather than a missing
                    // "textos".
                    if ((bool)vista.ViewData["HasError"])
                    {
                        dominio.SetData("error", (string)vista.ViewData["Error"]);
                        return;
                    }
                    var pdf = new MemoryStream();
                    // Exports the ActiveReports document to an in-memory PDF; its text pieces are
                    // joined by new lines so each assert searches one string.
                    new PdfExport().Export(((ActiveReport)vista.ViewData["Report"]).Document, pdf);
                    dominio.SetData("textos", string.Join("\n", TextoPdf.Textos(pdf.ToArray())));
                }
            }
            catch (Exception e)
            {
                // The exceptions of the program's code do not all cross the domain boundary.
                throw new InvalidOperationException(e.ToString());
            }
        }

        [Fact]
        public void ElVerificadorDeAuditoriaEspecialSeImprimeConSusArticulosYTotales()
        {
            string web = Aplicacion.Carpeta();
            // The configuration only declares the Spring section and points its context at the web
            // folder's Config/objects.xml, given as a file URI.
            using (var aplicacion = new BaseTemporal(
                "<configuration>\n" +
                "  <configSections><sectionGroup name=\"spring\"><section name=\"context\" type=\"Spring.Context.Support.ContextHandler, Spring.Core\" /></sectionGroup></configSections>\n" +
                "  <spring><context><resource uri=\"file://" + Path.Combine(web, "Config", "objects.xml") + "\" /></context></spring>\n" +
                "</configuration>\n"))
            {
                aplicacion.Ejecutar(ImprimirVerificador);

                Assert.Null(aplicacion.Dato("error"));
                string textos = (string)aplicacion.Dato("textos");
                Assert.Contains("VERIFICADOR DE AUDITORIA ESPECIAL(SELLO DE LA CASA)", textos);
                Assert.Contains("EMPRESA PRUEBA", textos);
                Assert.Contains("ALMACEN GENERAL", textos);
                Assert.Contains("TORNILLO", textos);
                Assert.Contains("TUERCA", textos);
                // Amounts are searched as the report's pattern renders them in the current
                // culture, for example 6.50.
                Assert.Contains(6.5m.ToString("###,##0.00"), textos);
                // The sheet's totals (stock, count, difference), its two records and its status.
                Assert.Contains(15m.ToString("###,##0.00"), textos);
                // 14.5 is the count total 8 + 6.5, beside the stock total 10 + 5 = 15.
                Assert.Contains(14.5m.ToString("###,##0.00"), textos);
                // -0.5 is the difference total (8 - 10) + (6.5 - 5) = -2 + 1.5.
                Assert.Contains((-0.5m).ToString("###,##0.00"), textos);
                Assert.Contains("1 -NO APLICADO", textos);
                Assert.Contains("CONTEO DE CIERRE", textos);
            }
        }
    }
}
