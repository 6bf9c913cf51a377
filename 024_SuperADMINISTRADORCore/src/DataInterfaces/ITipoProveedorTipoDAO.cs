using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoProveedorTipo entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoProveedorTipoDAO : IGenericDAO<TipoProveedorTipo, int>
    {
    }
}
