/*
 * Manages GastoCategoria records, and each public method delegates to an SL counterpart. SaveSL
 * and UpdateSL first ask the ServiciosEmpresa object from the Spring context to validate the
 * company id stored in the web session, and they throw the framework exception with
 * Mensajes.ERROR0001 on refusal. SaveSL then checks Clave before saving. Reads and deletion go
 * straight to the DAO.
 */
using System;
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
		public class ServiciosGastoCategoria : ServiciosBarraBotones<GastoCategoria,int>, IServiciosGastoCategoria
		{
			private readonly IGastoCategoriaDAO _DAO;
        private SessionManager sm = new SessionManager();
    public ServiciosGastoCategoria(IGastoCategoriaDAO dao)
				: base(dao)
			{
				_DAO = dao;
			}
			public GastoCategoria Save(GastoCategoria entity)
			{
				return SaveSL(entity);
			}

			public GastoCategoria SaveSL(GastoCategoria entity)
			{
				IApplicationContext ctx = ContextRegistry.GetContext();
			    IServiciosEmpresa ctxPadre = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
			    // The company id comes from Session["idEmpresa"]. A missing entry throws at
			    // ToString and a non-numeric one at Convert.ToInt32, so the access check never
			    // runs in those cases.
			    bool pasa = ctxPadre.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()),0,false);
			    if (!pasa)
			        throw new VelleLioException(Mensajes.ERROR0001, 0, "");


                // Only Clave is checked, and only on save; UpdateSL runs no key check, so a
                // changed Clave is written without this step.
                string[] campo = { "Clave" };
                this.ExisteEntidadPorClave(campo, new object[] {entity.Clave});

				
				
				return _DAO.Save(entity);
			}

			public GastoCategoria FindById(int id)
			{
				return FindByIdSL(id);
			}

			public GastoCategoria FindByIdSL(int id)
			{
				return _DAO.FindById(id);
			}

			public IList<GastoCategoria> FindAll()
			{
				return FindAllSL();
			}

			public IList<GastoCategoria> FindAllSL()
			{
				return _DAO.FindAll();
			}

			public GastoCategoria Update(GastoCategoria entity)
			{
				return UpdateSL(entity);
			}

			public GastoCategoria UpdateSL(GastoCategoria entity)
			{
				IApplicationContext ctx = ContextRegistry.GetContext();
			    IServiciosEmpresa ctxPadre = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
			    bool pasa = ctxPadre.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
			    if (!pasa)
			        throw new VelleLioException(Mensajes.ERROR0001, 0, "");

					
				return _DAO.Update(entity);
			}

			public void Delete(GastoCategoria entity)
			{
				DeleteSL(entity);
			}

			/// <summary>
			/// Unlike SaveSL and UpdateSL, deletion performs no access check before calling
			/// MakeTransient.
			/// </summary>
			public void DeleteSL(GastoCategoria entity)
			{
				_DAO.MakeTransient(entity);
			}
	}

	
}
