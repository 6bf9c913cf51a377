using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The sales document as the shipping guide and the delivery tracking screens read it (VentaBusqueda, a reduced
    /// view of the sale).
    /// </summary>
    public class ServiciosVentaBusqueda : ServiciosBarraBotones<VentaBusqueda, long>, IServiciosVentaBusqueda
    {
        private readonly IVentaBusquedaDAO _DAO;

        public ServiciosVentaBusqueda(IVentaBusquedaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public VentaBusqueda ObtenerVentaGuia(long id)
        {
            return _DAO.FindById(id);
        }

        public VentaBusqueda ObtenerVentaRastreo(long id)
        {
            return _DAO.FindById(id);
        }
    }
}
