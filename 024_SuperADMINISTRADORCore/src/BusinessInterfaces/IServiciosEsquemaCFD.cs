using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for EsquemaCFD entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosEsquemaCFD : IGenericServices<EsquemaCFD, int>
    {
    }
}
