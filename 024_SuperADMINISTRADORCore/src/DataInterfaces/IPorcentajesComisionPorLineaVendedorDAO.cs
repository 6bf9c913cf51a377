using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for PorcentajesComisionPorLineaVendedor entities keyed by int; only the generic operations.
    /// </summary>
    public interface IPorcentajesComisionPorLineaVendedorDAO : IGenericDAO<PorcentajesComisionPorLineaVendedor, int>
    {
    }
}
