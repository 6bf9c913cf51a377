namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The customer's history printed by Ventas/GuardarParametrosHistoricoCliente (Entidad "HistoricoCliente", rows
    /// HistoricoCliente): each article bought, by customer, date and document.
    /// </summary>
    public class rptHistoricoCliente : rptCatalogoColumnas
    {
        public rptHistoricoCliente()
            : base("Renglones:",
                   "Cliente|ClienteNombre|1.5",
                   "Emisión|Emision|0.8",
                   "Documento|SerieFolio|0.8",
                   "Artículo|ArticuloClave|0.7",
                   "Nombre|ArticuloNombre|1.5",
                   "Cantidad|Cantidad|0.7",
                   "Unidad|UnidadMedida|0.6",
                   "Precio|PrecioBase|0.8",
                   "Descuento|Descuento|0.6")
        {
        }
    }
}
