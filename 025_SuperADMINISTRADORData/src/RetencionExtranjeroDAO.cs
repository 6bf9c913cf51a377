using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core;
using NHibernate;


namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for RetencionExtranjero entities with int keys; every operation comes from
    /// GenericNHibernateDAO.
    /// </summary>
    public class RetencionExtranjeroDAO : GenericNHibernateDAO<RetencionExtranjero, int>, IRetencionExtranjeroDAO
    {
        public RetencionExtranjeroDAO(string sf)
            : base(sf)
        {
        }
    }
}
