namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The articles returned from the mobile deliveries against those delivered, printed by
    /// Ventas/GenerarImpresiondeVerificadordeDevoluciones (015 ConsultaFirmasdeRecibidoPorDocumento; key DevolucionesPorMovil,
    /// report rptComparativoEntregadoDevolucionPorMovil, rows Core's ArticuloDevolucionMovil in the order the screen chose):
    /// the document, customer, article, quantities delivered and returned, driver, where it was handed over and the reason.
    /// </summary>
    public class rptComparativoEntregadoDevolucionPorMovil : rptCatalogoColumnas
    {
        public rptComparativoEntregadoDevolucionPorMovil()
            : base("Devoluciones:",
                   "Serie|Serie|0.35",
                   "Folio|Folio|0.5",
                   "Emisión|FechaEmision|0.6|dd/MM/yyyy",
                   "Devolución|FechaDevolucion|0.6|dd/MM/yyyy",
                   "Cliente|NombreCliente|1.0",
                   "Artículo|NombreArticulo|1.1",
                   "Entregada|CantidadEntregada|0.6|#,##0.00",
                   "Devuelta|CantidadDevuelta|0.6|#,##0.00",
                   "Chofer|NombreChofer|0.8",
                   "Entregado en|NombreEntgregadoEn|0.7",
                   "Motivo|NombreMotivoDevolucion|0.7")
        {
        }
    }
}
