using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Core.ClaseLinea entities keyed by int; only the generic operations.
    /// </summary>
    public interface IClaseLineaDAO : IGenericDAO<Core.ClaseLinea, int>
    {
    }
}
