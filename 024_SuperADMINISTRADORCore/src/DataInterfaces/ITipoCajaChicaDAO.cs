using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoCajaChica entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoCajaChicaDAO : IGenericDAO<TipoCajaChica, int>
    {
    }
}
