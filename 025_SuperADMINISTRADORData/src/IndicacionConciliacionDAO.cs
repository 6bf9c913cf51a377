/*
 * Binds the generic NHibernate data-access base to IndicacionConciliacion with int keys and adds
 * no members.
 */
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class IndicacionConciliacionDAO : GenericNHibernateDAO<SuperADMINISTRADOR.Core.IndicacionConciliacion, int>, IIndicacionConciliacionDAO
    {
        public IndicacionConciliacionDAO(string sf)
            : base(sf) { }
    }
}
