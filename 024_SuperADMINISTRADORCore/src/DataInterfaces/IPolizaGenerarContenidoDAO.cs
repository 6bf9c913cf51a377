using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for PolizaGenerarContenido entities keyed by int; only the generic operations.
    /// </summary>
    public interface IPolizaGenerarContenidoDAO : IGenericDAO<PolizaGenerarContenido, int>
    {
    }
}
