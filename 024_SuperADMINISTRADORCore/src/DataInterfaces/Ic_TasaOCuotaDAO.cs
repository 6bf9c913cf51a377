using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for c_TasaOCuota entities keyed by int; only the generic operations.
    /// </summary>
    public interface Ic_TasaOCuotaDAO : IGenericDAO<c_TasaOCuota, int>
    {
    }
}
