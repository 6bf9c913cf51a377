// The bank layout file's verifier (015 Tesoreria/Transferencias/GenerarArchivoLayout: Tesoreria/GenerarArhivoLayoutBanco,
// then Reportes/Visualizador). The action's save stops at the licence check here, so the print begins behind it, with
// the parameters and rows the action leaves in the session.
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Mvc;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Export.Pdf;
using SuperADMINISTRADOR.Core;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Reports
{
    public partial class VisualizadorTests
    {
        [Fact]
        public void ElVerificadorDelArchivoLayoutImprimeCadaTransferenciaYSuTotal()
        {
            HttpSessionStateBase sesion;
            // Visualizador reads its input from this session, so the rows and the parameters must
            // be stored in it before the action is called.
            var controlador = Controlador(out sesion);
            // The transfers travel inside the parameters' ListObject, with no separate
            // ImpresionListObject entry, and Entidad picks the report that prints them.
            sesion["ImpresionParametros"] = new ParametrosReporteDTO
            {
                Titulo = "Verificador de Archivo Layout", TipoReporte = "true", Entidad = "rptLayoutBanco", Hql = "", OcultarEncabezados = false,
                IsTotalesDetalles = "1", NombrePantalla = "", NumeroCeros = "", Seleccion = "", Rango = "",
                ListObject = new List<BusquedaTransferenciaResultado>
                {
                    new BusquedaTransferenciaResultado { Beneficiario = "PAPELERA DEL NORTE", RFC = "PNO010101AAA", CuentaTransferenciaOrigen = "Banamex: Sucursal: 70, Cuenta: 1234567", CuentaTransferencia = "Banamex: Sucursal: 80, Cuenta: 7654321", ReferenciaBancaria = "1001", Importe = 1500.25m, Moneda = "PESOS" },
                    new BusquedaTransferenciaResultado { Beneficiario = "TRANSPORTES RIO", RFC = "TRI020202BBB", CuentaTransferenciaOrigen = "Banamex: Sucursal: 70, Cuenta: 1234567", CuentaTransferencia = "BANORTE: CLABE: 072580001234567891", ReferenciaBancaria = "1002", Importe = 2000m, Moneda = "PESOS" },
                },
            };

            var vista = Assert.IsType<ViewResult>(controlador.Visualizador());

            // Any failure of Visualizador shows up as HasError; passing Error as the message makes
            // a failing run show why the report could not be built.
            Assert.False((bool)vista.ViewData["HasError"], vista.ViewData["Error"] as string);
            var pdf = new MemoryStream();
            // The report's Document is exported to PDF in memory so that TextosPdf can pull the
            // printed strings out of it.
            new PdfExport().Export(Assert.IsAssignableFrom<ActiveReport>(vista.ViewData["Report"]).Document, pdf);
            var textos = string.Join("\n", TextosPdf(pdf.ToArray()));
            Assert.Contains("Verificador de Archivo Layout", textos);
            Assert.Contains("PAPELERA DEL NORTE", textos);
            // The second transfer's destination account has a CLABE rather than a branch and
            // account, so this checks that the account text is printed in full.
            Assert.Contains("072580001234567891", textos);
            // The total of both transfers: 1500.25 + 2000 = 3500.25, printed with a thousands
            // separator.
            Assert.Contains("3,500.25", textos);
        }
    }
}
