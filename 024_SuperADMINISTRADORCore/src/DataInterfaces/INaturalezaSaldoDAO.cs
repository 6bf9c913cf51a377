using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for NaturalezaSaldo entities keyed by int; only the generic operations.
    /// </summary>
    public interface INaturalezaSaldoDAO : IGenericDAO<NaturalezaSaldo, int>
    {
    }
}
