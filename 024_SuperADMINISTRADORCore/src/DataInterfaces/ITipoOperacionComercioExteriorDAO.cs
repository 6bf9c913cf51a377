using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoOperacionComercioExterior entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoOperacionComercioExteriorDAO : IGenericDAO<TipoOperacionComercioExterior, int>
    {
    }
}
