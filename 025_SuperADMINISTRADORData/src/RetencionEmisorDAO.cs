/*
 * Gives RetencionEmisor entities, keyed by int, the inherited generic NHibernate data-access
 * operations, with no queries of its own.
 */
namespace SuperADMINISTRADOR.Data
{
    using VelleLio.Infraestructure.Data;
    using NHibernate;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.DataInterfaces;

    public class RetencionEmisorDAO : GenericNHibernateDAO<RetencionEmisor, int>, IRetencionEmisorDAO
    {
        public RetencionEmisorDAO(string sf) : base(sf)
        {
        }
    }
}
