using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ClaseCentroCosto entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosClaseCentroCosto : IGenericServices<ClaseCentroCosto, int>
    {
    }
}
