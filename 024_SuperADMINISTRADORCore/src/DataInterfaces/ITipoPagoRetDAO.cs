using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoPagoRet entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoPagoRetDAO : IGenericDAO<TipoPagoRet, int>
    {
    }
}
