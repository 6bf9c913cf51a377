using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CarteraContabilidadCXPSaldo entities keyed by long; only the generic operations.
    /// </summary>
    public interface ICarteraContabilidadCXPSaldoDAO : IGenericDAO<CarteraContabilidadCXPSaldo, long>
    {
    }
}
