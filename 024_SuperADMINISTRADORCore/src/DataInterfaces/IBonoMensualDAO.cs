using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for BonoMensual entities keyed by int; only the generic operations.
    /// </summary>
    public interface IBonoMensualDAO : IGenericDAO<BonoMensual, int>
    {
    }
}
