/*
 * Gives GrupoTipo entities, keyed by int, the inherited GenericNHibernateDAO operations via
 * IGrupoTipoDAO.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class GrupoTipoDAO : VelleLio.Infraestructure.Data.GenericNHibernateDAO<GrupoTipo, int>, IGrupoTipoDAO
    {
        public GrupoTipoDAO(string sf) : base(sf){}
    }
}
