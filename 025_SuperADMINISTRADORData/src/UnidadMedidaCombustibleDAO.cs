/*
 * Gives UnidadMedidaCombustible entities, keyed by int, the generic NHibernate data-access
 * operations of the base class, adding nothing beyond them.
 */
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Data
{
    public class UnidadMedidaCombustibleDAO :  GenericNHibernateDAO<UnidadMedidaCombustible, int>, IUnidadMedidaCombustibleDAO
    {

        /// <summary>
        /// Only forwards sf to the base constructor.
        /// </summary>
        public UnidadMedidaCombustibleDAO(string sf)
            : base(sf)
        {

        }
    }
}
