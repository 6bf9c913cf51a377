/*
 * Service layer for AsignacionSurtidoCalculoProductosSucursal records that forwards create, read,
 * update and delete calls to the injected DAO, which is also passed to the ServiciosBarraBotones
 * base. Save and Update first get the ServiciosEmpresa object from the Spring context and ask it
 * to validate the company stored in the web session. If that check fails they throw before any DAO
 * call. Save also runs the inherited key check on Clave. Reads and deletes go straight to the DAO.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using System.Data.SqlClient;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosAsignacionSurtidoCalculoProductosSucursal:ServiciosBarraBotones<AsignacionSurtidoCalculoProductosSucursal,int>, IServiciosAsignacionSurtidoCalculoProductosSucursal
	{
	    /// <summary>
	    /// Same DAO instance that is passed to the base constructor; every method in this class
	    /// calls it directly.
	    /// </summary>
	    private readonly IAsignacionSurtidoCalculoProductosSucursalDAO _DAO;
     
     
     
        public ServiciosAsignacionSurtidoCalculoProductosSucursal(IAsignacionSurtidoCalculoProductosSucursalDAO dao):base(dao) {
          _DAO=dao;
        }

        public AsignacionSurtidoCalculoProductosSucursal Save(AsignacionSurtidoCalculoProductosSucursal entity)
        {
	        // validar si la empresa tiene acceso		     
	        var springContext = Spring.Context.Support.ContextRegistry.GetContext();		     
	        var _empresaSS = (IServiciosEmpresa)springContext.GetObject("ServiciosEmpresa");		     
	        // Session["idEmpresa"] must be present and numeric, otherwise ToString or
	        // Convert.ToInt32 throws before validation runs; the other two arguments are fixed at
	        // 0 and false.
	        bool accesoValidado = _empresaSS.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);		     
	        if (!accesoValidado)		     
	        {			     
		        throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");		     
	        }		    
	        string[] property = {"Clave"};			     
	        // Runs the inherited check on the Clave property with the new entity's value. Nothing
	        // it returns is read, so it can stop the save only by throwing; Update does not repeat
	        // this check.
	        ExisteEntidadPorClave(property, entity.Clave);		     
          return _DAO.Save(entity);
        }

        public AsignacionSurtidoCalculoProductosSucursal FindById(int id)
        {
          return _DAO.FindById(id);
        }

        public IList<AsignacionSurtidoCalculoProductosSucursal> FindAll()
        {
          return _DAO.FindAll();
        }

        public AsignacionSurtidoCalculoProductosSucursal Update(AsignacionSurtidoCalculoProductosSucursal entity)
        {
	        // validar si la empresa tiene acceso		     
	        var springContext = Spring.Context.Support.ContextRegistry.GetContext();		     
	        var _empresaSS = (IServiciosEmpresa)springContext.GetObject("ServiciosEmpresa");		     
	        bool accesoValidado = _empresaSS.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);		     
	        if (!accesoValidado)		     
	        {			     
		        throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");		     
	        }		     
          return _DAO.Update(entity);
        }
        public void Delete(AsignacionSurtidoCalculoProductosSucursal entity)
        {
          _DAO.MakeTransient(entity);
        }
    }
}
