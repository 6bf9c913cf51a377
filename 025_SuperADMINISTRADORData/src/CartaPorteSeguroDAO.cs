using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;

using VelleLio.Infraestructure.Data;

using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Data
{
    //Complementos
    /// <summary>
    /// Clase de acceso a datos de tipo <see cref="CartaPorteSeguroDAO"/> asociada a la tabla CartaPorteSeguro
    /// </summary>
    public class CartaPorteSeguroDAO : GenericNHibernateDAO<CartaPorteSeguro, int>, ICartaPorteSeguroDAO
    {
        /// <summary>
        /// Forwards sf to the generic base; all persistence is inherited with an int key.
        /// </summary>
        public CartaPorteSeguroDAO(string sf)
            : base(sf)
        {
        }
    }
}
