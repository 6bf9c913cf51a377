using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ClaseOtrosCargos entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosClaseOtrosCargos : IGenericServices<ClaseOtrosCargos, int>
    {
    }
}
