using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for cp_Localidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServicioscp_Localidad : IGenericServices<cp_Localidad, int>
    {
    }
}
