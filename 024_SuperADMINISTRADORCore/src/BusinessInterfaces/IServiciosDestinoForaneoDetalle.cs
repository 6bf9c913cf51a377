using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for DestinoForaneoDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosDestinoForaneoDetalle : IGenericServices<DestinoForaneoDetalle, int>
    {
    }
}
