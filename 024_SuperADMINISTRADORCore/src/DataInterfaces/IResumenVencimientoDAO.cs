using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ResumenVencimiento entities keyed by int; only the generic operations.
    /// </summary>
    public interface IResumenVencimientoDAO : IGenericDAO<ResumenVencimiento, int>
    {
    }
}
