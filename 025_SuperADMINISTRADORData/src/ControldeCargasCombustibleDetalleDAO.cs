/*
 * Data-access class for ControldeCargasCombustibleDetalle entities with int keys. It declares only
 * a constructor that passes its string argument to the generic NHibernate base.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace SuperADMINISTRADOR.Data
{
    public class ControldeCargasCombustibleDetalleDAO : GenericNHibernateDAO<ControldeCargasCombustibleDetalle, int>,  IControldeCargasCombustibleDetalleDAO
    {
        public ControldeCargasCombustibleDetalleDAO(string sf) : base(sf) { }
    }
}
