/*
 * Gives TipoOpcionPromedioInteres entities, keyed by int, the generic NHibernate data-access
 * operations of the base class, adding nothing beyond them.
 */
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Data
{
    public class TipoOpcionPromedioInteresDAO : GenericNHibernateDAO<TipoOpcionPromedioInteres, int>, ITipoOpcionPromedioInteresDAO
    {
        /// <summary>
        /// Only forwards sf to the base constructor.
        /// </summary>
        public TipoOpcionPromedioInteresDAO(string sf): base(sf)
        {
            
        }


    }
}
