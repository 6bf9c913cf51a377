using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ClavePedimentoComercioExterior entities keyed by int; only the generic operations.
    /// </summary>
    public interface IClavePedimentoComercioExteriorDAO : IGenericDAO<ClavePedimentoComercioExterior, int>
    {
    }
}
