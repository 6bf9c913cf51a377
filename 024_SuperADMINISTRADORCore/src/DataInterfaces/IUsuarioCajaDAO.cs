using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for UsuarioCaja entities keyed by int; only the generic operations.
    /// </summary>
    public interface IUsuarioCajaDAO : IGenericDAO<UsuarioCaja, int>
    {
    }
}
