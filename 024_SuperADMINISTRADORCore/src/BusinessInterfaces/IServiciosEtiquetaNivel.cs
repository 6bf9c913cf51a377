using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for EtiquetaNivel entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosEtiquetaNivel : IGenericServices<EtiquetaNivel, int>
    {
    }
}
