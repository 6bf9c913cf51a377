namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The vehicles' yearly comparative (Vehiculos/VehiculoAnualizado, key VehiculoAnualizado): a line per vehicle and
    /// month with its fuel purchases of both years and their difference (ServiciosVehiculo.VehiculoAnualizado), a column
    /// report written here (no file gives its layout).
    /// </summary>
    public class rptVehiculoAnualizado : rptCatalogoColumnas
    {
        public rptVehiculoAnualizado()
            : base("Meses:",
                   "Vehículo|NombreVehiculo|1.8",
                   "Concepto|NombreDetalle|1",
                   "Mes|Mes|0.9",
                   "Año|Anio1|0.4",
                   "Importe|ComprasAnio1|0.8",
                   "Año|Anio2|0.4",
                   "Importe|ComprasAnio2|0.8",
                   "Diferencia|DiferenciaPesos|0.8",
                   "%|DiferenciaPorcentaje|0.5")
        {
        }
    }
}
