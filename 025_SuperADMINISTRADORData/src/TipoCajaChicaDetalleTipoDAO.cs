/*
 * Data-access object for TipoCajaChicaDetalleTipo entities with int keys; every operation beyond
 * the constructor is inherited from GenericNHibernateDAO.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class TipoCajaChicaDetalleTipoDAO : GenericNHibernateDAO<TipoCajaChicaDetalleTipo, int>, ITipoCajaChicaDetalleTipoDAO
    {
        public TipoCajaChicaDetalleTipoDAO(string sf)
            : base(sf)
        {}
    }
}
