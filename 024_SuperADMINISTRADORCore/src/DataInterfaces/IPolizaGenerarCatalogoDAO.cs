using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for PolizaGenerarCatalogo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IPolizaGenerarCatalogoDAO : IGenericDAO<PolizaGenerarCatalogo, int>
    {
    }
}
