namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The audit of the prices authorised on sales' lines, printed by ReportesController.Visualizador after
    /// Ventas/GuardarParametrosAuditoriaDescuentos (Entidad "AuditoriaDescuentosVentas", 015 Ventas/Autorizacion/AuditoriaDescuentos):
    /// one row per logged line (BitacoraControlDescuentoImprimir).
    /// </summary>
    public class rptAuditoriaDescuentosVentas : rptCatalogoColumnas
    {
        public rptAuditoriaDescuentosVentas()
            : base("No. Registros:",
                   "Emp|EmpresaClave|0.3",
                   "Suc|SucursalClave|0.3",
                   "Comp|ComprobanteClave|0.35",
                   "Folio|SerieFolio|0.55",
                   "Fecha|Fecha|0.65|dd/MM/yyyy",
                   "Cliente|ClienteNombre|1.3",
                   "Elaboró|ElaboraNombre|1.0",
                   "Autorizó|UsuarioAutoriza.Nombre|0.8",
                   "Artículo|Articulo.Nombre|0.9",
                   "Anterior|PrecioAnterior|0.55|#,##0.00",
                   "Nuevo|PrecioNuevo|0.55|#,##0.00",
                   "Diferencia|Diferencia|0.55|#,##0.00")
        {
        }
    }
}
