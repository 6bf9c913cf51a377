using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for LocalidadSAT entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosLocalidadSAT : IGenericServices<LocalidadSAT, int>
    {
    }
}
