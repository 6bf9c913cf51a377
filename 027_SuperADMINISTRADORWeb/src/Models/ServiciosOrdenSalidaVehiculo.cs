using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The exit orders of the vehicles (the counterpart of ServiciosOrdenEntradaVehiculo).
    /// </summary>
    public class ServiciosOrdenSalidaVehiculo : ServiciosBarraBotones<OrdenSalidaVehiculo, int>, IServiciosOrdenSalidaVehiculo
    {
        private readonly IOrdenSalidaVehiculoDAO _DAO;

        public ServiciosOrdenSalidaVehiculo(IOrdenSalidaVehiculoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>The order with this id (an Int64 key, looked up as one).</summary>
        public OrdenSalidaVehiculo ObtenerOrdenSalidaVehiculosPorId(int id)
        {
            return _DAO.FindByProperties(new[] { "Id" }, (long)id);
        }

        /// <summary>
        /// The order with this key (folio) in the company's branch, or null.
        /// </summary>
        public OrdenSalidaVehiculo BuscarOrdenSalidaVehiculo(long folio, int idEmpresa, int idSucursal)
        {
            return _DAO.FindByProperties(new[] { "Clave", "Empresa.Id", "Sucursal.Id" }, folio, idEmpresa, idSucursal);
        }

        /// <summary>
        /// The order with this key as the start of a new one: a detached copy without its id.
        /// </summary>
        public OrdenSalidaVehiculo BuscarOrdenSalidaVehiculoCopia(long folio, int idEmpresa, int idSucursal)
        {
            OrdenSalidaVehiculo orden = BuscarOrdenSalidaVehiculo(folio, idEmpresa, idSucursal);
            if (orden == null)
            {
                return null;
            }
            OrdenSalidaVehiculo copia = (OrdenSalidaVehiculo)JsonManager.ConvertJsonToObject(typeof(OrdenSalidaVehiculo), JsonManager.ConvertObjectToJSON(orden));
            copia.Id = 0;
            return copia;
        }
    }
}
