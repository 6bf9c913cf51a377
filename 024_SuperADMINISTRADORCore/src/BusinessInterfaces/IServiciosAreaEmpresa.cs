using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for AreaEmpresa entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosAreaEmpresa : IGenericServices<AreaEmpresa, int>
    {
    }
}
