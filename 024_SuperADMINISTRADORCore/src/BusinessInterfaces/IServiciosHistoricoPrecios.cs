using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for HistoricoPrecios entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosHistoricoPrecios : IGenericServices<HistoricoPrecios, int>
    {
    }
}
