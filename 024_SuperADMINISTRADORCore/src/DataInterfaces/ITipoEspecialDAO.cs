using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoEspecial entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoEspecialDAO : IGenericDAO<TipoEspecial, int>
    {
    }
}
