using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CodigoPostalSAT entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCodigoPostalSAT : IGenericServices<CodigoPostalSAT, int>
    {
    }
}
