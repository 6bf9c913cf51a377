/*
 * Gives ComisionLineaSaldoAnterior an NHibernate DAO keyed by int. It adds no queries of its own
 * and passes sf straight to GenericNHibernateDAO.
 */
using NHibernate;
using NHibernate.Criterion;

using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class ComisionLineaSaldoAnteriorDAO : GenericNHibernateDAO<ComisionLineaSaldoAnterior, int>, IComisionLineaSaldoAnteriorDAO
    {
        public ComisionLineaSaldoAnteriorDAO(string sf) : base(sf)
        {
        }
    }
}
