using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for EstatusChequePagare entities keyed by System.Int32; only the generic operations.
    /// </summary>
    public interface IServiciosEstatusChequePagare : IGenericServices<EstatusChequePagare, System.Int32>
    {
    }
}
