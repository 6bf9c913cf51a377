/*
 * Binds the generic NHibernate data-access base to EstadoOportunidad with int keys and adds no
 * members.
 */
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data
{
    public class EstadoOportunidadDAO : GenericNHibernateDAO<EstadoOportunidad, int>, IEstadoOportunidadDAO
    {
        public EstadoOportunidadDAO(string sf)
            : base(sf) { }
    }
}
