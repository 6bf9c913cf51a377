namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The metadata of the tax authority's CFDI (report key "MetaDataSAT", Fiscal/ImprimirMetaData, 015
    /// ctrlBusquedaComprobantesMetaData): each CFDI of the screen's search with its issuer, receiver, effect and its amounts
    /// in force and cancelled in the period.
    /// </summary>
    public class rptMetaDataSAT : rptCatalogoColumnas
    {
        public rptMetaDataSAT()
            : base("No. Comprobantes:",
                   "UUID|UUID|1.9",
                   "Emisión|FechaEmision|0.7",
                   "RFC Emisor|RfcEmisor|0.95",
                   "Emisor|NombreEmisor|1.3",
                   "RFC Receptor|RfcReceptor|0.95",
                   "Efecto|EfectoComprobanteRender|0.5",
                   "Vigente|MontoRender|0.7",
                   "Cancelado|MontoCanceladoRender|0.7")
        {
        }
    }
}
