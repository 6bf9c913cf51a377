using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoClaseEmpresa entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoClaseEmpresa : IGenericServices<TipoClaseEmpresa, int>
    {
    }
}
