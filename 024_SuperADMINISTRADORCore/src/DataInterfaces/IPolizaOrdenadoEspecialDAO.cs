using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for PolizaOrdenadoEspecial entities keyed by int; only the generic operations.
    /// </summary>
    public interface IPolizaOrdenadoEspecialDAO : IGenericDAO<PolizaOrdenadoEspecial, int>
    {
    }
}
