/*
 * Plain service over the c_MotivosCancelacion DAO. Every method is one delegating call with no
 * checks, so results, nulls and exceptions pass straight through from the DAO to the caller.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using Spring.Context.Support;
  using SuperADMINISTRADOR.Core.BusinessInterfaces;
  using SuperADMINISTRADOR.Core.DataInterfaces;
  using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Models
{
  public class Serviciosc_MotivosCancelacion : ServiciosBarraBotones<c_MotivosCancelacion, int>, IServiciosc_MotivosCancelacion
  {
		/// <summary>
		/// Typed reference to the same DAO given to the base constructor, used by all five CRUD
		/// methods.
		/// </summary>
		private readonly Ic_MotivosCancelacionDAO _DAO;
    public Serviciosc_MotivosCancelacion(Ic_MotivosCancelacionDAO dao)
        : base(dao)
    {
			_DAO = dao;
    }

    public c_MotivosCancelacion Save(c_MotivosCancelacion entity)
    {
  return _DAO.Save(entity);
    }

    public c_MotivosCancelacion FindById(int id)
    {
    return _DAO.FindById(id);
    }


    public IList<c_MotivosCancelacion> FindAll()
    {
       return _DAO.FindAll();
    }
	
    public c_MotivosCancelacion Update(c_MotivosCancelacion entity)
    {
  return _DAO.Update(entity);
        }

    public void Delete(c_MotivosCancelacion entity)
    {
        _DAO.MakeTransient(entity);
    }
		 

	
  }
}
