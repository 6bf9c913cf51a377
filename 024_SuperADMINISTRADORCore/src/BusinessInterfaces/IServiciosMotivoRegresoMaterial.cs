using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for MotivoRegresoMaterial entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosMotivoRegresoMaterial : IGenericServices<MotivoRegresoMaterial, int>
    {
    }
}
