namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Catalogue list printed by ReportesController.VisualizadorSL (Entidad "ArticuloServicio", contenido clave y nombre (RptIdClaveNombreArticulo rows)).
    /// </summary>
    public class rptClaveNombreArticulos : rptCatalogoColumnas
    {
        public rptClaveNombreArticulos()
            : base("No. Artículos:",
                   "Emp|ClaveEmpresa|0.4",
                   "Suc|ClaveSucursal|0.4",
                   "Clave|Clave|1",
                   "Nombre|Nombre|3.6",
                   "Empresa|NombreEmpresa|1.2",
                   "Sucursal|NombreSucursal|1.2")
        {
        }
    }
}
