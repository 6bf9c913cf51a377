/*
 * Declares the contract for DestinoForaneo keyed by int, adding lookup by company and branch.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosDestinoForaneo : IGenericServices<DestinoForaneo, int>
    {
        DestinoForaneo BuscarDestinoForaneo(int idEmpresa, int idSucursal);
    }
}
