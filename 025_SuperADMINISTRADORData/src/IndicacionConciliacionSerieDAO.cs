/*
 * DAO for IndicacionConciliacionSerie keyed by int; it declares no members of its own and passes
 * its string argument to GenericNHibernateDAO.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class IndicacionConciliacionSerieDAO : GenericNHibernateDAO<IndicacionConciliacionSerie, int>, IIndicacionConciliacionSerieDAO
    {
        public IndicacionConciliacionSerieDAO(string sf) : base(sf) { }
    }
}
