using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoContribuyente entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoContribuyenteDAO : IGenericDAO<TipoContribuyente, int>
    {
    }
}
