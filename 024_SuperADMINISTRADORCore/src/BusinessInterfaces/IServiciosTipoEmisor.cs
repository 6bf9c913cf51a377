using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoEmisor entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoEmisor : IGenericServices<TipoEmisor, int>
    {
    }
}
