using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoImporte entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoImporteDAO : IGenericDAO<TipoImporte, int>
    {
    }
}
