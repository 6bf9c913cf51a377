using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for MunicipioSAT entities keyed by int; only the generic operations.
    /// </summary>
    public interface IMunicipioSATDAO : IGenericDAO<MunicipioSAT, int>
    {
    }
}
