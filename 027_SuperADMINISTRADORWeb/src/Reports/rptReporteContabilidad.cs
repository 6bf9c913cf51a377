using System;
using System.IO;
using System.Xml;
using DataDynamics.ActiveReports;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// A user-designed accounting report (Contabilidad/GuardarParametroReporteContabilidad, key rptReporteContabilidad): the
    /// layout the screen names (NombreRPX) in Reports\Especiales\Contabilidad, where Contabilidad/ObtenerReportesContabilidad
    /// lists them and DescargarReporteContabilidad zips them. Its data source is the company's connection string
    /// (eo&lt;string&gt;.Value); its scripts see the screen's options as "parametros" (dates, contents, orders, filters, StrWhere).
    /// No layout ships.
    /// </summary>
    public class rptReporteContabilidad : ActiveReport
    {
        public rptReporteContabilidad(rptReporteContabilidadUI parametros)
        {
            AddNamedItem("parametros", parametros);
            using (XmlReader layout = XmlReader.Create(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "Especiales", "Contabilidad", parametros.NombreRPX)))
                LoadLayout(layout);
            for (int i = 0; i < Parameters.Count; i++)
                Parameters[i].PromptUser = false;
        }
    }
}
