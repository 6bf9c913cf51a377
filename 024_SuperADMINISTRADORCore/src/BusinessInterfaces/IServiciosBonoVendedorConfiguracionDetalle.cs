using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for BonoVendedorConfiguracionDetalle entities keyed by System.Int32; only the generic operations.
    /// </summary>
    public interface IServiciosBonoVendedorConfiguracionDetalle : IGenericServices<BonoVendedorConfiguracionDetalle, System.Int32>
    {
    }
}
