using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for EstadoCuenta entities keyed by int; only the generic operations.
    /// </summary>
    public interface IEstadoCuentaDAO : IGenericDAO<EstadoCuenta, int>
    {
    }
}
