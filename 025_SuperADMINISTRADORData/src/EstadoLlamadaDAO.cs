using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// clase de acesso a datos de la entidad EstadoLlamada
    /// </summary>
    public class EstadoLlamadaDAO : GenericNHibernateDAO<EstadoLlamada, int>, IEstadoLlamadaDAO
    {
        /// <summary>
        /// The string names the session factory that the base class resolves for this entity.
        /// </summary>
        public EstadoLlamadaDAO(string sf)
            : base(sf)
        {

        }

	}
}
