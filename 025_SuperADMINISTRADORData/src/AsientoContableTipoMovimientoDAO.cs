/*
 * Gives AsientoContableTipoMovimiento entities, keyed by int, the generic NHibernate data-access
 * operations of the base class.
 */
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Data
{
    public class AsientoContableTipoMovimientoDAO : GenericNHibernateDAO<AsientoContableTipoMovimiento, int>, IAsientoContableTipoMovimientoDAO
    {

        /// <summary>
        /// Only forwards sf to the base constructor.
        /// </summary>
        public AsientoContableTipoMovimientoDAO(string sf): base(sf)
        {
            
        }


    }
}
