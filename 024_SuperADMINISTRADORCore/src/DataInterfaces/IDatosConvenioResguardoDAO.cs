using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for DatosConvenioResguardo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IDatosConvenioResguardoDAO : IGenericDAO<DatosConvenioResguardo, int>
    {
    }
}
