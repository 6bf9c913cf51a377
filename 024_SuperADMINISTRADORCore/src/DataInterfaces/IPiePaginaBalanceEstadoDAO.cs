using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for PiePaginaBalanceEstado entities keyed by int; only the generic operations.
    /// </summary>
    public interface IPiePaginaBalanceEstadoDAO : IGenericDAO<PiePaginaBalanceEstado, int>
    {
    }
}
