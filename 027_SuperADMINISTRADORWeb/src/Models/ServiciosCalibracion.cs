/*
 * Service for Calibracion entities that forwards each call straight to an ICalibracionDAO with no
 * checks of its own. Save and SaveSL both call the DAO's Save, and Update and UpdateSL both call
 * its Update, so either name gives the same result.
 */
using System.Collections.Generic;
using System.Web;
using System.Security.Cryptography;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.View;
using VelleLio.Base.Excepciones;
using Spring.Transaction.Interceptor;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
 

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCalibracion :
		ServiciosBarraBotones<Calibracion, int>,
		IServiciosCalibracion,
        IGenericServices<Calibracion, int>
	{
        /// <summary>
        /// This is the same DAO instance the constructor passes to the base class.
        /// </summary>
        private readonly ICalibracionDAO _DAO;


        public ServiciosCalibracion(ICalibracionDAO dao):base(dao)
		{			
			_DAO = dao;
		}
        
        public Calibracion Save(Calibracion entity)
        {

            return _DAO.Save(entity);
        }
		public Calibracion SaveSL(Calibracion entity)
		{
			return _DAO.Save(entity);
		}
        public Calibracion FindById(int id)
        {
            return _DAO.FindById(id) ;
        }
        public IList<Calibracion> FindAll()
        {
            return _DAO.FindAll();
        }
       
        public Calibracion Update(Calibracion entity)
        {
            return _DAO.Update(entity);
        }
        public Calibracion UpdateSL(Calibracion entity)
        {
            return _DAO.Update(entity);
        }
        public void Delete(Calibracion entity)
        {
            // Removes the entity through MakeTransient; this class has no DeleteSL variant.
            _DAO.MakeTransient(entity);
        }		
	}
}
