using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for BonoMensualPorcentaje entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosBonoMensualPorcentaje : IGenericServices<BonoMensualPorcentaje, int>
    {
    }
}
