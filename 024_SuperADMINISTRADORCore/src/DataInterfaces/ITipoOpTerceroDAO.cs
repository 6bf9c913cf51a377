using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoOpTercero entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoOpTerceroDAO : IGenericDAO<TipoOpTercero, int>
    {
    }
}
