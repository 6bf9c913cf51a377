namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The sales cycle's stages and sub-stages printed by Reportes/Visualizador after Crm/GuardarParametrosSubEtapasVentas
    /// (015 CRM/PopupSubEtapas): Entidad "EtapaVenta". One row per sub-stage under its stage, in the stage's order, with
    /// its score, description and whether it asks for interaction.
    /// </summary>
    public class rptEtapaVenta : rptCatalogoColumnas
    {
        public rptEtapaVenta()
            : base("No. SubEtapas:",
                   "Etapa|EtapaClave|0.5",
                   "Nombre|EtapaNombre|1.4",
                   "SubEtapa|SubEtapaClave|0.6",
                   "Nombre|SubEtapaNombre|1.5",
                   "Orden|Orden|0.45",
                   "Puntaje|Puntaje|0.5",
                   "Descripción|Descripcion|2.2",
                   "Interactuar|Interactuar|0.6")
        {
        }
    }
}
