namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The payment schedule of a loan printed by ServiciosPrestamo.ImprimirPrestamoFotografia (Entidad
    /// "PrestamoFotografia", rows rptPrestamoEnt): each period's date, amount, interest, total and balance.
    /// </summary>
    public class rptPrestamoFotografia : rptCatalogoColumnas
    {
        public rptPrestamoFotografia()
            : base("No. Pagos:",
                   "Préstamo|PrestamoClave|0.7",
                   "Nombre|PrestamoNombre|2",
                   "Fecha|Fecha|0.9",
                   "Importe|Importe|1",
                   "Interés|Interes|0.9",
                   "Total|TotalPagar|1",
                   "Saldo|Saldo|1")
        {
        }
    }
}
