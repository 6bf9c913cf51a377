/*
 * Thin service over the cp_Estacion DAO. Each CRUD method makes one DAO call and hands back its
 * result, with no validation, session or access checks. The DAO is also passed to the
 * ServiciosBarraBotones base.
 */
using System.Collections.Generic;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
  public class Servicioscp_Estacion : ServiciosBarraBotones<cp_Estacion, int>, IServicioscp_Estacion
  {
    #region Miembros de IServicios<cp_Estacion,int>

    private readonly Icp_EstacionDAO _DAO;

    public Servicioscp_Estacion(Icp_EstacionDAO dao)
      : base(dao)
    {
      _DAO = dao;
    }

    /// <summary>
    /// Returns the instance the DAO's Save gives back rather than the argument.
    /// </summary>
    public cp_Estacion Save(cp_Estacion entity)
    {
      cp_Estacion _Entity = _DAO.Save(entity);
      return _Entity;
    }

    public cp_Estacion FindById(int id)
    {
      return this._DAO.FindById(id);
    }

    public IList<cp_Estacion> FindAll()
    {
      return this._DAO.FindAll();
    }

    public cp_Estacion Update(cp_Estacion entity)
    {
      return _DAO.Update(entity);
    }
    /// <summary>
    /// Deletion is done through the DAO's MakeTransient.
    /// </summary>
    public void Delete(cp_Estacion entity)
    {
      _DAO.MakeTransient(entity);
    }

    #endregion
  }
}
