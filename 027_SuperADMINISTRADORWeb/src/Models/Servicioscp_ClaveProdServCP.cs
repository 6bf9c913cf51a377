/*
 * Delegating service for cp_ClaveProdServCP records. Each method hands its argument to the DAO and
 * returns the DAO's result, and the only state is the DAO reference set once in the constructor.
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
  public class Servicioscp_ClaveProdServCP : ServiciosBarraBotones<cp_ClaveProdServCP, int>, IServicioscp_ClaveProdServCP
  {
		private readonly Icp_ClaveProdServCPDAO _DAO;
    public Servicioscp_ClaveProdServCP(Icp_ClaveProdServCPDAO dao)
        : base(dao)
    {
			_DAO = dao;
    }

    public cp_ClaveProdServCP Save(cp_ClaveProdServCP entity)
    {
  return _DAO.Save(entity);
    }

    public cp_ClaveProdServCP FindById(int id)
    {
    return _DAO.FindById(id);
    }


    public IList<cp_ClaveProdServCP> FindAll()
    {
       return _DAO.FindAll();
    }
	
    /// <summary>
    /// Update and Save both go straight to the DAO, and nothing here tells an existing entity from
    /// a new one, so the caller must choose the right call.
    /// </summary>
    public cp_ClaveProdServCP Update(cp_ClaveProdServCP entity)
    {
  return _DAO.Update(entity);
        }

    public void Delete(cp_ClaveProdServCP entity)
    {
        _DAO.MakeTransient(entity);
    }
		 

	
  }
}
