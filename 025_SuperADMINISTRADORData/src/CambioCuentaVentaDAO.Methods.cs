/*
 * Data access for CambioCuentaVenta entities with int keys, adding nothing to the generic
 * NHibernate base; the constructor only forwards sf.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using NHibernate;
using NHibernate.Criterion;

using SuperADMINISTRADOR.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Data
{
    public class CambioCuentaVentaDAO : GenericNHibernateDAO<CambioCuentaVenta, int>, ICambioCuentaVentaDAO
    {
        public CambioCuentaVentaDAO(string sf) : base(sf)
        {
        }
    }
}
