namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// A branch's cash close of a day printed by Ventas/GuardarParametrosCorteCajaGeneralPorSucursal (key
    /// CorteCajaGeneralSucursal, one CorteCajaGeneralSucursal): the amount to pay in cash, the credit, what was handed
    /// over (cash, terminals, partial deliveries and in all) and the close's legend.
    /// </summary>
    public class rptCorteCajaGeneralSucursal : rptCatalogoColumnas
    {
        public rptCorteCajaGeneralSucursal()
            : base("Sucursales:",
                   "Sucursal|Sucursal.Nombre|1.3",
                   "Total contado|TotalPagarContado|0.9|#,##0.00",
                   "Credito|TotalDeCredito|0.8|#,##0.00",
                   "Efectivo|Efectivo|0.8|#,##0.00",
                   "Terminales|SumaTerminales|0.8|#,##0.00",
                   "Entregas|EntregasParciales|0.8|#,##0.00",
                   "Entregado|TotalEntregado|0.8|#,##0.00",
                   "Resultado|LeyendaFinal|1.6")
        {
        }
    }
}
