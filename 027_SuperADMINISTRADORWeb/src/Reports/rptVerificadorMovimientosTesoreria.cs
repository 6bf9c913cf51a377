namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The treasury movements' verifier: a line per movement line (Auxiliar rows of
    /// ServiciosMovimientoTesoreria.ObtenerVerificadorMovimientosTesoreriaSL), printed by Reportes/Visualizador for
    /// Tesoreria/GuardarParametrosVerificadorMovimientosTesoreria.
    /// </summary>
    public class rptVerificadorMovimientosTesoreria : rptCatalogoColumnas
    {
        public rptVerificadorMovimientosTesoreria()
            : base("Movimientos:",
                   "Fecha|FechaEmision|0.75",
                   "Póliza|SerieFolio|0.7",
                   "Cuenta|ClaveCuenta|0.5",
                   "Nombre Cuenta|NombreCuenta|1.4",
                   "Concepto|NombreConcepto|1.3",
                   "Referencia|Referencia|1.3",
                   "Ingreso|ImporteCargo|0.8",
                   "Egreso|ImporteAbono|0.8")
        {
        }
    }
}
