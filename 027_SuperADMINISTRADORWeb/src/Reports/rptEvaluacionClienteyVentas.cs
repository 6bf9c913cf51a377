namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The evaluation of customers and sales, printed by Ventas/GuardarParametrosEvaluaciondeClientesyVentas (015
    /// EvaluacionClienteyVentas; key EvaluacionClienteyVentas, rows Core's EvaluacionClienteVentas): each document of the
    /// first kinds with the document it came from, the document made from it, what that applies to, its amount and the
    /// request's remarks, as the action's spreadsheet lists them.
    /// </summary>
    public class rptEvaluacionClienteyVentas : rptCatalogoColumnas
    {
        public rptEvaluacionClienteyVentas()
            : base("Documentos:",
                   "Suc.|SucursalClave|0.35",
                   "Cliente|ClienteNombre|1.2",
                   "Tipo 1|TipoDocumentoUnoNombre|0.8",
                   "Documento|SerieDocumentoUno|0.6",
                   "Fecha|FechaEmisionDocumentoUno|0.6",
                   "Origina|SerieOrigina|0.4",
                   "Folio|FolioOrigina|0.4",
                   "Tipo 2|TipoDocumentoDosNombre|0.8",
                   "Documento|SerieDocumentoDos|0.6",
                   "Fecha|FechaEmisionDocumentoDos|0.6",
                   "Importe|ImporteAfecta|0.6|#,##0.00",
                   "Justificación|Justificacion|0.6")
        {
        }
    }
}
