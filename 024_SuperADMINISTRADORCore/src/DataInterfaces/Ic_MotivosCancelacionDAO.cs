using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for c_MotivosCancelacion entities keyed by int; only the generic operations.
    /// </summary>
    public interface Ic_MotivosCancelacionDAO : IGenericDAO<c_MotivosCancelacion, int>
    {
    }
}
