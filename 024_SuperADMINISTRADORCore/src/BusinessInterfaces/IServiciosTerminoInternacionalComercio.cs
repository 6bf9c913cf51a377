using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TerminoInternacionalComercio entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTerminoInternacionalComercio : IGenericServices<TerminoInternacionalComercio, int>
    {
    }
}
