using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoBeneficioPuntos entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoBeneficioPuntosDAO : IGenericDAO<TipoBeneficioPuntos, int>
    {
    }
}
