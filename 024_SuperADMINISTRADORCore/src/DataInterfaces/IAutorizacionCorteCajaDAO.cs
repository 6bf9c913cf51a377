using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for AutorizacionCorteCaja entities keyed by int; only the generic operations.
    /// </summary>
    public interface IAutorizacionCorteCajaDAO : IGenericDAO<AutorizacionCorteCaja, int>
    {
    }
}
