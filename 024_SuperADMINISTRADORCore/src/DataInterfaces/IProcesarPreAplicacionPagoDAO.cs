using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ProcesarPreAplicacionPago entities keyed by int; only the generic operations.
    /// </summary>
    public interface IProcesarPreAplicacionPagoDAO : IGenericDAO<ProcesarPreAplicacionPago, int>
    {
    }
}
