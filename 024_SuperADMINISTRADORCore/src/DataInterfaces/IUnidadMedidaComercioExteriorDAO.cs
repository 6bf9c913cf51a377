using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for UnidadMedidaComercioExterior entities keyed by int; only the generic operations.
    /// </summary>
    public interface IUnidadMedidaComercioExteriorDAO : IGenericDAO<UnidadMedidaComercioExterior, int>
    {
    }
}
