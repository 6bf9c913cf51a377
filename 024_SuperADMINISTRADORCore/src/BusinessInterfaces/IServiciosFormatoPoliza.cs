using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for FormatoPoliza entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosFormatoPoliza : IGenericServices<FormatoPoliza, int>
    {
    }
}
