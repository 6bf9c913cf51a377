/*
 * Gives ClaseCargoAbonoCuentaPorPagar entities, keyed by int, the inherited generic NHibernate
 * data-access operations, and adds no queries of its own.
 */
namespace SuperADMINISTRADOR.Data
{
    using VelleLio.Infraestructure.Data;
    using NHibernate;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.DataInterfaces;

    public class ClaseCargoAbonoCuentaPorPagarDAO : GenericNHibernateDAO<ClaseCargoAbonoCuentaPorPagar, int>, IClaseCargoAbonoCuentaPorPagarDAO
    {
        public ClaseCargoAbonoCuentaPorPagarDAO(string sf) : base(sf)
        {
        }
    }
}
