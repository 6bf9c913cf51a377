using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for BonoVendedorUnidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosBonoVendedorUnidad : IGenericServices<BonoVendedorUnidad, int>
    {
    }
}
