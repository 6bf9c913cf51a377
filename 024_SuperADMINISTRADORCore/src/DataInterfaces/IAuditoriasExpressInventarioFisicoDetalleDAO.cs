using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for AuditoriasExpressInventarioFisicoDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IAuditoriasExpressInventarioFisicoDetalleDAO : IGenericDAO<AuditoriasExpressInventarioFisicoDetalle, int>
    {
    }
}
