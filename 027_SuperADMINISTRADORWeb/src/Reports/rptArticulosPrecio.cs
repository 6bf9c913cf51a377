namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Catalogue list printed by ReportesController.VisualizadorSL (Entidad "ArticuloServicio", contenido con precios).
    /// </summary>
    public class rptArticulosPrecio : rptCatalogoColumnas
    {
        public rptArticulosPrecio()
            : base("No. Artículos:",
                   "Emp|ClaveEmpresaR|0.4",
                   "Suc|ClaveSucursalR|0.4",
                   "Clave|Clave|1",
                   "Nombre|Nombre|4.4",
                   "Precio|Precio|1.4")
        {
        }
    }
}
