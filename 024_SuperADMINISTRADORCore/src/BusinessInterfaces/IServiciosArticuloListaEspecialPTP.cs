using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ArticuloListaEspecialPTP entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosArticuloListaEspecialPTP : IGenericServices<ArticuloListaEspecialPTP, int>
    {
    }
}
