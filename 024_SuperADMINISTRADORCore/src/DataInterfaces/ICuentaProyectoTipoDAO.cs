using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CuentaProyectoTipo entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICuentaProyectoTipoDAO : IGenericDAO<CuentaProyectoTipo, int>
    {
    }
}
