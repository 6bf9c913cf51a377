using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for AuditoriasExpressInventarioFisicoDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosAuditoriasExpressInventarioFisicoDetalle : IGenericServices<AuditoriasExpressInventarioFisicoDetalle, int>
    {
    }
}
