using System;
using System.IO;
using System.Xml;
using DataDynamics.ActiveReports;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// A user-designed receivables report (CuentasPorCobrar/GuardarParametroReporteCuentaPorCobrar, key rptReporteCuentaPorCobrar):
    /// the layout the screen names (NombreRPX) in Reports\Especiales\CuentasPorCobrar, where the screen lists and downloads them.
    /// Its data source is the company's connection string (eo&lt;string&gt;.Value); its scripts see the screen's options as
    /// "parametros" (dates, contents, orders, filters and their SQL, StrWhere). No layout ships.
    /// </summary>
    public class rptReporteCuentaPorCobrar : ActiveReport
    {
        public rptReporteCuentaPorCobrar(rptReporteCuentaPorCobrarUI parametros)
        {
            AddNamedItem("parametros", parametros);
            using (XmlReader layout = XmlReader.Create(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "Especiales", "CuentasPorCobrar", parametros.NombreRPX)))
                LoadLayout(layout);
            for (int i = 0; i < Parameters.Count; i++)
                Parameters[i].PromptUser = false;
        }
    }
}
