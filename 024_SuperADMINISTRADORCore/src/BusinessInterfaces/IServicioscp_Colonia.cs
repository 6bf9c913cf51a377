using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for cp_Colonia entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServicioscp_Colonia : IGenericServices<cp_Colonia, int>
    {
    }
}
