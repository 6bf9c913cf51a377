/*
 * Data access for Departamento entities with int keys, adding nothing to the generic NHibernate
 * base; the constructor only forwards sf.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Criterion;

using SuperADMINISTRADOR.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Data
{
    public class DepartamentoDAO : GenericNHibernateDAO<Departamento, int>, IDepartamentoDAO
    {
        public DepartamentoDAO(string sf) : base(sf)
        {
        }
    }
}
