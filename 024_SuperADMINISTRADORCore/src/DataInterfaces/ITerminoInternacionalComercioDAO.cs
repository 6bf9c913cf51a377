using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TerminoInternacionalComercio entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITerminoInternacionalComercioDAO : IGenericDAO<TerminoInternacionalComercio, int>
    {
    }
}
