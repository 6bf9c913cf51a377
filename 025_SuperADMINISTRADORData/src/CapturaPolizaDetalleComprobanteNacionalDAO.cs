/*
 * Data-access class for CapturaPolizaDetalleComprobanteNacional entities keyed by int. It declares
 * only a constructor that forwards its string argument to the generic NHibernate base.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace SuperADMINISTRADOR.Data
{
    public class CapturaPolizaDetalleComprobanteNacionalDAO : GenericNHibernateDAO<CapturaPolizaDetalleComprobanteNacional, int>,  ICapturaPolizaDetalleComprobanteNacionalDAO
    {
        public CapturaPolizaDetalleComprobanteNacionalDAO(string sf) : base(sf) { }
    }
}
