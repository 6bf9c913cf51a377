using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoClaseIva entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoClaseIvaDAO : IGenericDAO<TipoClaseIva, int>
    {
    }
}
