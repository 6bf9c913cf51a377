using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Ruta entities keyed by int; only the generic operations.
    /// </summary>
    public interface IRutaDAO : IGenericDAO<Ruta, int>
    {
    }
}
