using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ClasePoliza entities keyed by int; only the generic operations.
    /// </summary>
    public interface IClasePolizaDAO : IGenericDAO<ClasePoliza, int>
    {
    }
}
