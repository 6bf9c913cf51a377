/*
 * Gives ConductoEntrega records with int keys the generic NHibernate data access and adds nothing
 * else.
 */
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class ConductoEntregaDAO:GenericNHibernateDAO<Core.ConductoEntrega,int>,IConductoEntregaDAO
    {
        public ConductoEntregaDAO(string sf)
            : base(sf) { }
    }
}
