using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoOportunidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoOportunidadDAO : IGenericDAO<TipoOportunidad, int>
    {
    }
}
