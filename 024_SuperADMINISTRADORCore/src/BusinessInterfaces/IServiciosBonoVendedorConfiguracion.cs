/*
 * Declares the contract for BonoVendedorConfiguracion services keyed by int, adding a
 * parameterless getter for the configuration.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosBonoVendedorConfiguracion : IGenericServices<BonoVendedorConfiguracion, int>
    {
        BonoVendedorConfiguracion ObtenerConfiguracion();
    }
}
