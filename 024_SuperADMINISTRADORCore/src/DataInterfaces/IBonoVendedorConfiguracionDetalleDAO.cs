using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for BonoVendedorConfiguracionDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IBonoVendedorConfiguracionDetalleDAO : IGenericDAO<BonoVendedorConfiguracionDetalle, int>
    {
    }
}
