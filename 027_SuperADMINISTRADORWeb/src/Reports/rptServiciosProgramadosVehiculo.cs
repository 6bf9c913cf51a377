namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// A vehicle's schedule of services (Ventas/ImprimirProgramaServiciosVehiculo, key ServiciosProgramadosVehiculo): a
    /// line per scheduled service (ServicioProgramadoDetalle) due in the screen's dates, a column report written here (no
    /// file gives its layout; rptServicioVehiculoRpt lists the services' catalogue, whose fields a schedule has not).
    /// </summary>
    public class rptServiciosProgramadosVehiculo : rptCatalogoColumnas
    {
        public rptServiciosProgramadosVehiculo()
            : base("Servicios:",
                   "Vehículo|Vehiculo.Nombre|1.5",
                   "Servicio|TipoServicio.Nombre|1.5",
                   "Frecuencia|FrecuenciaString|1.6",
                   "Último|UltimoServicio|0.8",
                   "Siguiente|FechaSiguienteServicio|0.8",
                   "Odómetro|OdometroServicio|0.7",
                   "Costo|Costo|0.7")
        {
        }
    }
}
