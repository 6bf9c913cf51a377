using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoCajaChicaDetalleTipo entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoCajaChicaDetalleTipoDAO : IGenericDAO<TipoCajaChicaDetalleTipo, int>
    {
    }
}
