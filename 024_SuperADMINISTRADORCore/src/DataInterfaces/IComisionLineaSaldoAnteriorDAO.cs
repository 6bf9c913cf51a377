using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ComisionLineaSaldoAnterior entities keyed by int; only the generic operations.
    /// </summary>
    public interface IComisionLineaSaldoAnteriorDAO : IGenericDAO<ComisionLineaSaldoAnterior, int>
    {
    }
}
