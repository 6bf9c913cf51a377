using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SubModulo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosSubModulo : IGenericServices<SubModulo, int>
    {
    }
}
