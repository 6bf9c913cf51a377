/*
 * Gives TipoOperacionComercioExterior entities, keyed by int, the inherited generic NHibernate
 * data-access operations, and declares no queries of its own.
 */
namespace SuperADMINISTRADOR.Data
{
    using VelleLio.Infraestructure.Data;
    using NHibernate;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.DataInterfaces;

    public class TipoOperacionComercioExteriorDAO : GenericNHibernateDAO<TipoOperacionComercioExterior, int>, ITipoOperacionComercioExteriorDAO
    {
        public TipoOperacionComercioExteriorDAO(string sf) : base(sf)
        {
        }
    }
}
