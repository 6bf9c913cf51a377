namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The exit order of a vehicle printed by VentasController.ImprimirOrdenSalidaVehiculo (Entidad
    /// "OrdenSalidaVehiculos"): its folio, dates, supplier contact, activity and the vehicle's state.
    /// </summary>
    public class rptOrdenSalidaVehiculos : rptCatalogoColumnas
    {
        public rptOrdenSalidaVehiculos()
            : base("No. Órdenes:",
                   "Folio|Clave|0.6",
                   "Fecha|Fecha|0.8",
                   "Salida|FechaSalida|0.8",
                   "Entrega|FechaEntrega|0.8",
                   "Contacto|Contacto|1.3",
                   "Teléfono|Telefono|0.9",
                   "Actividad|ActividadEquipo|1.3",
                   "Estado|EstadoVehiculo|1")
        {
        }
    }
}
