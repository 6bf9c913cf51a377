using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TarjetaDePuntos entities keyed by long; only the generic operations.
    /// </summary>
    public interface ITarjetaDePuntosDAO : IGenericDAO<TarjetaDePuntos, long>
    {
    }
}
