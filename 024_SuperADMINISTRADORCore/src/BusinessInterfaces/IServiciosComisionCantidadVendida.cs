/*
 * Declares the service contract for ComisionCantidadVendida records keyed by int, adding a lookup
 * by company and branch and a parameterless call returning one record.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosComisionCantidadVendida : IGenericServices<ComisionCantidadVendida, int>
    {
        ComisionCantidadVendida BuscarComisionCantidadVendida(int idEmpresa, int idSucursal);
        ComisionCantidadVendida BuscarUltimaComisionCantidadVendida();
    }
}
