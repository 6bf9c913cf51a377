using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CarteraContabilidadCXPSaldoMensual entities keyed by long; only the generic operations.
    /// </summary>
    public interface ICarteraContabilidadCXPSaldoMensualDAO : IGenericDAO<CarteraContabilidadCXPSaldoMensual, long>
    {
    }
}
