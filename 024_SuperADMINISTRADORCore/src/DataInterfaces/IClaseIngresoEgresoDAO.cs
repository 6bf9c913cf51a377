using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ClaseIngresoEgreso entities keyed by int; only the generic operations.
    /// </summary>
    public interface IClaseIngresoEgresoDAO : IGenericDAO<ClaseIngresoEgreso, int>
    {
    }
}
