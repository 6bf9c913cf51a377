/*
 * Data-access class for CalificadordeProductoTerminado entities with int keys. It adds just a
 * constructor that passes its string argument on to the generic NHibernate base.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace SuperADMINISTRADOR.Data
{
    public class CalificadordeProductoTerminadoDAO : GenericNHibernateDAO<CalificadordeProductoTerminado, int>,  ICalificadordeProductoTerminadoDAO
    {
        public CalificadordeProductoTerminadoDAO(string sf) : base(sf) { }
    }
}
