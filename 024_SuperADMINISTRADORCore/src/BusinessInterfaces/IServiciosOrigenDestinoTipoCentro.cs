using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for OrigenDestinoTipoCentro entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosOrigenDestinoTipoCentro : IGenericServices<OrigenDestinoTipoCentro, int>
    {
    }
}
