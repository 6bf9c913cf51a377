using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoMovimientoCartaPorte entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoMovimientoCartaPorteDAO : IGenericDAO<TipoMovimientoCartaPorte, int>
    {
    }
}
