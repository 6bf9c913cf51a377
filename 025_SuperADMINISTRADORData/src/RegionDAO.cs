using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core;
using NHibernate;


namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for Region entities with int keys. Every operation comes from
    /// GenericNHibernateDAO; the constructor only forwards sf.
    /// </summary>
    public class RegionDAO : GenericNHibernateDAO<Region, int>, IRegionDAO
    {
        public RegionDAO(string sf)
            : base(sf)
        {
        }

        #region Extended Members
       
        #endregion
    }
}
