/*
 * Data-access contract for BonoAnualPorcentaje records keyed by int, shaped the same as the
 * annual-bonus contract.
 */
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IBonoAnualPorcentajeDAO : IGenericDAO<BonoAnualPorcentaje, int>
    {
        #region Métodos Personalizados

        void EliminarDetalles(BonoAnualPorcentaje entity);
        /// <summary>
        /// Named ObtenerBonoAnual but returns a BonoAnualPorcentaje.
        /// </summary>
        BonoAnualPorcentaje ObtenerBonoAnual(int idEmpresa, int idSucursal, int anio);

        #endregion
    }
}
