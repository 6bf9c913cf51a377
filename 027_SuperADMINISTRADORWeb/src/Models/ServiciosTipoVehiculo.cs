/*
 * Handles vehicle-type records by passing each call through to ITipoVehiculoDAO without
 * validation; the DAO is also given to the ServiciosBarraBotones base. SaveSL and UpdateSL
 * duplicate Save and Update and call the same DAO methods, so either pair can be used.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    #region ServiciosTipoVehiculo

    public class ServiciosTipoVehiculo : ServiciosBarraBotones<SuperADMINISTRADOR.Core.TipoVehiculo, int>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosTipoVehiculo
    {
        private SuperADMINISTRADOR.Core.DataInterfaces.ITipoVehiculoDAO _DAO;

        public ServiciosTipoVehiculo(SuperADMINISTRADOR.Core.DataInterfaces.ITipoVehiculoDAO dao)
            : base(dao)
        { this._DAO = dao; }

        #region IServiciosTipoVehiculo Members

        public SuperADMINISTRADOR.Core.TipoVehiculo Save(SuperADMINISTRADOR.Core.TipoVehiculo entity)
        {
            // No key check runs before saving, unlike the Clave checks in the route and
            // balance-level services.
            return this._DAO.Save(entity);
        }

        #region SL
        public SuperADMINISTRADOR.Core.TipoVehiculo SaveSL(SuperADMINISTRADOR.Core.TipoVehiculo entity)
        {

            return this._DAO.Save(entity);
        }
        #endregion

        public SuperADMINISTRADOR.Core.TipoVehiculo FindById(int id)
        {
            // The DAO looks the record up by id; FindAll is not filtered in memory here.
            return this._DAO.FindById(id);
        }

        public System.Collections.Generic.IList<SuperADMINISTRADOR.Core.TipoVehiculo> FindAll()
        {
            return this._DAO.FindAll();
        }

        public SuperADMINISTRADOR.Core.TipoVehiculo Update(SuperADMINISTRADOR.Core.TipoVehiculo entity)
        {
            return this._DAO.Update(entity);
        }

        #region SL
        public SuperADMINISTRADOR.Core.TipoVehiculo UpdateSL(SuperADMINISTRADOR.Core.TipoVehiculo entity)
        {
            return this._DAO.Update(entity);
        }
        #endregion

        public void Delete(SuperADMINISTRADOR.Core.TipoVehiculo entity)
        {
            this._DAO.MakeTransient(entity);
        }

        #endregion
    }
    #endregion
}
