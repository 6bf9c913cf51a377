using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TiposdeEstatusdeLotes entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTiposdeEstatusdeLotes : IGenericServices<TiposdeEstatusdeLotes, int>
    {
    }
}
