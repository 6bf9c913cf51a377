namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The loyalty cards' list printed by Reportes/Visualizador after Crm/ImprimirRelacionTarjetas (Entidad
    /// "TarjetaDePuntos", from 015 CRM/ProgramaLealtad/PopupImpresionTarjetas): one row per card as the action reads it
    /// (by company, branch and card type), with its holder, phone, e-mail and points balance.
    /// </summary>
    public class rptTarjetaDePuntos : rptCatalogoColumnas
    {
        public rptTarjetaDePuntos()
            : base("No. Tarjetas:",
                   "Sucursal|SucursalNombre|1.0",
                   "Tipo|TipoNombre|1.1",
                   "Tarjeta|Tarjeta|0.9",
                   "Beneficiario|Beneficiario|1.8",
                   "Teléfono|Telefono|0.9",
                   "Correo|Correo|1.5",
                   "Saldo|Saldo|0.6|#,##0")
        {
        }
    }
}
