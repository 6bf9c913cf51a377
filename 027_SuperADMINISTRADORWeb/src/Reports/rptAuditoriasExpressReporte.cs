namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The express audits' lines printed by Inventarios/GenerarImpresiondeVerificadordeAuditoriasExpress (Entidad
    /// "AuditoriasExpressReporte", rows AuditoriasExpressReporte): branch, account, day, article, unit, the system's stock,
    /// the count, the difference and who counted.
    /// </summary>
    public class rptAuditoriasExpressReporte : rptCatalogoColumnas
    {
        public rptAuditoriasExpressReporte()
            : base("Artículos auditados:",
                   "Suc.|SucursalClave|0.35",
                   "Cuenta|CuentaNombre|1",
                   "Fecha|Fecha|1.1",
                   "Clave|ArticuloClave|0.6",
                   "Artículo|ArticuloNombre|1.3",
                   "Unidad|UnidadNombre|0.5",
                   "Existencia|ExistenciaSistema|0.65",
                   "Conteo|ConteoFisico|0.65",
                   "Diferencia|Diferencia|0.65",
                   "Usuario|Usuario.Nombre|0.8")
        {
        }
    }
}
