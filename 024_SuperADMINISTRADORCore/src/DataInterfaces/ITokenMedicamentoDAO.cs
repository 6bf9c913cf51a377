using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TokenMedicamento entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITokenMedicamentoDAO : IGenericDAO<TokenMedicamento, int>
    {
    }
}
