/*
 * Service layer for MetodoPagoSAT entities, where each public CRUD method forwards to an "SL" twin
 * that calls the injected DAO. Save and Update first get the company service from the Spring
 * context and check access for the company id stored in the HTTP session, throwing
 * VelleLioException with ERROR0001 when access is denied. Save also passes the Clave to
 * ExisteEntidadPorClave before saving. Reads and deletes go straight to the DAO without that
 * check.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections.Generic;
using VelleLio.Base;
using System;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
    
    public class ServiciosMetodoPagoSAT : ServiciosBarraBotones<MetodoPagoSAT,Int32>, IServiciosMetodoPagoSAT
    {
    
        private readonly SuperADMINISTRADOR.Core.DataInterfaces.IMetodoPagoSATDAO _DAO;
        
        public ServiciosMetodoPagoSAT(IMetodoPagoSATDAO dao)
        : base(dao)
        {
            // The same DAO is also handed to the base class; this typed copy is used for the calls
            // below.
            this._DAO = dao;
        }
        
        public MetodoPagoSAT Save(MetodoPagoSAT entity)
        {
            return SaveSL(entity);
        }
        
        public MetodoPagoSAT SaveSL(MetodoPagoSAT entity)
        {
			IApplicationContext ctx = ContextRegistry.GetContext();
			IServiciosEmpresa servicio = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
			// The session must hold "idEmpresa" as an integer string; a missing entry throws on
			// ToString before any access check runs.
			bool inserta = servicio.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()),0,false);
			if(!inserta){throw new VelleLioException(Mensajes.ERROR0001, 0, "");}
            string[] propertyName = {
												"Clave"
											};
            object[] propertyValue = 
											{
												entity.Clave
											};
											
            // Names and values are matched by index, so "Clave" pairs with entity.Clave.
            ExisteEntidadPorClave(propertyName, propertyValue); 
			return _DAO.Save(entity);
        }
        
        public MetodoPagoSAT FindById(Int32 id)
        {
            return FindByIdSL(id);
        }
        
        public MetodoPagoSAT FindByIdSL(Int32 id)
        {
			var result = _DAO.FindById(id);
            return result;
        }
        
        public IList<MetodoPagoSAT> FindAll()
        {
			return FindAllSL();
        }
        
        public IList<MetodoPagoSAT> FindAllSL()
        {
			return _DAO.FindAll();
        }
        
        public MetodoPagoSAT Update(MetodoPagoSAT entity)
        {
            return UpdateSL(entity);
        }
        
        public MetodoPagoSAT UpdateSL(MetodoPagoSAT entity)
        {
			IApplicationContext ctx = ContextRegistry.GetContext();
			IServiciosEmpresa servicio = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
			bool inserta = servicio.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()),0,false);
			if(!inserta){throw new VelleLioException(Mensajes.ERROR0001, 0, "");}
            return _DAO.Update(entity);
        }
        
        public void Delete(MetodoPagoSAT entity)
        {
			DeleteSL(entity);
        }
        
        public void DeleteSL(MetodoPagoSAT entity)
        {
			// Removal goes through the DAO's MakeTransient.
			_DAO.MakeTransient(entity);
        }
    } 
}
