using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoCombustible entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoCombustibleDAO : IGenericDAO<TipoCombustible, int>
    {
    }
}
