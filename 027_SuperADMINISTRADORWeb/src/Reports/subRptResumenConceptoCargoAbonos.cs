namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Catalogue list printed by ReportesController.VisualizadorSL (subreport of rptMovimientosCxco (Entidad "MovimientoCXCDetalle", VERIFICADOR DE MOVIMIENTOS)).
    /// </summary>
    public class subRptResumenConceptoCargoAbonos : rptCatalogoColumnas
    {
        public subRptResumenConceptoCargoAbonos()
            : base("No. Conceptos:",
                   "Concepto|ConceptoCargoAbonoCXC.Clave|0.8",
                   "Nombre|ConceptoCargoAbonoCXC.Nombre|3.5",
                   "Cargos|ImporteCargo|1.4",
                   "Abonos|ImporteAbono|1.4")
        {
        }
    }
}
