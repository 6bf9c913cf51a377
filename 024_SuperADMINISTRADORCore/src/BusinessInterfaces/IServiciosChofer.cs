/*
 * Declares the service contract for Chofer records keyed by int, adding one call that returns an
 * int clave for a company and branch.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosChofer : IGenericServices<Chofer, int>
    {
        int SiguienteClaveChoferEmpresaSucursal(int idEmpresa, int idSucursal);
    }
}
