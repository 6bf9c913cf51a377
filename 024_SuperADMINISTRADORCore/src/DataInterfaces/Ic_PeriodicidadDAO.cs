using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for c_Periodicidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface Ic_PeriodicidadDAO : IGenericDAO<c_Periodicidad, int>
    {
    }
}
