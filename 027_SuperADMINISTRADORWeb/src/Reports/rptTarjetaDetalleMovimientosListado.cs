namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The loyalty cards' movements verifier printed by Reportes/Visualizador after
    /// Crm/GenerarImpresiondeVerificadordeMovimientosdeTarjeta (015 CRM/ProgramaLealtad/VerificadordeMovimientosdeTarjeta):
    /// Entidad "TarjetaDetalleMovimientosListado". One row per movement line of the card: folio, date, article, quantity,
    /// points earned (abono) or redeemed (cargo) and the card's balance.
    /// </summary>
    public class rptTarjetaDetalleMovimientosListado : rptCatalogoColumnas
    {
        public rptTarjetaDetalleMovimientosListado()
            : base("No. Movimientos:",
                   "Tarjeta|TarjetaCodigo|0.8",
                   "Nombre|TarjetaNombre|1.1",
                   "Folio|Folio|0.45",
                   "Fecha|Fecha|0.65|dd/MM/yyyy",
                   "Artículo|ArticuloClave|0.6",
                   "Descripción|ArticuloNombre|1.3",
                   "Cantidad|Cantidad|0.55|#,##0.00",
                   "Abono|CantidadAbono|0.55|#,##0.00",
                   "Cargo|CantidadCargo|0.55|#,##0.00",
                   "Puntos|TotalPuntos|0.55|#,##0.00",
                   "Saldo|TarjetaSaldo|0.5")
        {
        }
    }
}
