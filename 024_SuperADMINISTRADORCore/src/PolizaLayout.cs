namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// One line of an accounting entry's layout text (ServiciosPolizaGenerar.GenerarPolizaLayout):
    /// every field already formatted as text.
    /// </summary>
    public class PolizaLayout
    {
        public string Empresa { get; set; }
        public string Sucursal { get; set; }
        public string CuentaContable { get; set; }
        public string Mes { get; set; }
        public string TipoPoliza { get; set; }
        public string Numero { get; set; }
        public string Fecha { get; set; }
        public string ConceptoPoliza { get; set; }
        public string ConceptoPolizaDetalle { get; set; }
        public string Movimiento { get; set; }
        public string Importe { get; set; }
        public string Orden { get; set; }
        public string NumeroCheque { get; set; }
        public string UUIDs { get; set; }
    }
}
