using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CuentaProyecto entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICuentaProyectoDAO : IGenericDAO<CuentaProyecto, int>
    {
    }
}
