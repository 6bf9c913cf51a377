/*
 * Gives NHibernate data access for TipoServicioOrdenTrabajo entities keyed by int, with no members
 * beyond the inherited ones.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class TipoServicioOrdenTrabajoDAO : GenericNHibernateDAO<TipoServicioOrdenTrabajo, int>, ITipoServicioOrdenTrabajoDAO
    { 

        public TipoServicioOrdenTrabajoDAO(string sf) : base(sf) { }
    }
}
