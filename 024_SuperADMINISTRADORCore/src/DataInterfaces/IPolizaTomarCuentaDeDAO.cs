using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for PolizaTomarCuentaDe entities keyed by int; only the generic operations.
    /// </summary>
    public interface IPolizaTomarCuentaDeDAO : IGenericDAO<PolizaTomarCuentaDe, int>
    {
    }
}
