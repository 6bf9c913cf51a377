using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for KardexProveedor entities keyed by int; only the generic operations.
    /// </summary>
    public interface IKardexProveedorDAO : IGenericDAO<KardexProveedor, int>
    {
    }
}
