using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The default values of a new article for a company's branch (as ServiciosPredefinidoCliente for customers).
    /// </summary>
    public class ServiciosPredefinidoArticulo : ServiciosBarraBotones<PredefinidoArticulo, int>, IServiciosPredefinidoArticulo
    {
        private readonly IPredefinidoArticuloDAO _DAO;

        public ServiciosPredefinidoArticulo(IPredefinidoArticuloDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// The defaults of the branch of the kind idTipo, or null when there are none.
        /// </summary>
        public PredefinidoArticulo ObtenerPredefinidos(int idEmpresa, int idSucursal, int idTipo = 1)
        {
            return _DAO.FindByProperties(new[] { "IdEmpresa", "IdSucursal", "IdTipoPredefinidoArticulo" }, idEmpresa, idSucursal, idTipo);
        }
    }
}
