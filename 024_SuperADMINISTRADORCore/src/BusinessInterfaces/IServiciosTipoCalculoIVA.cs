using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SuperADMINISTRADOR.Core.TipoCalculoIVA entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoCalculoIVA : IGenericServices<SuperADMINISTRADOR.Core.TipoCalculoIVA, int>
    {
    }
}
