using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ClienteZona entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosClienteZona : IGenericServices<ClienteZona, int>
    {
    }
}
