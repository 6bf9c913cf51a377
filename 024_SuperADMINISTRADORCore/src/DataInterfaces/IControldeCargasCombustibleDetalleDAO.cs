using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ControldeCargasCombustibleDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IControldeCargasCombustibleDetalleDAO : IGenericDAO<ControldeCargasCombustibleDetalle, int>
    {
    }
}
