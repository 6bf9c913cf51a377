using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The invoices a credit note relates to (saved with the note by ServiciosVenta).
    /// </summary>
    public class ServiciosVentaNotaCreditoRelacionada : ServiciosBarraBotones<VentaNotaCreditoRelacionada, int>, IServiciosVentaNotaCreditoRelacionada
    {
        public ServiciosVentaNotaCreditoRelacionada(IVentaNotaCreditoRelacionadaDAO dao)
            : base(dao)
        {
        }
    }
}
