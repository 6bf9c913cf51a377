using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ComisionLineaUsuario entities keyed by int; only the generic operations.
    /// </summary>
    public interface IComisionLineaUsuarioDAO : IGenericDAO<ComisionLineaUsuario, int>
    {
    }
}
