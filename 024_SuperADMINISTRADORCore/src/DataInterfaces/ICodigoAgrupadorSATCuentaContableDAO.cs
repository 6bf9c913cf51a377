using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CodigoAgrupadorSATCuentaContable entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICodigoAgrupadorSATCuentaContableDAO : IGenericDAO<CodigoAgrupadorSATCuentaContable, int>
    {
    }
}
