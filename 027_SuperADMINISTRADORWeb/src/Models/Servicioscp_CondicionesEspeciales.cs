/*
 * Service for cp_CondicionesEspeciales records, built on ServiciosBarraBotones with the injected
 * DAO. The public Save, FindById, FindAll, Update and Delete members forward to SL counterparts
 * that call the DAO. SaveSL and UpdateSL get ServiciosEmpresa from the Spring context and validate
 * the company held in the web session, throwing VelleLioException with ERROR0001 when access is
 * denied. SaveSL then runs the inherited key check on Clave before saving. Reads and DeleteSL
 * reach the DAO without these checks.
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
    public class Servicioscp_CondicionesEspeciales:ServiciosBarraBotones<cp_CondicionesEspeciales,int>, IServicioscp_CondicionesEspeciales
	{
	    private readonly Icp_CondicionesEspecialesDAO _DAO;
     
     SessionManager sm = new SessionManager();
     
        public Servicioscp_CondicionesEspeciales(Icp_CondicionesEspecialesDAO dao):base(dao) {
          _DAO=dao;
        }

        public cp_CondicionesEspeciales Save(cp_CondicionesEspeciales entity)
        {
            return SaveSL(entity);
        }

        public cp_CondicionesEspeciales SaveSL(cp_CondicionesEspeciales entity)
        {
	        // validar si la empresa tiene acceso		     
	        var springContext = Spring.Context.Support.ContextRegistry.GetContext();		     
	        var _empresaSS = (IServiciosEmpresa)springContext.GetObject("ServiciosEmpresa");		     
	        // The company id comes from the current HTTP session, so this method needs a request
	        // context. A missing or non-numeric idEmpresa throws before validation runs.
	        bool accesoValidado = _empresaSS.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);		     
	        if (!accesoValidado)		     
	        {			     
		        throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");		     
	        }		    
	        string[] property = {"Clave"};			     
	        // Called with the property name Clave and the incoming value. Nothing it returns is
	        // read, so it can stop the save only by throwing; UpdateSL does not run this check.
	        ExisteEntidadPorClave(property, entity.Clave);		     
          return _DAO.Save(entity);
        }

        public cp_CondicionesEspeciales FindById(int id)
        {
            return FindByIdSL(id);
        }

        public cp_CondicionesEspeciales FindByIdSL(int id)
        {
          return _DAO.FindById(id);
        }

        public IList<cp_CondicionesEspeciales> FindAll()
        {
            return FindAllSL();
        }

        public IList<cp_CondicionesEspeciales> FindAllSL()
        {
          return _DAO.FindAll();
        }

        public cp_CondicionesEspeciales Update(cp_CondicionesEspeciales entity)
        {
          return UpdateSL(entity);
      }
        public cp_CondicionesEspeciales UpdateSL(cp_CondicionesEspeciales entity)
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

        public void Delete(cp_CondicionesEspeciales entity)
        {
            DeleteSL(entity);
        }

        public void DeleteSL(cp_CondicionesEspeciales entity)
        {
          // Removal is handed to the DAO's MakeTransient with no prior check.
          _DAO.MakeTransient(entity);
        }
    }
}
