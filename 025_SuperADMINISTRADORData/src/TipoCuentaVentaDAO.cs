/*
 * Binds the generic NHibernate base to TipoCuentaVenta with int keys and adds nothing else.
 */
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data
{
    public class TipoCuentaVentaDAO : GenericNHibernateDAO<TipoCuentaVenta, int>, ITipoCuentaVentaDAO
    {
        public TipoCuentaVentaDAO(string sf)
            : base(sf) { }
    }
}
