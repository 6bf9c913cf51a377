using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ArticuloListaEspecialCS entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosArticuloListaEspecialCS : IGenericServices<ArticuloListaEspecialCS, int>
    {
    }
}
