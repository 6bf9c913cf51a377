/*
 * Data-access class for ClaseGasto entities keyed by int. It has only a constructor forwarding its
 * string argument to the base.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace SuperADMINISTRADOR.Data
{
    public class ClaseGastoDAO : GenericNHibernateDAO<ClaseGasto, int>,  IClaseGastoDAO
    {
        public ClaseGastoDAO(string sf) : base(sf) { }
    }
}
