using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for BonoMensual entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosBonoMensual : IGenericServices<BonoMensual, int>
    {
    }
}
