using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ProyectoUsuario entities keyed by int; only the generic operations.
    /// </summary>
    public interface IProyectoUsuarioDAO : IGenericDAO<ProyectoUsuario, int>
    {
    }
}
