/*
 * Declares services over OrdenSalidaVehiculo entities keyed by int. The id lookup takes an int,
 * while both folio searches take a long folio and share one parameter list.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosOrdenSalidaVehiculo : IGenericServices<OrdenSalidaVehiculo, int>
    {
        OrdenSalidaVehiculo ObtenerOrdenSalidaVehiculosPorId(int id);

        OrdenSalidaVehiculo BuscarOrdenSalidaVehiculo(long folio, int idEmpresa, int idSucursal);

        OrdenSalidaVehiculo BuscarOrdenSalidaVehiculoCopia(long folio, int idEmpresa, int idSucursal);
    }
}
