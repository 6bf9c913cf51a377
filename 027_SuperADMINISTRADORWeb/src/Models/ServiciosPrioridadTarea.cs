/*
 * Exposes create, read, update and delete for PrioridadTarea by forwarding each call to the
 * injected IPrioridadTareaDAO, which is also handed to the ServiciosBarraBotones base. No
 * validation or extra state is added here.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosPrioridadTarea : ServiciosBarraBotones<PrioridadTarea, int>, IServiciosPrioridadTarea
	{
		private readonly IPrioridadTareaDAO _DAO;
		public ServiciosPrioridadTarea(IPrioridadTareaDAO dao)
			:base(dao) {_DAO=dao;}

		public PrioridadTarea Save(PrioridadTarea entity)
		{ 
			   return _DAO.Save(entity);
		}

        /// <summary>
        /// Does exactly what Save does; the SL variant adds no extra steps for priorities.
        /// </summary>
        public PrioridadTarea SaveSL(PrioridadTarea entity)
        {
            return _DAO.Save(entity);
        }
		public PrioridadTarea FindById(int id)
		{
			return _DAO.FindById(id);
		}	   

		public IList<PrioridadTarea> FindAll()
		{
			return _DAO.FindAll();
		}

		public PrioridadTarea Update(PrioridadTarea entity)
		{
			return _DAO.Update(entity); 
		}
        public PrioridadTarea UpdateSL(PrioridadTarea entity)
        {
            return _DAO.Update(entity); 
        }
		/// <summary>
		/// Removal goes through MakeTransient rather than a method named Delete on the DAO.
		/// </summary>
		public void Delete(PrioridadTarea entity)
	    {
		    _DAO.MakeTransient(entity);
	    }
     }
}
