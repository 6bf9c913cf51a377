using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for cp_NumAutorizacionNaviero entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServicioscp_NumAutorizacionNaviero : IGenericServices<cp_NumAutorizacionNaviero, int>
    {
    }
}
