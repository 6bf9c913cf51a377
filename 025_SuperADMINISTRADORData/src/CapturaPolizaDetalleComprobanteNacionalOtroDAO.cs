/*
 * Data access for CapturaPolizaDetalleComprobanteNacionalOtro with integer keys. It adds no
 * members to the generic NHibernate DAO, so every operation comes from the base, which receives
 * the sf string in the constructor.
 */
using System.Web;
using System.Web.Caching;
using NHibernate;
using NHibernate.Context;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core;

using VelleLio.Base.Excepciones;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Descripción breve de CapturaPolizaDetalleComprobanteNacionalOtroDAO
    /// </summary>
    public class CapturaPolizaDetalleComprobanteNacionalOtroDAO : GenericNHibernateDAO<CapturaPolizaDetalleComprobanteNacionalOtro, int>, ICapturaPolizaDetalleComprobanteNacionalOtroDAO
    {
        public CapturaPolizaDetalleComprobanteNacionalOtroDAO(string sf)
            : base(sf)
        {
        }
    }
}
