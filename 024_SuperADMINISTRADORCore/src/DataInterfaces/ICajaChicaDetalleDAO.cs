using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CajaChicaDetalle entities keyed by long; only the generic operations.
    /// </summary>
    public interface ICajaChicaDetalleDAO : IGenericDAO<CajaChicaDetalle, long>
    {
    }
}
