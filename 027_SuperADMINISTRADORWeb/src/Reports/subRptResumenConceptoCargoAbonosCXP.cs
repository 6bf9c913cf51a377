namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Catalogue list printed by ReportesController.VisualizadorSL (subreport of rptMovimientosCxp (Entidad "MovimientoCXPDetalle", VERIFICADOR DE MOVIMIENTOS)).
    /// </summary>
    public class subRptResumenConceptoCargoAbonosCXP : rptCatalogoColumnas
    {
        public subRptResumenConceptoCargoAbonosCXP()
            : base("No. Conceptos:",
                   "Concepto|ConceptoCargoAbonoCXP.Clave|0.8",
                   "Nombre|ConceptoCargoAbonoCXP.Nombre|3.5",
                   "Cargos|ImporteCargo|1.4",
                   "Abonos|ImporteAbono|1.4")
        {
        }
    }
}
