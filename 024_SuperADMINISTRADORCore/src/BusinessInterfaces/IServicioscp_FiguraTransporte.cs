using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for cp_FiguraTransporte entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServicioscp_FiguraTransporte : IGenericServices<cp_FiguraTransporte, int>
    {
    }
}
