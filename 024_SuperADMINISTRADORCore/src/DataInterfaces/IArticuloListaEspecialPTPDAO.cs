using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ArticuloListaEspecialPTP entities keyed by int; only the generic operations.
    /// </summary>
    public interface IArticuloListaEspecialPTPDAO : IGenericDAO<ArticuloListaEspecialPTP, int>
    {
    }
}
