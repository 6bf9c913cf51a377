namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The vehicles' maintenance verifier (Vehiculos/VerificadorServiciosMantenimiento, key VerificadorServiciosMantenimiento):
    /// a line per service due (ServiciosVehiculo.ObtenerVehiculosServicios), a column report written here (no file gives
    /// its layout).
    /// </summary>
    public class rptVerificadorServiciosMantenimiento : rptCatalogoColumnas
    {
        public rptVerificadorServiciosMantenimiento()
            : base("Servicios:",
                   "Vehículo|PersonalVehiculoNombre|1.6",
                   "Servicio|ServicioNombre|1.6",
                   "Fecha|Fecha|0.8",
                   "Odómetro|Odometro|0.8",
                   "Recordar|OdometroRecordar|0.7",
                   "Alerta|OdometroAlerta|0.8",
                   "Servicio Km|OdometroServicio|0.8",
                   "Vencido|Estado|0.6")
        {
        }
    }

    /// <summary>
    /// The same verifier for insurance (key VerificadorServiciosSeguro): a line per vehicle whose insurance is due
    /// (ServiciosVehiculo.ObtenerAlertasMantenimientoVehiculosSeguro).
    /// </summary>
    public class rptVerificadorServiciosSeguro : rptCatalogoColumnas
    {
        public rptVerificadorServiciosSeguro()
            : base("Vehículos:",
                   "Vehículo|Descripcion|2",
                   "Placas|Placa|1",
                   "Aseguradora|Seguro|1.8",
                   "Póliza|NumeroPolizaSeguro|1.4",
                   "Vence|Fecha|0.8",
                   "Vencido|Estado|0.6")
        {
        }
    }
}
