namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The evaluation of how purchase documents were supplied, printed by Compras/GuardarParametrosEvaluaciondeSurtidoDeComprobantesyCompras
    /// (015 EvaluaciónSurtidoComprobantesCompra; Entidad "EvaluacionSurtidoCompronatesCompras", rows Core's
    /// EvaluacionSurtidoComprobanteCompras, as ServiciosCompra.EvaluacionSurtidoComprobantesCompras reads them): each
    /// document with its supplier, its date and delivery date, the document copied from it with its branch and date, and
    /// the days between them.
    /// </summary>
    public class rptEvaluacionSurtidoCompronatesCompras : rptCatalogoColumnas
    {
        public rptEvaluacionSurtidoCompronatesCompras()
            : base("Documentos:",
                   "Proveedor|ProveedorNombre|1.4",
                   "Tipo|TipoDocumentoUnoNombre|0.9",
                   "Documento|SerieDocumentoUno|0.7",
                   "Fecha|FechaEmisionDocumentoUno|0.75",
                   "Entrega|FechaEntrega|0.75",
                   "Suc.|SucursalClave|0.3",
                   "Surtido con|TipoDocumentoDosNombre|0.9",
                   "Documento|SerieDocumentoDos|0.7",
                   "Fecha|FechaEmisionDocumentoDos|0.75",
                   "Días|DiasEmisionDocumentoDos|0.35")
        {
        }
    }
}
