using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ConfiguracionRecepcionPagos entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosConfiguracionRecepcionPagos : IGenericServices<ConfiguracionRecepcionPagos, int>
    {
    }
}
