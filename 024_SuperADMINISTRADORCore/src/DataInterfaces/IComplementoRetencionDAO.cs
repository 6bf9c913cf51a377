using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ComplementoRetencion entities keyed by int; only the generic operations.
    /// </summary>
    public interface IComplementoRetencionDAO : IGenericDAO<ComplementoRetencion, int>
    {
    }
}
