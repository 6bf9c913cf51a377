using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ClaseGasto entities keyed by int; only the generic operations.
    /// </summary>
    public interface IClaseGastoDAO : IGenericDAO<ClaseGasto, int>
    {
    }
}
