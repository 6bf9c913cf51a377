namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The sales documents' lines printed by Inventarios/ObtenerListaMovimientosOrigenFuenteSubSecuentePorArticulos
    /// (Entidad "DocumentosOrigenFuenteSubSecuente", rows ArticuloDocumentoOrigenFuenteSubSecuente): branch, account,
    /// day, kind of document, the document it was copied from (origin), the document, the article and the quantity moved.
    /// </summary>
    public class rptDocumentosOrigenFuenteSubSecuente : rptCatalogoColumnas
    {
        public rptDocumentosOrigenFuenteSubSecuente()
            : base("Documentos:",
                   "Suc.|SucursalClave|0.35",
                   "Cuenta|CuentaInventarioClave|0.45",
                   "Fecha|FechaEmision|1.1",
                   "Documento|TipoComprobanteNombre|0.9",
                   "Serie Orig.|SerieDocumentoOrigen|0.6",
                   "Folio Orig.|FolioDocumentoOrigen|0.6",
                   "Serie|SerieDocumentoSubSecuente|0.5",
                   "Folio|FolioDocumentoSubSecuente|0.5",
                   "Clave|ArticuloClave|0.6",
                   "Artículo|ArticuloNombre|1.2",
                   "Cantidad|CantidadSubSecuente|0.6")
        {
        }
    }
}
