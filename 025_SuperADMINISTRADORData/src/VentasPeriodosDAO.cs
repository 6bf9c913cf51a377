/*
 * Data access for VentasPeriodos entities with int keys; the generic NHibernate base supplies
 * every operation.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data
{
    public class VentasPeriodosDAO : GenericNHibernateDAO<VentasPeriodos, int>, IVentasPeriodosDAO
    {
        public VentasPeriodosDAO(string sf) : base(sf) { }
    }
}
