using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for MetodoPagoIngreso entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosMetodoPagoIngreso : IGenericServices<MetodoPagoIngreso, int>
    {
    }
}
