using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The SAT data (receipts, cheques, transfers, other payment methods) captured for an accounting entry.
    /// </summary>
    public class ServiciosCapturasSAT : ServiciosBarraBotones<CapturasSAT, long>, IServiciosCapturasSAT
    {
        public ServiciosCapturasSAT(ICapturasSATDAO dao)
            : base(dao)
        {
        }
    }
}
