using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for EnvioPlataforma entities keyed by int; only the generic operations.
    /// </summary>
    public interface IEnvioPlataformaDAO : IGenericDAO<EnvioPlataforma, int>
    {
    }
}
