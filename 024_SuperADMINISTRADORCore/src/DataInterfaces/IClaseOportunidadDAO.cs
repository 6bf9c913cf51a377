using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ClaseOportunidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface IClaseOportunidadDAO : IGenericDAO<ClaseOportunidad, int>
    {
    }
}
