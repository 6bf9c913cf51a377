/*
 * Provides create, read, update and delete for TipoServicioVehiculo by forwarding each call
 * unchanged to the injected ITipoServicioVehiculoDAO, which is also passed to the
 * ServiciosBarraBotones base. No validation or session data is involved.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoServicioVehiculo :  ServiciosBarraBotones<TipoServicioVehiculo, int>, IServiciosTipoServicioVehiculo
    {
        #region Constructor DAO

        /// <summary>
        /// Same DAO instance the base receives, kept typed for the TipoServicioVehiculo calls
        /// below.
        /// </summary>
        private readonly ITipoServicioVehiculoDAO _DAO;

        public ServiciosTipoServicioVehiculo(ITipoServicioVehiculoDAO dao)
            :base(dao)
        {
            _DAO = dao;
        }

        #endregion

        #region Metodos IServiciosTipoServicioVehiculo Members


        public TipoServicioVehiculo Save(TipoServicioVehiculo entity)
        {
          

            return _DAO.Save(entity);
        }


        public TipoServicioVehiculo FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoServicioVehiculo> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoServicioVehiculo Update(TipoServicioVehiculo entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(TipoServicioVehiculo entity)
        {
            // Deletion is done through the DAO's MakeTransient and returns nothing.
            _DAO.MakeTransient(entity);
        }
        #endregion




    }
}
