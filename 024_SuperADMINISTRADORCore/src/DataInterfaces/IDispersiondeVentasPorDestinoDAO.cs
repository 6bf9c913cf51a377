using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for DispersiondeVentasPorDestino entities keyed by int; only the generic operations.
    /// </summary>
    public interface IDispersiondeVentasPorDestinoDAO : IGenericDAO<DispersiondeVentasPorDestino, int>
    {
    }
}
