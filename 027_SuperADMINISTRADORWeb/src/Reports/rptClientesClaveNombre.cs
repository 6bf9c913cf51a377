namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Catalogue list printed by ReportesController.VisualizadorSL (Entidad "Cliente", contenido clave y nombre).
    /// </summary>
    public class rptClientesClaveNombre : rptCatalogoColumnas
    {
        public rptClientesClaveNombre()
            : base("No. Clientes:",
                   "Emp|ClaveEmpresaR|0.4",
                   "Suc|ClaveSucursalR|0.4",
                   "Cliente|Clave|0.8",
                   "Nombre|Nombre|6")
        {
        }
    }
}
