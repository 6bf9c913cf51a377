using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CarteraContabilidadCXPTipo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCarteraContabilidadCXPTipo : IGenericServices<CarteraContabilidadCXPTipo, int>
    {
    }
}
