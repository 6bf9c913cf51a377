using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CargaEntregaDetalle entities keyed by long; only the generic operations.
    /// </summary>
    public interface ICargaEntregaDetalleDAO : IGenericDAO<CargaEntregaDetalle, long>
    {
    }
}
