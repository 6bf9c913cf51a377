using System;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The conversion VentasController's sales summaries (VentasController.36) call on their totals: Convert.ToDecimal.
    /// </summary>
    public static class ExtensionesNumericas
    {
        public static decimal ToDecimal(this object valor)
        {
            return Convert.ToDecimal(valor);
        }
    }
}
