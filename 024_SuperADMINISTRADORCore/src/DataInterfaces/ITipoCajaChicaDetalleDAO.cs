using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoCajaChicaDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoCajaChicaDetalleDAO : IGenericDAO<TipoCajaChicaDetalle, int>
    {
    }
}
