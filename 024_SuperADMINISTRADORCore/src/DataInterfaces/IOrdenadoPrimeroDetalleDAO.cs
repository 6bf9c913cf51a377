using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for OrdenadoPrimeroDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IOrdenadoPrimeroDetalleDAO : IGenericDAO<OrdenadoPrimeroDetalle, int>
    {
    }
}
