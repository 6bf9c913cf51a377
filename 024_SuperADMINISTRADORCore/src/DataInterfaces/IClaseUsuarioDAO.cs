using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ClaseUsuario entities keyed by int; only the generic operations.
    /// </summary>
    public interface IClaseUsuarioDAO : IGenericDAO<ClaseUsuario, int>
    {
    }
}
