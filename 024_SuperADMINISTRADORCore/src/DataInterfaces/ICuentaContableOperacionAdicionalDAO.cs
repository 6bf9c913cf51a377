using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CuentaContableOperacionAdicional entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICuentaContableOperacionAdicionalDAO : IGenericDAO<CuentaContableOperacionAdicional, int>
    {
    }
}
