/*
 * Exposes create, read, update and delete for ComercioExterior records by forwarding each call
 * unchanged to the injected DAO, with no checks, conversions or transaction handling of its own.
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
		public class ServiciosComercioExterior : ServiciosBarraBotones<ComercioExterior,int>, IServiciosComercioExterior
		{
			/// <summary>
			/// Typed handle on the same DAO given to the base class, kept so the methods below can
			/// call its entity-specific interface.
			/// </summary>
			private readonly IComercioExteriorDAO _DAO;
        public ServiciosComercioExterior(IComercioExteriorDAO dao)
				: base(dao)
			{
				_DAO = dao;
			}
			public ComercioExterior Save(ComercioExterior entity)
			{
				return _DAO.Save(entity);
			}

			public ComercioExterior FindById(int id)
			{
				return _DAO.FindById(id);
			}

			public IList<ComercioExterior> FindAll()
			{
				return _DAO.FindAll();
			}

			public ComercioExterior Update(ComercioExterior entity)
			{
				return _DAO.Update(entity);
			}

			/// <summary>
			/// Deletion goes through the DAO's MakeTransient rather than a Delete call.
			/// </summary>
			public void Delete(ComercioExterior entity)
			{
				_DAO.MakeTransient(entity);
			}
	}

	
}
