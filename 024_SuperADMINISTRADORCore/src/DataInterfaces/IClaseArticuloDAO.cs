using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ClaseArticulo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IClaseArticuloDAO : IGenericDAO<ClaseArticulo, int>
    {
    }
}
