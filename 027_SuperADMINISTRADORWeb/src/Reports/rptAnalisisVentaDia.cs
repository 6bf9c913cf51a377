namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The daily sales analysis printed by Ventas/GuardarParametrosAnalisisVentaDia (Entidad "rptAnalisisVentaDia", rows
    /// AnalisisVentaDiaBase): per payment kind (1 cash, 2 credit), company, branch and currency, the month's sales before
    /// the day, (by salesman when so chosen) the day's sales and returns, the net and final amounts, their share and the sales before VAT.
    /// </summary>
    public class rptAnalisisVentaDia : rptCatalogoColumnas
    {
        public rptAnalisisVentaDia()
            : base("Renglones:",
                   "Pago|PagoA|0.35",
                   "Sucursal|SucursalNombre|1",
                   "Vendedor|VendedorNombre|1",
                   "Saldo ant.|SaldoAnterior|0.7",
                   "Ventas|Ventas|0.7",
                   "Devol.|Devoluciones|0.6",
                   "Venta neta|VentaNeta|0.7",
                   "Saldo final|SaldoFinal|0.7",
                   "%|PorcentajeVenta|0.4",
                   "Día s/IVA|VentaDiariaSI|0.7",
                   "Acum. s/IVA|VentaAcumuladaSI|0.7")
        {
        }
    }
}
