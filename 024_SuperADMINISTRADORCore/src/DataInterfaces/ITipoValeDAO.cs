using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoVale entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoValeDAO : IGenericDAO<TipoVale, int>
    {
    }
}
