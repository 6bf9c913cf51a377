namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The receipt of a customer payment printed by CuentasPorCobrarController.GuardarParametrosReciboPago (Entidad
    /// "ReciboDePago"): each document the payment pays (MovimientoPagoDetalle) with its amount, balance before, credit
    /// and balance left; the title names the payment, its customer and amount.
    /// </summary>
    public class rptReciboDePago : rptCatalogoColumnas
    {
        public rptReciboDePago()
            : base("No. Documentos:",
                   "Documento|SerieFolio|1",
                   "Emisión|FechaEmision|0.9",
                   "Vence|FechaVence|0.9",
                   "Importe|Importe|1",
                   "Saldo Anterior|SaldoAntesAbono|1",
                   "Abono|Abono|1",
                   "Saldo|Saldo|1")
        {
        }
    }
}
