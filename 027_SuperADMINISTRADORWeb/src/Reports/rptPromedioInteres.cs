namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>An average-interest setting's print (Contabilidad/GuardarParametrosPromedioInteres, key rptPromedioInteres):
    /// its lines as the action lists them, with their kind, option and account.</summary>
    public class rptPromedioInteres : rptCatalogoColumnas
    {
        public rptPromedioInteres()
            : base("Renglones:", "Tipo|TipoNombre|1.3", "Detalle|DetallePromedio|3.0", "Opción|TipoOpcionNombre|1.6", "Cuenta|CuentaDescripcion|1.9")
        {
        }
    }
}
