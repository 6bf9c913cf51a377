/*
 * Gives create, read, update and delete access to EstadoSAT records by delegating each call
 * directly to the injected DAO, with no validation or access check in between.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context.Support;
using Spring.Context;
using Spring.Objects.Factory;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.CFD;
using System.Web;
namespace SuperADMINISTRADOR.Web.Models
{
		public class ServiciosEstadoSAT : ServiciosBarraBotones<EstadoSAT,int>, IServiciosEstadoSAT
		{
			private readonly IEstadoSATDAO _DAO;
        /// <summary>
        /// Stores the DAO passed to the base class so the methods can use its typed interface.
        /// </summary>
        public ServiciosEstadoSAT(IEstadoSATDAO dao)
				: base(dao)
			{
				_DAO = dao;
			}
			public EstadoSAT Save(EstadoSAT entity)
			{
				return _DAO.Save(entity);
			}

			public EstadoSAT FindById(int id)
			{
				return _DAO.FindById(id);
			}

			public IList<EstadoSAT> FindAll()
			{
				return _DAO.FindAll();
			}

			public EstadoSAT Update(EstadoSAT entity)
			{
				return _DAO.Update(entity);
			}

			/// <summary>
			/// Delete is carried out through MakeTransient on the DAO.
			/// </summary>
			public void Delete(EstadoSAT entity)
			{
				_DAO.MakeTransient(entity);
			}
	}

	
}
