using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for PromedioInteresDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosPromedioInteresDetalle : IGenericServices<PromedioInteresDetalle, int>
    {
    }
}
