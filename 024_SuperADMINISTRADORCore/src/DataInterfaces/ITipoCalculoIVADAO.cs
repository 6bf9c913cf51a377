using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoCalculoIVA entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoCalculoIVADAO : IGenericDAO<TipoCalculoIVA, int>
    {
    }
}
