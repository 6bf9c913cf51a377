using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfiguracionRegeneraciondeKardexProgramada entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConfiguracionRegeneraciondeKardexProgramadaDAO : IGenericDAO<ConfiguracionRegeneraciondeKardexProgramada, int>
    {
    }
}
