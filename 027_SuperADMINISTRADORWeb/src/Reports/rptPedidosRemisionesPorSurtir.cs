namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The orders and delivery notes pending to supply, printed by Ventas/GuardarParametrosComprobantesPendientesSurtir
    /// (key PedidosRemisionesPorSurtir): document, customer, article, quantities asked, supplied and pending.
    /// </summary>
    public class rptPedidosRemisionesPorSurtir : rptCatalogoColumnas
    {
        public rptPedidosRemisionesPorSurtir()
            : base("Renglones:",
                   "Comprobante|SerieFolio|0.9",
                   "Fecha|FechaEmision|0.9|dd/MM/yyyy",
                   "Cliente|ClienteNombre|1.6",
                   "Articulo|ClaveArticulo|0.7",
                   "Descripcion|Descripcion|1.6",
                   "Solicitado|Solicitado|0.6",
                   "Entregado|Entregado|0.6",
                   "Pendiente|Pendiente|0.6",
                   "Importe|ImportePendiente|0.7")
        {
        }
    }
}
