using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CartaPorteCarro entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCartaPorteCarro : IGenericServices<CartaPorteCarro, int>
    {
    }
}
