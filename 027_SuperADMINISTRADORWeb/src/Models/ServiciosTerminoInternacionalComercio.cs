/*
 * Forwards create, read, update and delete for TerminoInternacionalComercio records directly to
 * the injected DAO. Unlike services that check company access or key uniqueness before writing,
 * Save and Update here write whatever entity they receive.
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
		public class ServiciosTerminoInternacionalComercio : ServiciosBarraBotones<TerminoInternacionalComercio,int>, IServiciosTerminoInternacionalComercio
		{
			private readonly ITerminoInternacionalComercioDAO _DAO;
        /// <summary>
        /// The same DAO instance backs the base class and _DAO, so both work through one data
        /// access object.
        /// </summary>
        public ServiciosTerminoInternacionalComercio(ITerminoInternacionalComercioDAO dao)
				: base(dao)
			{
				_DAO = dao;
			}
			public TerminoInternacionalComercio Save(TerminoInternacionalComercio entity)
			{
				return _DAO.Save(entity);
			}

			public TerminoInternacionalComercio FindById(int id)
			{
				return _DAO.FindById(id);
			}

			public IList<TerminoInternacionalComercio> FindAll()
			{
				return _DAO.FindAll();
			}

			public TerminoInternacionalComercio Update(TerminoInternacionalComercio entity)
			{
				return _DAO.Update(entity);
			}

			/// <summary>
			/// Deletion is delegated to the DAO's MakeTransient, with the entity passed as
			/// received.
			/// </summary>
			public void Delete(TerminoInternacionalComercio entity)
			{
				_DAO.MakeTransient(entity);
			}
	}

	
}
