/*
 * Gives ReferenciaComision an NHibernate DAO keyed by int. It inherits all behaviour from
 * GenericNHibernateDAO and passes sf through unchanged.
 */
using NHibernate;
using NHibernate.Criterion;

using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class ReferenciaComisionDAO : GenericNHibernateDAO<ReferenciaComision, int>, IReferenciaComisionDAO
    {
        public ReferenciaComisionDAO(string sf)
            : base(sf)
        {
        }
    }
}
