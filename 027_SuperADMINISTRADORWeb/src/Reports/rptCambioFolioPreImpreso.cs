namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The changes of folios to preprinted ones printed by ReportesController.Visualizador (Entidad "CambioFolioPreImpreso",
    /// rows of Configuracion/ImprimirCambiosFolios).
    /// </summary>
    public class rptCambioFolioPreImpreso : rptCatalogoColumnas
    {
        public rptCambioFolioPreImpreso()
            : base("No. Cambios:",
                   "Empresa|EmpresaClave|0.5",
                   "Sucursal|SucursalClave|0.5",
                   "Serie|Serie|0.5",
                   "Folio|Folio|0.7",
                   "Preimpreso|FolioPreImpreso|0.8",
                   "Usuario|UsuarioNombre|1.5",
                   "Fecha|Fecha|0.9",
                   "Comentarios|Comentarios|2.2")
        {
        }
    }
}
