/*
 * Passes Chequera create, read, update and delete calls straight to the injected DAO. SaveSL and
 * Save both call _DAO.Save, and UpdateSL and Update both call _DAO.Update, with no extra checks or
 * auditing.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Models
{   
	public class ServiciosChequera : ServiciosBarraBotones<Chequera, int>, IServiciosChequera
	{
		private readonly IChequeraDAO _DAO;

		public ServiciosChequera(IChequeraDAO dao)
			: base(dao)
		{
			_DAO = dao;
		}

		#region Members of IGenericServices
	
		public Chequera SaveSL(Chequera entity)
		{
			return _DAO.Save(entity);
		}

		public new Chequera Save(Chequera entity)
		{
			return _DAO.Save(entity);
		}
		
		public Chequera FindById(int id)
		{
			return _DAO.FindById(id);
		}
		
		public IList<Chequera> FindAll()
		{
			return _DAO.FindAll();
		}

		public new Chequera Update(Chequera entity)
		{
			return _DAO.Update(entity);
		}
		
		public Chequera UpdateSL(Chequera entity)
		{
			return _DAO.Update(entity);
		}
		
		/// <summary>
		/// Removes the record through MakeTransient on the DAO.
		/// </summary>
		public new void  Delete(Chequera entity)
		{
			_DAO.MakeTransient(entity);
		}
		
		#endregion
	}
}
