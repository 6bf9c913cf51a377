/*
 * DAO for EstadoOrdenDeServicio keyed by int; all of its behaviour is inherited, and the
 * constructor passes its string to GenericNHibernateDAO.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class EstadoOrdenDeServicioDAO : GenericNHibernateDAO<EstadoOrdenDeServicio, int>, IEstadoOrdenDeServicioDAO
    {
        public EstadoOrdenDeServicioDAO(string sf) : base(sf) { }
    }
}
