namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The opportunities' follow-up ("SEGUIMIENTO DE OPORTUNIDADES") printed by Reportes/Visualizador after
    /// Crm/GuardarParametrosForecast (015 CRM/PopupImpresionForecast): Entidad "Forecast". One row per opportunity whose
    /// estimated close falls in the period: company and branch, opportunity, customer, grouper, close date, amount,
    /// cost and profit (as the action computes them from the estimated profit %), progress and state.
    /// </summary>
    public class rptForecast : rptCatalogoColumnas
    {
        public rptForecast()
            : base("No. Oportunidades:",
                   "Suc.|SucursalClave|0.35",
                   "Oportunidad|Nombre|1.3",
                   "Cliente|ClienteNombre|1.2",
                   "Agrupador|AgrupadorNombre|0.8",
                   "Cierre|FechaCierre|0.65|dd/MM/yyyy",
                   "Monto|Monto|0.75|#,##0.00",
                   "Costo|Costo|0.75|#,##0.00",
                   "Utilidad|Utilidad|0.75|#,##0.00",
                   "Avance|Avance|0.45",
                   "Estado|EstadoNombre|0.7")
        {
        }
    }
}
