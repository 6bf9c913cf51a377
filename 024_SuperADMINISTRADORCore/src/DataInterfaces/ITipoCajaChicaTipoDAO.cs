using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoCajaChicaTipo entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoCajaChicaTipoDAO : IGenericDAO<TipoCajaChicaTipo, int>
    {
    }
}
