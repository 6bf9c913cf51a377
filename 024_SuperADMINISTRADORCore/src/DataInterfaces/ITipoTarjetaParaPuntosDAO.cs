using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoTarjetaParaPuntos entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoTarjetaParaPuntosDAO : IGenericDAO<TipoTarjetaParaPuntos, int>
    {
    }
}
