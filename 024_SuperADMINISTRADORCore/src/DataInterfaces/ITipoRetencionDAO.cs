using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoRetencion entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoRetencionDAO : IGenericDAO<TipoRetencion, int>
    {
    }
}
