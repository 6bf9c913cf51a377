/*
 * DAO for EntidadFederativaSAT keyed by int; it declares no members and forwards its string
 * argument to GenericNHibernateDAO.
 */
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data
{
    public class EntidadFederativaSATDAO : GenericNHibernateDAO<EntidadFederativaSAT, int>, IEntidadFederativaSATDAO
    {
        public EntidadFederativaSATDAO(string sf) : base(sf) { }
    }
}
