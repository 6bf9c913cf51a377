/*
 * Gives int-keyed EstadoSoporteTecnico the inherited GenericNHibernateDAO operations, with a
 * constructor that forwards sf and holds no state.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class EstadoSoporteTecnicoDAO : GenericNHibernateDAO<EstadoSoporteTecnico, int>, IEstadoSoporteTecnicoDAO
    {
        public EstadoSoporteTecnicoDAO(string sf)
            :base(sf)
        {
        }
    }
}
