/*
 * Data-access contract for AsignacionPoliza records keyed by int, looked up only by year and month
 * with no company or branch argument.
 */
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IAsignacionPolizaDAO : IGenericDAO<AsignacionPoliza, int>
    {
        #region Métodos Personalizados
        
        AsignacionPoliza ObtenerPolizaAsignada(int anio, int mes);
        int ObtenerUltimoMesPoliza(int anio);

        #endregion
    }
}
