/*
 * Gives SubModulo entities, keyed by int, the inherited generic NHibernate data-access operations,
 * with nothing added.
 */
namespace SuperADMINISTRADOR.Data
{
    using VelleLio.Infraestructure.Data;
    using NHibernate;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.DataInterfaces;

    public class SubModuloDAO : GenericNHibernateDAO<SubModulo, int>, ISubModuloDAO
    {
        public SubModuloDAO(string sf) : base(sf)
        {
        }
    }
}
