using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SegmentoClienteFinalOportunidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosSegmentoClienteFinalOportunidad : IGenericServices<SegmentoClienteFinalOportunidad, int>
    {
    }
}
