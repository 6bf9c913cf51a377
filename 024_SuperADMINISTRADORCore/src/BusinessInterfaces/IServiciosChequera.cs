using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Chequera entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosChequera : IGenericServices<Chequera, int>
    {
    }
}
