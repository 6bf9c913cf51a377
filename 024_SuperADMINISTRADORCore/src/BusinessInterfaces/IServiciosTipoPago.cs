using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SuperADMINISTRADOR.Core.TipoPago entities keyed by System.Int32; only the generic operations.
    /// </summary>
    public interface IServiciosTipoPago : IGenericServices<SuperADMINISTRADOR.Core.TipoPago, System.Int32>
    {
    }
}
