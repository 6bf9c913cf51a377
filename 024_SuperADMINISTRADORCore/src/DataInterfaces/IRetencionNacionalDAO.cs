using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for RetencionNacional entities keyed by int; only the generic operations.
    /// </summary>
    public interface IRetencionNacionalDAO : IGenericDAO<RetencionNacional, int>
    {
    }
}
