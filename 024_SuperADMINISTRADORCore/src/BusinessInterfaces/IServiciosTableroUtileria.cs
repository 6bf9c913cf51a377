using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TableroUtileria entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTableroUtileria : IGenericServices<TableroUtileria, int>
    {
    }
}
