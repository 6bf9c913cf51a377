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
    /// Clase de acceso a datos de tipo <see cref="CalculoModeloAsignacionConfiguracionDAO"/> asociada a la tabla CalculoModeloAsignacionConfiguracion
    /// </summary>
    public class CalculoModeloAsignacionConfiguracionDAO : GenericNHibernateDAO<CalculoModeloAsignacionConfiguracion, int>, ICalculoModeloAsignacionConfiguracionDAO
    {
        /// <summary>
        /// Hands sf unchanged to the generic base; this class adds nothing beyond the entity type
        /// and its int key.
        /// </summary>
        public CalculoModeloAsignacionConfiguracionDAO(string sf)
            : base(sf)
        {
        }
    }
}
