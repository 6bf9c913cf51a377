using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for AuditoriasExpressInventarioFisico entities keyed by int; only the generic operations.
    /// </summary>
    public interface IAuditoriasExpressInventarioFisicoDAO : IGenericDAO<AuditoriasExpressInventarioFisico, int>
    {
    }
}
