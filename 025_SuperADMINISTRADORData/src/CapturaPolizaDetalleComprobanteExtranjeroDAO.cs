/*
 * Exposes CapturaPolizaDetalleComprobanteExtranjero entities, keyed by Int32, through the
 * inherited GenericNHibernateDAO operations; the constructor hands sf straight to the base and the
 * class declares nothing further.
 */
using System;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
namespace SuperADMINISTRADOR.Data
{
    public class CapturaPolizaDetalleComprobanteExtranjeroDAO : GenericNHibernateDAO<CapturaPolizaDetalleComprobanteExtranjero, Int32>, ICapturaPolizaDetalleComprobanteExtranjeroDAO
    {
        public CapturaPolizaDetalleComprobanteExtranjeroDAO(String sf)
            :
            base(sf)
        {}

    }
}
