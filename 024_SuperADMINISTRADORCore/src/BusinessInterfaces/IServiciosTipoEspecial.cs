using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoEspecial entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoEspecial : IGenericServices<TipoEspecial, int>
    {
    }
}
