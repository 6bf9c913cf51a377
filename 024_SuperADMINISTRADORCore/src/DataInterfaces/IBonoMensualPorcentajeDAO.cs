using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for BonoMensualPorcentaje entities keyed by int; only the generic operations.
    /// </summary>
    public interface IBonoMensualPorcentajeDAO : IGenericDAO<BonoMensualPorcentaje, int>
    {
    }
}
