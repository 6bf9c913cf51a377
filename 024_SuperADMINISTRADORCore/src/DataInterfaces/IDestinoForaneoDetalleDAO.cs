using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for DestinoForaneoDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IDestinoForaneoDetalleDAO : IGenericDAO<DestinoForaneoDetalle, int>
    {
    }
}
