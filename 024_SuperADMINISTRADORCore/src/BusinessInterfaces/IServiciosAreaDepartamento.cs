using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for AreaDepartamento entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosAreaDepartamento : IGenericServices<AreaDepartamento, int>
    {
    }
}
