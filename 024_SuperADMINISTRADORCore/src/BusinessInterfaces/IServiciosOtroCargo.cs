using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for OtroCargo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosOtroCargo : IGenericServices<OtroCargo, int>
    {
    }
}
