namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The visits' list printed by Reportes/Visualizador after Crm/ImpresionVisitas (Entidad "Visita", from 015
    /// CRM/PopupImpresionVisitas): one row per visit as the action reads it (by company, branch, user and date), with
    /// whom it was related to, its contact and reason.
    /// </summary>
    public class rptVisita : rptCatalogoColumnas
    {
        public rptVisita()
            : base("No. Visitas:",
                   "Folio|Folio|0.45",
                   "Fecha|FechayHora|0.95|dd/MM/yyyy HH:mm",
                   "Usuario|Usuario.Nombre|1.0",
                   "Relacionada a|RelacionadaA.Nombre|0.8",
                   "Nombre|NombreRelacion|1.3",
                   "Visita|Nombre|1.3",
                   "Contacto|Contacto|0.8",
                   "Motivo|MotivoVisita.Nombre|0.8")
        {
        }
    }
}
