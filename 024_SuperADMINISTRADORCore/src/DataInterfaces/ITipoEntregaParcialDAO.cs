using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoEntregaParcial entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoEntregaParcialDAO : IGenericDAO<TipoEntregaParcial, int>
    {
    }
}
