/*
 * ReporteCuentaPorCobrar rows keyed by int are served by inherited GenericNHibernateDAO members,
 * and the constructor only hands sf to the base.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class ReporteCuentaPorCobrarDAO : GenericNHibernateDAO<ReporteCuentaPorCobrar, int>, IReporteCuentaPorCobrarDAO
    {
        public ReporteCuentaPorCobrarDAO(string sf)
            : base(sf)
        {
        }
    }
}
