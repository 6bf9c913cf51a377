/*
 * Gives TipoEmisor entities generic data access by inheriting GenericNHibernateDAO keyed by int,
 * with no members of its own.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class TipoEmisorDAO : GenericNHibernateDAO<TipoEmisor, int>, ITipoEmisorDAO
    {
        public TipoEmisorDAO(string sf)
            : base(sf)
        {

        }
        
    }
}
