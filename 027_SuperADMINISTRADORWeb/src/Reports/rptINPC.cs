namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The consumer price index (report key "INPC", Contabilidad/GuardarParametrosINPC, 015 PopupImpresionINPC): each
    /// year of the filter with its twelve monthly values.
    /// </summary>
    public class rptINPC : rptCatalogoColumnas
    {
        public rptINPC()
            : base("No. Años:",
                   "Año|Clave|0.45", "Enero|Enero|0.55", "Febrero|Febrero|0.55", "Marzo|Marzo|0.55", "Abril|Abril|0.55",
                   "Mayo|Mayo|0.55", "Junio|Junio|0.55", "Julio|Julio|0.55", "Agosto|Agosto|0.55", "Septiembre|Septiembre|0.6",
                   "Octubre|Octubre|0.55", "Noviembre|Noviembre|0.6", "Diciembre|Diciembre|0.6")
        {
        }
    }
}
