using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for BonoMensualDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosBonoMensualDetalle : IGenericServices<BonoMensualDetalle, int>
    {
    }
}
