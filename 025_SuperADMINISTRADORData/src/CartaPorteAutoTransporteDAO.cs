/*
 * Gives CartaPorteAutoTransporte entities, keyed by int, the generic NHibernate data-access
 * operations of the base class.
 */
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Data
{
    public class CartaPorteAutoTransporteDAO : GenericNHibernateDAO<CartaPorteAutoTransporte, int>, ICartaPorteAutoTransporteDAO
    {

        /// <summary>
        /// Only forwards sf to the base constructor.
        /// </summary>
        public CartaPorteAutoTransporteDAO(string sf): base(sf)
        {
            
        }


    }
}
