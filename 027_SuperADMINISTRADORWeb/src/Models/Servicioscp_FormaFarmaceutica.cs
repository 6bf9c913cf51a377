/*
 * Service for cp_FormaFarmaceutica records in which saves and updates first pass a per-company
 * access check, and saves also check the Clave value through the base class. Each public CRUD
 * method calls an SL twin that does the work. The write methods fetch ServiciosEmpresa from the
 * Spring context on each call and read the company id from the HTTP session, so they need a live
 * request. Reads and deletes go straight to the DAO.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using Spring.Context.Support;
  using SuperADMINISTRADOR.Core.BusinessInterfaces;
  using SuperADMINISTRADOR.Core.DataInterfaces;
  using SuperADMINISTRADOR.Core;
using VelleLio.Base.View;
using VelleLio.Base.Excepciones;
using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
  public class Servicioscp_FormaFarmaceutica : ServiciosBarraBotones<cp_FormaFarmaceutica, int>, IServicioscp_FormaFarmaceutica
  {
		private readonly Icp_FormaFarmaceuticaDAO _DAO;
		SessionManager sm = new SessionManager();

    public Servicioscp_FormaFarmaceutica(Icp_FormaFarmaceuticaDAO dao)
        : base(dao)
    {
			_DAO = dao;
    }

    public cp_FormaFarmaceutica Save(cp_FormaFarmaceutica entity)
    {
			return SaveSL(entity);
    }
	public cp_FormaFarmaceutica SaveSL(cp_FormaFarmaceutica entity)
    {
        Spring.Context.IApplicationContext contexto = ContextRegistry.GetContext();
//DependentClasses
        IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");

			 // Access is checked with the session's company id and the fixed arguments 0 and
			 // false. A refusal throws VelleLioException with Mensajes.ERROR0001 before anything
			 // is written.
			 bool validarAcceso = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
                if (!validarAcceso)
                {
                    throw new VelleLioException(Mensajes.ERROR0001, 0, "");
                }
  // Clave is the property checked by ExisteEntidadPorClave. Its result is not used, so it can stop
  // the save only by throwing.
  string[] propiedadesUnicas = { "Clave" };
                    ExisteEntidadPorClave(propiedadesUnicas, new object[] { entity.Clave });
  return _DAO.Save(entity);
    }

    public cp_FormaFarmaceutica FindById(int id)
    {
        return FindByIdSL(id);
    }
		public cp_FormaFarmaceutica FindByIdSL(int id)
    {
    return _DAO.FindById(id);
    }


    public IList<cp_FormaFarmaceutica> FindAll()
    {
        return FindAllSL();
    }
	public IList<cp_FormaFarmaceutica> FindAllSL()
    {
       return _DAO.FindAll();
    }
	
    public cp_FormaFarmaceutica Update(cp_FormaFarmaceutica entity)
    {
			return UpdateSL(entity);
    }
		 public cp_FormaFarmaceutica UpdateSL(cp_FormaFarmaceutica entity)
	 
    {
//DependentClasses
        Spring.Context.IApplicationContext contexto = ContextRegistry.GetContext();
        IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
 
			 bool validarAcceso = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
                if (!validarAcceso)
                {
                    throw new VelleLioException(Mensajes.ERROR0001, 0, "");
                }
	
  // No Clave check runs on update, only the access check.
  return _DAO.Update(entity);
        }

    public void Delete(cp_FormaFarmaceutica entity)
    {
				DeleteSL(entity);
    }
		 public void DeleteSL(cp_FormaFarmaceutica entity)
	 
    {
        _DAO.MakeTransient(entity);
    }
		 

	
  }
}
