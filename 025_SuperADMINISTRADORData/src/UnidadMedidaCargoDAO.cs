/*
 * Gives UnidadMedidaCargo entities generic data access by inheriting GenericNHibernateDAO keyed by
 * int, with no queries of its own.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class UnidadMedidaCargoDAO : GenericNHibernateDAO<UnidadMedidaCargo, int>, IUnidadMedidaCargoDAO
    {
        public UnidadMedidaCargoDAO(string sf)
            : base(sf)
        {

        }
        
    }
}
