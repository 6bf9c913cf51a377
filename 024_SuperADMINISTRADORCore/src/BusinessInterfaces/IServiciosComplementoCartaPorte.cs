using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ComplementoCartaPorte entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosComplementoCartaPorte : IGenericServices<ComplementoCartaPorte, int>
    {
    }
}
