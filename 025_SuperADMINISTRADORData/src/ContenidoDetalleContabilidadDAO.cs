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
    /// Clase de acceso a datos de tipo <see cref="ContenidoDetalleContabilidadDAO"/> asociada a la tabla ContenidoDetalleContabilidad
    /// </summary>
    public class ContenidoDetalleContabilidadDAO : GenericNHibernateDAO<ContenidoDetalleContabilidad, int>, IContenidoDetalleContabilidadDAO
    {
        /// <summary>
        /// The string sf is handed unchanged to the generic base, which owns the session handling;
        /// this class adds no queries of its own and keys the entity by int.
        /// </summary>
        public ContenidoDetalleContabilidadDAO(string sf)
            : base(sf)
        {
        }
    }
}
