/*
 * Declares services over OrdenEntradaVehiculo entities keyed by Int64, so both the id lookup and
 * the folio search take long values.
 */
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosOrdenEntradaVehiculo : IGenericServices<OrdenEntradaVehiculo, Int64>
    {
        OrdenEntradaVehiculo ObtenerOrdenEntradaVehiculosPorId(long id);

        OrdenEntradaVehiculo BuscarOrdenEntradaVehiculo(long folio, int idEmpresa, int idSucursal);
    }
}
