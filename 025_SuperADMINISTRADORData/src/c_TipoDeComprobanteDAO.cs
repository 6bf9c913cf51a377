/*
 * Data-access class for c_TipoDeComprobante entities with int keys. It adds only a constructor
 * that hands its string argument to the generic base.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace SuperADMINISTRADOR.Data
{
    public class c_TipoDeComprobanteDAO : GenericNHibernateDAO<c_TipoDeComprobante, int>,  Ic_TipoDeComprobanteDAO
    {
        public c_TipoDeComprobanteDAO(string sf) : base(sf) { }
    }
}
