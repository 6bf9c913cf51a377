using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoProveedorClase entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoProveedorClaseDAO : IGenericDAO<TipoProveedorClase, int>
    {
    }
}
