/*
 * Data-access class for FiltrosDetalleCuentaPorCobrar entities keyed by int. It adds nothing to
 * GenericNHibernateDAO and only passes the sf string to the base constructor.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data
{
    public class FiltrosDetalleCuentaPorCobrarDAO : GenericNHibernateDAO<FiltrosDetalleCuentaPorCobrar, int>, IFiltrosDetalleCuentaPorCobrarDAO
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sf">Session Factory</param>
        public FiltrosDetalleCuentaPorCobrarDAO(string sf)
            : base(sf)
        {
        }
    }
}
