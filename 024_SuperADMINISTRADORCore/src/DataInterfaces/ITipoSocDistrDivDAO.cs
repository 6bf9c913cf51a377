using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoSocDistrDiv entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoSocDistrDivDAO : IGenericDAO<TipoSocDistrDiv, int>
    {
    }
}
