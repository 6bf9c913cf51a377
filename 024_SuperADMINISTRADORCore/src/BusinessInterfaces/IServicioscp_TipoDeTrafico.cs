using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for cp_TipoDeTrafico entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServicioscp_TipoDeTrafico : IGenericServices<cp_TipoDeTrafico, int>
    {
    }
}
