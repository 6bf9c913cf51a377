using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SuperADMINISTRADOR.Core.EfectoCFD entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosEfectoCFD : IGenericServices<SuperADMINISTRADOR.Core.EfectoCFD, int>
    {
    }
}
