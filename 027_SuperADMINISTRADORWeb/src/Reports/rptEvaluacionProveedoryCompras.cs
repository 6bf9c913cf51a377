namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The evaluation of suppliers and purchases, printed by Compras/GuardarParametrosEvaluaciondeProveedoresyCompras (015
    /// EvaluacionProveedoryCompras; Entidad "EvaluacionProveedoryCompras", rows Core's EvaluacionProveedorCompras, as
    /// ServiciosCompra.EvaluarProveedoresyComprasporFechadeCumplimiento reads them): each document of the first kind
    /// with the document copied from it, and the one copied from that, each with its date and the days it took.
    /// </summary>
    public class rptEvaluacionProveedoryCompras : rptCatalogoColumnas
    {
        public rptEvaluacionProveedoryCompras()
            : base("Documentos:",
                   "Suc.|SucursalClave|0.3",
                   "Proveedor|ProveedorNombre|1.2",
                   "Tipo 1|TipoDocumentoUnoNombre|0.75",
                   "Documento|SerieDocumentoUno|0.6",
                   "Fecha|FechaEmisionDocumentoUno|0.6",
                   "Tipo 2|TipoDocumentoDosNombre|0.75",
                   "Documento|SerieDocumentoDos|0.6",
                   "Fecha|FechaEmisionDocumentoDos|0.6",
                   "Días|DiasEmisionDocumentoDos|0.3",
                   "Tipo 3|TipoDocumentoTresNombre|0.75",
                   "Documento|SerieDocumentoTres|0.6",
                   "Fecha|FechaEmisionDocumentoTres|0.6",
                   "Días|DiasEmisionDocumentoTres|0.3")
        {
        }
    }
}
