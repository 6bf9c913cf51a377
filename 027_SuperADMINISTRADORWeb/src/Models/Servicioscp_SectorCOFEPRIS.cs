/*
 * Service for cp_SectorCOFEPRIS records, split into public CRUD methods and SL methods that hold
 * the logic. SaveSL and UpdateSL resolve ServiciosEmpresa from the Spring context on each call and
 * refuse the write when the access check for the session's company fails. SaveSL then runs the
 * inherited Clave check before the DAO save. Lookups, listing and deletion delegate to the DAO
 * with no checks.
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
  public class Servicioscp_SectorCOFEPRIS : ServiciosBarraBotones<cp_SectorCOFEPRIS, int>, IServicioscp_SectorCOFEPRIS
  {
		private readonly Icp_SectorCOFEPRISDAO _DAO;
		SessionManager sm = new SessionManager();

    public Servicioscp_SectorCOFEPRIS(Icp_SectorCOFEPRISDAO dao)
        : base(dao)
    {
			_DAO = dao;
    }

    public cp_SectorCOFEPRIS Save(cp_SectorCOFEPRIS entity)
    {
			return SaveSL(entity);
    }
	public cp_SectorCOFEPRIS SaveSL(cp_SectorCOFEPRIS entity)
    {
        Spring.Context.IApplicationContext contexto = ContextRegistry.GetContext();
//DependentClasses
        IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");

			 // Needs HttpContext.Current with a numeric Session["idEmpresa"]. A missing key or a
			 // non-numeric value throws from ToString or Convert.ToInt32 before the access check
			 // runs.
			 bool validarAcceso = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
                if (!validarAcceso)
                {
                    throw new VelleLioException(Mensajes.ERROR0001, 0, "");
                }
  // Order matters: the Clave check runs after the access check, so a refused caller never triggers
  // the lookup, and both run before the DAO save.
  string[] propiedadesUnicas = { "Clave" };
                    ExisteEntidadPorClave(propiedadesUnicas, new object[] { entity.Clave });
  return _DAO.Save(entity);
    }

    public cp_SectorCOFEPRIS FindById(int id)
    {
        return FindByIdSL(id);
    }
		public cp_SectorCOFEPRIS FindByIdSL(int id)
    {
    return _DAO.FindById(id);
    }


    public IList<cp_SectorCOFEPRIS> FindAll()
    {
        return FindAllSL();
    }
	public IList<cp_SectorCOFEPRIS> FindAllSL()
    {
       return _DAO.FindAll();
    }
	
    public cp_SectorCOFEPRIS Update(cp_SectorCOFEPRIS entity)
    {
			return UpdateSL(entity);
    }
		 public cp_SectorCOFEPRIS UpdateSL(cp_SectorCOFEPRIS entity)
	 
    {
//DependentClasses
        Spring.Context.IApplicationContext contexto = ContextRegistry.GetContext();
        IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
 
			 bool validarAcceso = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
                if (!validarAcceso)
                {
                    throw new VelleLioException(Mensajes.ERROR0001, 0, "");
                }
	
  // Update only repeats the access check; the Clave check from SaveSL is not applied.
  return _DAO.Update(entity);
        }

    public void Delete(cp_SectorCOFEPRIS entity)
    {
				DeleteSL(entity);
    }
		 public void DeleteSL(cp_SectorCOFEPRIS entity)
	 
    {
        _DAO.MakeTransient(entity);
    }
		 

	
  }
}
