/*
 * Data-access object for c_MetodoPago entities with int keys; every operation beyond the
 * constructor is inherited from GenericNHibernateDAO.
 */
using VelleLio.Infraestructure.Data;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class c_MetodoPagoDAO : GenericNHibernateDAO<c_MetodoPago, int>, Ic_MetodoPagoDAO
    {
        public c_MetodoPagoDAO(string sf)
            : base(sf)
        {
        }
    }
}
