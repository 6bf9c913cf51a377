using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ProduccionProgramar entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosProduccionProgramar : IGenericServices<ProduccionProgramar, int>
    {
    }
}
