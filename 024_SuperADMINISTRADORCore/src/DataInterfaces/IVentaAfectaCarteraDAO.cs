using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for VentaAfectaCartera entities keyed by int; only the generic operations.
    /// </summary>
    public interface IVentaAfectaCarteraDAO : IGenericDAO<VentaAfectaCartera, int>
    {
    }
}
