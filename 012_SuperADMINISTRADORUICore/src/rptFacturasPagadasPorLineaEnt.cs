/*
 * Adds nothing of its own; all members come from rptResumenNetaPorLineaBase.
 */
namespace SuperADMINISTRADOR.UI.Core {
    public class rptFacturasPagadasPorLineaEnt : rptResumenNetaPorLineaBase {

    }
}
