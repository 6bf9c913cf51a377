using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using NHibernate;


namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for c_ClaveUnidad entities with int keys; every operation comes from
    /// GenericNHibernateDAO.
    /// </summary>
    public class c_ClaveUnidadDAO : GenericNHibernateDAO<c_ClaveUnidad, int>, Ic_ClaveUnidadDAO
    {
        public c_ClaveUnidadDAO(string sf)
            : base(sf)
        {
        }
    }
}
