/*
 * Service for RetencionReceptor records that guards writes with a per-company access check and
 * saves new nested nacional and extranjero records before the parent. Each public CRUD method
 * delegates to an SL twin, which callers can also use directly. SaveSL and UpdateSL look up their
 * helper services in the Spring context on every call, read the company id from the HTTP session,
 * and throw before touching the DAO when access is refused. Reads and deletes skip the check.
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
  public class ServiciosRetencionReceptor : ServiciosBarraBotones<RetencionReceptor, int>, IServiciosRetencionReceptor
  {
		private readonly IRetencionReceptorDAO _DAO;
		SessionManager sm = new SessionManager();

    public ServiciosRetencionReceptor(IRetencionReceptorDAO dao)
        : base(dao)
    {
			_DAO = dao;
    }

    public RetencionReceptor Save(RetencionReceptor entity)
    {
			return SaveSL(entity);
    }
	public RetencionReceptor SaveSL(RetencionReceptor entity)
    {
        Spring.Context.IApplicationContext contexto = ContextRegistry.GetContext();
//DependentClasses
        IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
  IServiciosRetencionNacional ServiciosRetencionNacional = (IServiciosRetencionNacional)contexto.GetObject("ServiciosRetencionNacional");
  IServiciosRetencionExtranjero ServiciosRetencionExtranjero = (IServiciosRetencionExtranjero)contexto.GetObject("ServiciosRetencionExtranjero");

			 // The company id comes from Session["idEmpresa"]. If the key is absent, ToString
			 // throws NullReferenceException, and a non-numeric value makes Convert.ToInt32 throw
			 // FormatException, so this only works inside a request with that session value set.
			 bool validarAcceso = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
                if (!validarAcceso)
                {
                    throw new VelleLioException(Mensajes.ERROR0001, 0, "");
                }
               if(entity.Nacional != null)
               {
                // Only a nested record with Id 0 is saved first, and the returned instance
                // replaces the reference so the parent is stored pointing at it. A record with a
                // non-zero Id is left as is, and neither nested record is updated here.
                if(entity.Nacional.Id == 0)
               entity.Nacional = ServiciosRetencionNacional.Save(entity.Nacional);
                    }
               if(entity.Extranjero != null)
               {
                if(entity.Extranjero.Id == 0)
               entity.Extranjero = ServiciosRetencionExtranjero.Save(entity.Extranjero);
                    }
  return _DAO.Save(entity);
    }

    public RetencionReceptor FindById(int id)
    {
        return FindByIdSL(id);
    }
		public RetencionReceptor FindByIdSL(int id)
    {
    return _DAO.FindById(id);
    }


    public IList<RetencionReceptor> FindAll()
    {
        return FindAllSL();
    }
	public IList<RetencionReceptor> FindAllSL()
    {
       return _DAO.FindAll();
    }
	
    public RetencionReceptor Update(RetencionReceptor entity)
    {
			return UpdateSL(entity);
    }
		 public RetencionReceptor UpdateSL(RetencionReceptor entity)
	 
    {
//DependentClasses
        Spring.Context.IApplicationContext contexto = ContextRegistry.GetContext();
        IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
 
			 bool validarAcceso = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
                if (!validarAcceso)
                {
                    throw new VelleLioException(Mensajes.ERROR0001, 0, "");
                }
	
  // Unlike SaveSL, no nested records are saved here; only the access check runs before the DAO
  // update.
  return _DAO.Update(entity);
        }

    public void Delete(RetencionReceptor entity)
    {
				DeleteSL(entity);
    }
		 public void DeleteSL(RetencionReceptor entity)
	 
    {
        _DAO.MakeTransient(entity);
    }
		 

	
  }
}
