namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The names of the Spring objects (Config/objects.xml) that ContabilidadController's SDK actions ask for.
    /// </summary>
    public static class Nombres
    {
        public const string ServiciosBaseDatos = "ServiciosBaseDatos";
        public const string ServiciosCapturaPoliza = "ServiciosCapturaPoliza";
        public const string ServiciosProveedor = "ServiciosProveedor";
    }
}
