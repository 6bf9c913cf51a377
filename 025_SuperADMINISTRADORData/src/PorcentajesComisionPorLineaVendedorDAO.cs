using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core;
using NHibernate;


namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for PorcentajesComisionPorLineaVendedor entities with int keys, all inherited
    /// from GenericNHibernateDAO.
    /// </summary>
    public class PorcentajesComisionPorLineaVendedorDAO : GenericNHibernateDAO<PorcentajesComisionPorLineaVendedor, int>, IPorcentajesComisionPorLineaVendedorDAO
    {
        public PorcentajesComisionPorLineaVendedorDAO(string sf)
            : base(sf)
        {
        }
    }
}
