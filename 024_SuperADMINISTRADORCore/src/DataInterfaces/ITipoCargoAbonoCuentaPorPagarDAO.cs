using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoCargoAbonoCuentaPorPagar entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoCargoAbonoCuentaPorPagarDAO : IGenericDAO<TipoCargoAbonoCuentaPorPagar, int>
    {
    }
}
