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
    /// Clase de acceso a datos de tipo <see cref="ConsumosCombustiblesDetalleDAO"/> asociada a la tabla ConsumosCombustiblesDetalle
    /// </summary>
    public class ConsumosCombustiblesDetalleDAO : GenericNHibernateDAO<ConsumosCombustiblesDetalle, int>, IConsumosCombustiblesDetalleDAO
    {
        /// <summary>
        /// Only forwards sf to the generic base; every load and save for this entity comes from
        /// GenericNHibernateDAO with an int key.
        /// </summary>
        public ConsumosCombustiblesDetalleDAO(string sf)
            : base(sf)
        {
        }
    }
}
