namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// The kinds of sales document by their key (tblTiposDocumentos.clave, which the sales code compares): 30 invoice,
    /// 31 invoice for other services, 21 delivery note, 40 charge to receivables.
    /// </summary>
    public enum ETiposComprobantesVentaDTO
    {
        Remision = 21,
        Factura = 30,
        FacturaOtrosServ = 31,
        CtasPorCobrar = 40
    }
}
