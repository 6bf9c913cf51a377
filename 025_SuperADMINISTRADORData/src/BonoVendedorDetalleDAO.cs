/*
 * Data-access class for BonoVendedorDetalle entities keyed by int. It has only a constructor that
 * passes its string argument to the generic base.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace SuperADMINISTRADOR.Data
{
    public class BonoVendedorDetalleDAO : GenericNHibernateDAO<BonoVendedorDetalle, int>,  IBonoVendedorDetalleDAO
    {
        public BonoVendedorDetalleDAO(string sf) : base(sf) { }
    }
}
