/*
 * Gives TipoReposicionXml entities, keyed by int, the inherited generic NHibernate data-access
 * operations, with no queries of its own.
 */
namespace SuperADMINISTRADOR.Data
{
    using VelleLio.Infraestructure.Data;
    using NHibernate;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.DataInterfaces;

    public class TipoReposicionXmlDAO : GenericNHibernateDAO<TipoReposicionXml, int>, ITipoReposicionXmlDAO
    {
        public TipoReposicionXmlDAO(string sf) : base(sf)
        {
        }
    }
}
