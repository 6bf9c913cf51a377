using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for AddendaBrinovoAriba entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosAddendaBrinovoAriba : IGenericServices<AddendaBrinovoAriba, int>
    {
    }
}
