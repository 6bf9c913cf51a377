using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for EtapaVentaPrimerNivel entities keyed by int; only the generic operations.
    /// </summary>
    public interface IEtapaVentaPrimerNivelDAO : IGenericDAO<EtapaVentaPrimerNivel, int>
    {
    }
}
