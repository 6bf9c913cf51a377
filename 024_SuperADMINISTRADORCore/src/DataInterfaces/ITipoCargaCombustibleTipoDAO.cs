using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoCargaCombustibleTipo entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoCargaCombustibleTipoDAO : IGenericDAO<TipoCargaCombustibleTipo, int>
    {
    }
}
