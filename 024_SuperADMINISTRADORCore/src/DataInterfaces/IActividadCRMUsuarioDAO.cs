using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ActividadCRMUsuario entities keyed by int; only the generic operations.
    /// </summary>
    public interface IActividadCRMUsuarioDAO : IGenericDAO<ActividadCRMUsuario, int>
    {
    }
}
