namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Kind of voucher of a receivables line in the income report (InformeIngreso.TipoComp): an invoice or a
    /// payment (abono).
    /// </summary>
    public enum TipoComprobanteMovimientoCXC
    {
        Factura = 1,
        Abono = 2
    }
}
