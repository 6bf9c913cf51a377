/*
 * Data-access class for ChequeSucursales entities with int keys. Its sole member forwards the
 * string constructor argument to the generic base.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace SuperADMINISTRADOR.Data
{
    public class ChequeSucursalesDAO : GenericNHibernateDAO<ChequeSucursales, int>,  IChequeSucursalesDAO
    {
        public ChequeSucursalesDAO(string sf) : base(sf) { }
    }
}
