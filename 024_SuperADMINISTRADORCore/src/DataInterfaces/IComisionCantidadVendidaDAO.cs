/*
 * Declares data access for ComisionCantidadVendida, adding a lookup by company and branch and a
 * parameterless BuscarUltima lookup; both return one entity.
 */
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IComisionCantidadVendidaDAO : IGenericDAO<ComisionCantidadVendida, int>
    {
        ComisionCantidadVendida BuscarComisionCantidadVendida(int idEmpresa, int idSucursal);
        ComisionCantidadVendida BuscarUltimaComisionCantidadVendida();
    }
}
