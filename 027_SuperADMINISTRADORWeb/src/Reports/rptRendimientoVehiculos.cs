namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The vehicles' fuel yield printed by Reportes/Visualizador after Vehiculos/ObtenerRendimientoVehiculo (015
    /// Ventas/ControlVehiculos/RendimientoVehiculo): Entidad "RendimientoVehiculos". One row per fuel voucher (and per
    /// consumption when the loads' detail is asked) as the action computes it: odometer, distance since the last one,
    /// litres, cost, yield and the vehicle's accumulated cost and distance.
    /// </summary>
    public class rptRendimientoVehiculos : rptCatalogoColumnas
    {
        public rptRendimientoVehiculos()
            : base("No. Movimientos:",
                   "Vehículo|VehiculoClave|0.45",
                   "Nombre|VehiculoNombre|1.3",
                   "Fecha|Fecha|0.65|dd/MM/yyyy",
                   "Odómetro|Odometro|0.6",
                   "Anterior|OdometroAnterior|0.6",
                   "Recorrido|DistanciaRecorrida|0.6",
                   "Cantidad|Cantidad|0.6|#,##0.00",
                   "Costo|Costo|0.6|#,##0.00",
                   "Rendimiento|Rendimiento|0.65|#,##0.00",
                   "Costo acum.|CostoAcum|0.7|#,##0.00",
                   "Rec. acum.|DistanciaRecorridaAcum|0.6")
        {
        }
    }
}
