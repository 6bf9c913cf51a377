using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Hora entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosHora : IGenericServices<Hora, int>
    {
    }
}
