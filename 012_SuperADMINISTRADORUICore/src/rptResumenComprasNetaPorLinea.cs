/*
 * Declares the purchases net-summary-by-line report as a subclass that adds nothing to
 * rptResumenNetaPorLineaBase.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class rptResumenComprasNetaPorLinea : rptResumenNetaPorLineaBase
    {
        public rptResumenComprasNetaPorLinea()
            : base()
        { }
    }
}
