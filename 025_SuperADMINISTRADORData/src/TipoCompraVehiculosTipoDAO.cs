using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using NHibernate;


namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for TipoCompraVehiculosTipo entities with int keys, all inherited from
    /// GenericNHibernateDAO.
    /// </summary>
    public class TipoCompraVehiculosTipoDAO : GenericNHibernateDAO<TipoCompraVehiculosTipo, int>, ITipoCompraVehiculosTipoDAO
    {
        public TipoCompraVehiculosTipoDAO(string sf)
            : base(sf)
        {
        }
    }
}
