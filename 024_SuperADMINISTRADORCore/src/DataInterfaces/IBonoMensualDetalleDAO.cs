using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for BonoMensualDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IBonoMensualDetalleDAO : IGenericDAO<BonoMensualDetalle, int>
    {
    }
}
