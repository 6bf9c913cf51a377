namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Catalogue list printed by ReportesController.VisualizadorSL (Entidad "Proveedor", contenido clave y nombre).
    /// </summary>
    public class rptProveedoresClaveNombre : rptCatalogoColumnas
    {
        public rptProveedoresClaveNombre()
            : base("No. Proveedores:",
                   "Emp|ClaveEmpresaR|0.4",
                   "Suc|ClaveSucursalR|0.4",
                   "Proveedor|Clave|0.8",
                   "Nombre|Nombre|6")
        {
        }
    }
}
