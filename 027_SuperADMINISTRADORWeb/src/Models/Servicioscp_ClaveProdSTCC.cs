/*
 * Service for cp_ClaveProdSTCC records that forwards save, lookup, list, update and delete to its
 * DAO, one call each, without validation or access checks of its own.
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
  public class Servicioscp_ClaveProdSTCC : ServiciosBarraBotones<cp_ClaveProdSTCC, int>, IServicioscp_ClaveProdSTCC
  {
		private readonly Icp_ClaveProdSTCCDAO _DAO;
    public Servicioscp_ClaveProdSTCC(Icp_ClaveProdSTCCDAO dao)
        : base(dao)
    {
			_DAO = dao;
    }

    public cp_ClaveProdSTCC Save(cp_ClaveProdSTCC entity)
    {
  return _DAO.Save(entity);
    }

    public cp_ClaveProdSTCC FindById(int id)
    {
    return _DAO.FindById(id);
    }


    public IList<cp_ClaveProdSTCC> FindAll()
    {
       return _DAO.FindAll();
    }
	
    public cp_ClaveProdSTCC Update(cp_ClaveProdSTCC entity)
    {
  return _DAO.Update(entity);
        }

    public void Delete(cp_ClaveProdSTCC entity)
    {
        // Delete returns nothing, so a caller learns of a failure only through an exception raised
        // by the DAO's MakeTransient.
        _DAO.MakeTransient(entity);
    }
		 

	
  }
}
