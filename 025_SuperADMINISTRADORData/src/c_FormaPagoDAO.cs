/*
 * Data-access object for c_FormaPago entities with int keys; every operation beyond the
 * constructor is inherited from GenericNHibernateDAO.
 */
using VelleLio.Infraestructure.Data;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class c_FormaPagoDAO : GenericNHibernateDAO<c_FormaPago, int>, Ic_FormaPagoDAO
    {
        public c_FormaPagoDAO(string sf)
            : base(sf)
        {
        }
    }
}
