/*
 * Updates SalidaVehiculo records and their DetalleSalidaVehiculo rows with HQL bulk updates run on
 * the current session. One method closes a whole vehicle exit with its entry data. The other marks
 * a single detail line, matched by exit and sale detail, with a state and an entry time.
 */
using System;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Data
{
    public class SalidaVehiculoDAO : GenericNHibernateDAO<SalidaVehiculo, Int64>, ISalidaVehiculoDAO
    {
        public SalidaVehiculoDAO(String sf)
            :
            base(sf){}


        public void CambiarEstadoSalida(long id, long folioEntrada, int kilometrajeEntrada, int estado)
        {
            // The header state is always set to 2 here, whatever estado holds; estado reaches only
            // the detail rows below.
            int registros = this._sf.GetCurrentSession().CreateQuery(@" update SalidaVehiculo set Estado = 2 where Id = " + id).ExecuteUpdate();
            // Placeholder {2} takes id and {3} takes estado, matching the argument order, so every
            // detail of the exit gets the same folio, mileage and state.
            int detalles = this._sf.GetCurrentSession().CreateQuery(String.Format(@" update DetalleSalidaVehiculo ds set ds.FolioEntrada = {0}, ds.KilometrajeEntrada = {1}, ds.Estado = {3} where ds.SalidaVehiculo.Id = {2}", folioEntrada, kilometrajeEntrada, id, estado)).ExecuteUpdate();
        }


        public void CambiarEstadoSalidaDetalle(long idSalidaVehiculo, long idVenta, int estado, DateTime fechaHoraEntrada)
        {
            // The entry time is written as a yyyyMMdd HH:mm:ss text literal, year, month and day
            // run together and then a 24-hour time.
            int registros = this._sf.GetCurrentSession().CreateQuery(String.Format(@" update DetalleSalidaVehiculo ds set ds.Estado = {2}, ds.HoraEntrada = '{3}' where ds.SalidaVehiculo.Id = {0} and ds.VentaDetalle.Id = {1} ", idSalidaVehiculo, idVenta, estado, fechaHoraEntrada.ToString("yyyyMMdd HH:mm:ss"))).ExecuteUpdate();
        }
    }
}
