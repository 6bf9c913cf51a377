using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for cp_TipoEmbalaje entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServicioscp_TipoEmbalaje : IGenericServices<cp_TipoEmbalaje, int>
    {
    }
}
