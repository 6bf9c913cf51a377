/*
 * DAO for ConciliacionSaldos keyed by int; it declares no members and passes its string argument
 * to GenericNHibernateDAO.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class ConciliacionSaldosDAO : GenericNHibernateDAO<ConciliacionSaldos, int>, IConciliacionSaldosDAO
    {
        public ConciliacionSaldosDAO(string sf) : base(sf) { }
    }
}
