using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ClaseOtrosCargos entities keyed by int; only the generic operations.
    /// </summary>
    public interface IClaseOtrosCargosDAO : IGenericDAO<ClaseOtrosCargos, int>
    {
    }
}
