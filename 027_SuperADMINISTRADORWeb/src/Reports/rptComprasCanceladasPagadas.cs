namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The purchases cancelled after being paid, printed by Compras/ImprimirComprasCanceladasPagadas (Entidad
    /// "ComprasCanceladasPagadas", rows CompraCanceladaPagada): the document, its supplier, its dates, total and what was paid.
    /// </summary>
    public class rptComprasCanceladasPagadas : rptCatalogoColumnas
    {
        public rptComprasCanceladasPagadas()
            : base("Compras:",
                   "Suc.|ClaveSucursal|0.4",
                   "Comprobante|SerieFolio|0.9",
                   "Proveedor|NombreProveedor|1.8",
                   "Emisión|FechaEmision|0.7|dd/MM/yyyy",
                   "Cancelación|FechaCancelacion|0.7|dd/MM/yyyy",
                   "Total|Total|0.8|#,##0.00",
                   "Pagado|ImportePagado|0.8|#,##0.00",
                   "Factura|FolioFactura|0.7",
                   "Otro cargo|FolioOtroCargo|0.7")
        {
        }
    }
}
