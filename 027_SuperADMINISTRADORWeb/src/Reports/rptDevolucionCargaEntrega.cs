namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The material returned from the delivery loads, printed by Ventas/GuardarParametrosDevolucionCargaEntrega (015
    /// VerificadorDevolucionesCargaEntrega; key DevolucionCargaEntrega, rows Core's rptDevolucionCargaEntrega): the return,
    /// its invoice and remission, customer, article, quantity, reason, vehicle and driver.
    /// </summary>
    public class rptDevolucionCargaEntrega : rptCatalogoColumnas
    {
        public rptDevolucionCargaEntrega()
            : base("Devoluciones:",
                   "Devolución|SerieFolio|0.8",
                   "Fecha|Fecha|0.8|dd/MM/yyyy",
                   "Factura|SerieFolioOrigen|0.8",
                   "Remisión|SerieFolioRemision|0.8",
                   "Cliente|ClienteNombre|1.6",
                   "Artículo|NombreArticulo|1.4",
                   "Cantidad|Cantidad|0.7|#,##0.00",
                   "Motivo|MotivoNombre|1.2",
                   "Vehículo|VehiculoNombre|1.2",
                   "Chofer|ChoferNombre|1.2")
        {
        }
    }
}
