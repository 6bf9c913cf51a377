/*
 * Forwards create, read, update and delete for ConfiguracionAplicacionAnticipoCXP records straight
 * to the injected DAO. No access check, key validation or transaction step runs here, so any rules
 * that apply come from the DAO or the base class.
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
		public class ServiciosConfiguracionAplicacionAnticipoCXP : ServiciosBarraBotones<ConfiguracionAplicacionAnticipoCXP,int>, IServiciosConfiguracionAplicacionAnticipoCXP
		{
			private readonly IConfiguracionAplicacionAnticipoCXPDAO _DAO;
        /// <summary>
        /// The one DAO instance goes both to the base constructor and into _DAO, so both layers
        /// work against the same data access object.
        /// </summary>
        public ServiciosConfiguracionAplicacionAnticipoCXP(IConfiguracionAplicacionAnticipoCXPDAO dao)
				: base(dao)
			{
				_DAO = dao;
			}
			public ConfiguracionAplicacionAnticipoCXP Save(ConfiguracionAplicacionAnticipoCXP entity)
			{
				return _DAO.Save(entity);
			}

			public ConfiguracionAplicacionAnticipoCXP FindById(int id)
			{
				return _DAO.FindById(id);
			}

			public IList<ConfiguracionAplicacionAnticipoCXP> FindAll()
			{
				return _DAO.FindAll();
			}

			public ConfiguracionAplicacionAnticipoCXP Update(ConfiguracionAplicacionAnticipoCXP entity)
			{
				return _DAO.Update(entity);
			}

			/// <summary>
			/// Removal is delegated to MakeTransient on the DAO, with the entity passed as given.
			/// </summary>
			public void Delete(ConfiguracionAplicacionAnticipoCXP entity)
			{
				_DAO.MakeTransient(entity);
			}
	}

	
}
