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
    /// Clase de acceso a datos de tipo <see cref="CondicionPlataformaDAO"/> asociada a la tabla CondicionPlataforma
    /// </summary>
    public class CondicionPlataformaDAO : GenericNHibernateDAO<CondicionPlataforma, int>, ICondicionPlataformaDAO
    {
        /// <summary>
        /// Only forwards sf to the base, so persistence for this entity is entirely inherited and
        /// keyed by int.
        /// </summary>
        public CondicionPlataformaDAO(string sf)
            : base(sf)
        {
        }
    }
}
