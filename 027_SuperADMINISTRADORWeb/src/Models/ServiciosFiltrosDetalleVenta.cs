/*
 * Manages FiltrosDetalleVenta records, and each public method delegates to an SL counterpart that
 * does the work. SaveSL and UpdateSL first ask the ServiciosEmpresa object from the Spring context
 * whether the company id in the web session may be accessed, and they throw the framework
 * exception with Mensajes.ERROR0001 when it may not. Saving also checks the Clave and
 * ReporteVenta.Id pair. Reads go straight to the DAO, while deletion bypasses the DAO and runs SQL
 * through ServiciosBaseDatos inside the current transaction of the session's database.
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
		public class ServiciosFiltrosDetalleVenta : ServiciosBarraBotones<FiltrosDetalleVenta,int>, IServiciosFiltrosDetalleVenta
		{
			private readonly IFiltrosDetalleVentaDAO _DAO;
        /// <summary>
        /// Supplies currentDataBase, which selects the transaction that DeleteSL runs in.
        /// </summary>
        private SessionManager sm = new SessionManager();
    public ServiciosFiltrosDetalleVenta(IFiltrosDetalleVentaDAO dao)
				: base(dao)
			{
				_DAO = dao;
			}
			public FiltrosDetalleVenta Save(FiltrosDetalleVenta entity)
			{
				return SaveSL(entity);
			}

			public FiltrosDetalleVenta SaveSL(FiltrosDetalleVenta entity)
			{
				IApplicationContext ctx = ContextRegistry.GetContext();
			    IServiciosEmpresa ctxPadre = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
			    // Session["idEmpresa"] must be present and numeric. If it is missing, ToString
			    // throws a NullReferenceException, and a non-numeric value makes Convert.ToInt32
			    // throw, in both cases before access is checked.
			    bool pasa = ctxPadre.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()),0,false);
			    if (!pasa)
			        throw new VelleLioException(Mensajes.ERROR0001, 0, "");


                // Field names and values line up by position, so the pair Clave plus
                // ReporteVenta.Id is what gets checked; ReporteVenta must not be null or reading
                // its Id throws.
                string[] campo = { "Clave", "ReporteVenta.Id" };
                this.ExisteEntidadPorClave(campo, new object[] { entity.Clave, entity.ReporteVenta.Id });

				
				
				return _DAO.Save(entity);
			}

			public FiltrosDetalleVenta FindById(int id)
			{
				return FindByIdSL(id);
			}

			public FiltrosDetalleVenta FindByIdSL(int id)
			{
				return _DAO.FindById(id);
			}

			public IList<FiltrosDetalleVenta> FindAll()
			{
				return FindAllSL();
			}

			public IList<FiltrosDetalleVenta> FindAllSL()
			{
				return _DAO.FindAll();
			}

			public FiltrosDetalleVenta Update(FiltrosDetalleVenta entity)
			{
				return UpdateSL(entity);
			}

			public FiltrosDetalleVenta UpdateSL(FiltrosDetalleVenta entity)
			{
				IApplicationContext ctx = ContextRegistry.GetContext();
			    IServiciosEmpresa ctxPadre = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
			    bool pasa = ctxPadre.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
			    if (!pasa)
			        throw new VelleLioException(Mensajes.ERROR0001, 0, "");

					
				// Unlike SaveSL, no key check runs before the update is written.
				return _DAO.Update(entity);
			}

			public void Delete(FiltrosDetalleVenta entity)
			{
				DeleteSL(entity);
			}

			public void DeleteSL(FiltrosDetalleVenta entity)
			{
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosBaseDatos ctxPadre = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
                // For an entity with Id 15 this sends "delete tblFiltrosDetalleVenta where id =
                // 15;" using the transaction returned for sm.currentDataBase.
                ctxPadre.ExecuteNonQuery("delete tblFiltrosDetalleVenta where id = " + entity.Id.ToString() + ";", trans);
			}
	}

	
}
