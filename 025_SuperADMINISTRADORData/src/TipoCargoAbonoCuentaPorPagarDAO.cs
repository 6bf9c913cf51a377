using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using NHibernate;


namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for TipoCargoAbonoCuentaPorPagar entities with int keys. All operations come
    /// from GenericNHibernateDAO; the constructor only forwards sf.
    /// </summary>
    public class TipoCargoAbonoCuentaPorPagarDAO : GenericNHibernateDAO<TipoCargoAbonoCuentaPorPagar, int>, ITipoCargoAbonoCuentaPorPagarDAO
    {
        public TipoCargoAbonoCuentaPorPagarDAO(string sf)
            : base(sf)
        {
        }

        #region Extended Members
        #endregion
    }
}
