using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for c_TipoFactor entities keyed by int; only the generic operations.
    /// </summary>
    public interface Ic_TipoFactorDAO : IGenericDAO<c_TipoFactor, int>
    {
    }
}
