using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ImpuestoTipoDiot entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosImpuestoTipoDiot : IGenericServices<ImpuestoTipoDiot, int>
    {
    }
}
