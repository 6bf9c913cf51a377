/*
 * Data-access contract for AsignacionFondoFijoCajaChica records keyed by int, with lookups by
 * type, year and month.
 */
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IAsignacionFondoFijoCajaChicaDAO : IGenericDAO<AsignacionFondoFijoCajaChica, int>
    {
        #region Métodos Personalizados
        
        AsignacionFondoFijoCajaChica ObtenerFondoFijoAsignado(int tipo, int anio, int mes);
        /// <summary>
        /// Takes only the year, not the type used by ObtenerFondoFijoAsignado.
        /// </summary>
        int ObtenerUltimoMesFondoFijoCaja(int anio);
        void EliminarDetalles(AsignacionFondoFijoCajaChica entity);

        #endregion
    }
}
