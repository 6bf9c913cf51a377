/*
 * Gives TipoOportunidad entities generic data access by inheriting GenericNHibernateDAO keyed by
 * int, with no members of its own.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class TipoOportunidadDAO : GenericNHibernateDAO<TipoOportunidad, int>, ITipoOportunidadDAO
    {
        public TipoOportunidadDAO(string sf)
            : base(sf)
        {

        }
        
    }
}
