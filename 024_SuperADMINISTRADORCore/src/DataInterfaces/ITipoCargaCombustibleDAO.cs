using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoCargaCombustible entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoCargaCombustibleDAO : IGenericDAO<TipoCargaCombustible, int>
    {
    }
}
