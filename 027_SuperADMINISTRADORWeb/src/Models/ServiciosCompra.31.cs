/*
 * Builds purchase reports with ActiveReports and saves them as PDF. ParametrizarRpt looks up the
 * company through the Spring context, loads a .rpx layout, binds the label list and runs the
 * report. GenerarPdf then writes the finished document to a file and disposes the report.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Export.Pdf;
using System.Xml;
using DataDynamics.ActiveReports.Document;
using VelleLio.Base;


namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCompra : ServiciosBarraBotones<Compra, long>, IServiciosCompra
    {

        /// <summary>
        /// The format path is given without its extension, because ".rpx" is appended below; only
        /// the documento list becomes the data source.
        /// </summary>
        private ActiveReport ParametrizarRpt(bool mostrarControles, string strRutaFormatoImpresion, IList<Compra> documentos, string rutaSistema, string strNombreRpx = "", IList<EtiquetasCompra> documento = null, bool etiquetas = false)
        {
            // int.Parse throws if the id's text is not an integer.
            int intIdEmpresa = int.Parse(sm.idEmpresa.ToString());
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            Empresa empresa = serviciosEmpresa.ObtenerEmpresaPorId(intIdEmpresa);
                
            ActiveReport rpt = new ActiveReport();
            // Lets scripts inside the layout use types from these assemblies in the application's
            // bin folder.
            rpt.AddScriptReference(rutaSistema + "\\bin\\SuperADMINISTRADOR.Core.dll");
            rpt.AddScriptReference(rutaSistema + "\\bin\\VelleLio.Base.dll");
            rpt.AddNamedItem("nombreEmpresa", empresa.Nombre);
            XmlReader r = XmlTextReader.Create(strRutaFormatoImpresion + ".rpx");
            rpt.LoadLayout(r);
            rpt.DataSource = documento;
            // The report is run here, so GenerarPdf gets a finished Document.
            rpt.Run(false);
            return rpt;
        }

        private void GenerarPdf(ActiveReport rpt, string strRutaDocumentosEmitidos)
        {
            PdfExport exp = new PdfExport();
            exp.Export(rpt.Document, strRutaDocumentosEmitidos);
            exp.Dispose();
            // The report is disposed too, so callers must not reuse rpt after this call.
            rpt.Dispose();
        }
    }
}
