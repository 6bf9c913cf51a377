using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CodigosContablesProveedor entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICodigosContablesProveedorDAO : IGenericDAO<CodigosContablesProveedor, int>
    {
    }
}
