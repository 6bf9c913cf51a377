using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using NHibernate;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Storage for nationalities; generic create, read, update and delete only.
    /// </summary>
    public class NacionalidadDAO : GenericNHibernateDAO<Nacionalidad, int>, INacionalidadDAO
    {
        public NacionalidadDAO(string sf)
            : base(sf)
        {
        }
    }
}
