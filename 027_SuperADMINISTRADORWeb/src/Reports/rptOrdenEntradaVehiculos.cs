namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// A vehicle's entry order, printed by Ventas/ImprimirOrdenEntradaVehiculo (015 ControlVehiculos/OrdenEntradaVehiculos;
    /// Entidad "OrdenEntradaVehiculos", Reporte rptOrdenEntradaVehiculos, the one order the screen saved, read by
    /// ServiciosOrdenEntradaVehiculo.ObtenerOrdenEntradaVehiculosPorId): its number and date, vehicle, driver, supplier,
    /// contact and telephone, the work asked and the vehicle's state. The action's title is the order's id, so the layout
    /// names itself above the columns. Written from the order's fields; no file gives its layout.
    /// </summary>
    public class rptOrdenEntradaVehiculos : rptCatalogoColumnas
    {
        public rptOrdenEntradaVehiculos()
            : base("Órdenes:",
                   "Orden|Clave|0.45",
                   "Fecha|Fecha|0.65|dd/MM/yyyy",
                   "Vehículo|Vehiculo.Nombre|1.1",
                   "Chofer|Chofer.Nombre|1.0",
                   "Proveedor|Proveedor.Nombre|1.1",
                   "Contacto|Contacto|0.8",
                   "Teléfono|Telefono|0.7",
                   "Trabajo|ActividadEquipo|0.9",
                   "Estado del Vehículo|EstadoVehiculo|0.9")
        {
            this.groupHeader1.Height = 0.42F;
            foreach (DataDynamics.ActiveReports.ARControl control in this.groupHeader1.Controls)
            {
                var linea = control as DataDynamics.ActiveReports.Line;
                if (linea == null) control.Top += 0.22F;
                else linea.Y1 = linea.Y2 = linea.Y1 + 0.22F;
            }
            this.groupHeader1.Controls.Add(new DataDynamics.ActiveReports.Label
            {
                Name = "lblOrden", Text = "ORDEN DE ENTRADA DE VEHÍCULO", Left = 0.02F, Top = 0F, Width = 4F, Height = 0.2F,
                Style = "font-family: Arial; font-size: 10pt; font-weight: bold"
            });
        }
    }
}
