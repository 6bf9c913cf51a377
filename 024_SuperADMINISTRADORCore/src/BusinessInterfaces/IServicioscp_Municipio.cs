using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SuperADMINISTRADOR.Core.cp_Municipio entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServicioscp_Municipio : IGenericServices<SuperADMINISTRADOR.Core.cp_Municipio, int>
    {
    }
}
