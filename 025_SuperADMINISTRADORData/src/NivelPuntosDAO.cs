/*
 * Gives NivelPuntos entities, keyed by int, the inherited GenericNHibernateDAO operations behind
 * INivelPuntosDAO.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class NivelPuntosDAO : VelleLio.Infraestructure.Data.GenericNHibernateDAO<NivelPuntos, int>, INivelPuntosDAO
    {
        public NivelPuntosDAO(string sf) : base(sf){}
    }
}
