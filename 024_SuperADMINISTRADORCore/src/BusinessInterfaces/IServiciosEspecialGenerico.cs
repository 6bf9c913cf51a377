using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for EspecialGenerico entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosEspecialGenerico : IGenericServices<EspecialGenerico, int>
    {
    }
}
