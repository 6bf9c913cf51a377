/*
 * Data-access contract for BonoAnual records keyed by int, with detail deletion and yearly lookup
 * per branch.
 */
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IBonoAnualDAO : IGenericDAO<BonoAnual, int>
    {
        #region Métodos Personalizados
        
        void EliminarDetalles(BonoAnual entity);
        BonoAnual ObtenerBonoAnual(int idEmpresa, int idSucursal, int anio);

        #endregion
    }
}
