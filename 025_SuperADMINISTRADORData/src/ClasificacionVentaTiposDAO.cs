/*
 * DAO for ClasificacionVentaTipos keyed by int; all of its operations are inherited from
 * GenericNHibernateDAO, and the constructor only forwards its string.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class ClasificacionVentaTiposDAO : GenericNHibernateDAO<ClasificacionVentaTipos, int>, IClasificacionVentaTiposDAO
    {
        public ClasificacionVentaTiposDAO(string sf) : base(sf) { }
    }
}
