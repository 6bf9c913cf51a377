using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ComisionesRangosDiasConfiguracion entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosComisionesRangosDiasConfiguracion : IGenericServices<ComisionesRangosDiasConfiguracion, int>
    {
    }
}
