using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for c_PatenteAduanal entities keyed by int; only the generic operations.
    /// </summary>
    public interface Ic_PatenteAduanalDAO : IGenericDAO<c_PatenteAduanal, int>
    {
    }
}
