/*
 * Gives NHibernate data access for PromedioInteresDetalle entities keyed by int, with no members
 * beyond the inherited ones.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class PromedioInteresDetalleDAO : GenericNHibernateDAO<PromedioInteresDetalle, int>, IPromedioInteresDetalleDAO
    {
        public PromedioInteresDetalleDAO(string sf) : base(sf) { }
    }
}
