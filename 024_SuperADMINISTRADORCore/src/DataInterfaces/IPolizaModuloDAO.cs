using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for PolizaModulo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IPolizaModuloDAO : IGenericDAO<PolizaModulo, int>
    {
    }
}
