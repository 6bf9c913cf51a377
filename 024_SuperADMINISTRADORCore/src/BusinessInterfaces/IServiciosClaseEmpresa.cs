using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ClaseEmpresa entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosClaseEmpresa : IGenericServices<ClaseEmpresa, int>
    {
    }
}
