/*
 * Data-access class for OrdenEntradaVehiculo entities keyed by long. It has only a constructor
 * that passes its string argument to the generic base.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace SuperADMINISTRADOR.Data
{
    public class OrdenEntradaVehiculoDAO : GenericNHibernateDAO<OrdenEntradaVehiculo, long>,  IOrdenEntradaVehiculoDAO
    {
        public OrdenEntradaVehiculoDAO(string sf) : base(sf) { }
    }
}
