using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for DispersiondePagosPorDestino entities keyed by int; only the generic operations.
    /// </summary>
    public interface IDispersiondePagosPorDestinoDAO : IGenericDAO<DispersiondePagosPorDestino, int>
    {
    }
}
