using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CartaPorteRemolque entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCartaPorteRemolque : IGenericServices<CartaPorteRemolque, int>
    {
    }
}
