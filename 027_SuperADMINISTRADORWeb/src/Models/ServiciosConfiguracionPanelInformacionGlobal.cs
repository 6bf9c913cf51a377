/*
 * Passes create, read, update and delete for ConfiguracionPanelInformacionGlobal records through
 * to the injected DAO one to one. Results and exceptions from the DAO reach the caller unchanged,
 * with nothing added in between.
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
		public class ServiciosConfiguracionPanelInformacionGlobal : ServiciosBarraBotones<ConfiguracionPanelInformacionGlobal,int>, IServiciosConfiguracionPanelInformacionGlobal
		{
			/// <summary>
			/// Entity-specific DAO reference, the same object handed to the base constructor, used
			/// by every method below.
			/// </summary>
			private readonly IConfiguracionPanelInformacionGlobalDAO _DAO;
        public ServiciosConfiguracionPanelInformacionGlobal(IConfiguracionPanelInformacionGlobalDAO dao)
				: base(dao)
			{
				_DAO = dao;
			}
			public ConfiguracionPanelInformacionGlobal Save(ConfiguracionPanelInformacionGlobal entity)
			{
				return _DAO.Save(entity);
			}

			public ConfiguracionPanelInformacionGlobal FindById(int id)
			{
				return _DAO.FindById(id);
			}

			/// <summary>
			/// Returns whatever list the DAO builds; no filtering or ordering is applied here.
			/// </summary>
			public IList<ConfiguracionPanelInformacionGlobal> FindAll()
			{
				return _DAO.FindAll();
			}

			public ConfiguracionPanelInformacionGlobal Update(ConfiguracionPanelInformacionGlobal entity)
			{
				return _DAO.Update(entity);
			}

			/// <summary>
			/// Deleting maps to the DAO's MakeTransient.
			/// </summary>
			public void Delete(ConfiguracionPanelInformacionGlobal entity)
			{
				_DAO.MakeTransient(entity);
			}
	}

	
}
