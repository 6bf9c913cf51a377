/*
 * Thin service over the cp_NumAutorizacionNaviero DAO. Each CRUD method makes one DAO call and
 * returns its result unchanged, with no validation, session or access checks. The DAO is shared
 * with the ServiciosBarraBotones base class.
 */
using System.Collections.Generic;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
  public class Servicioscp_NumAutorizacionNaviero : ServiciosBarraBotones<cp_NumAutorizacionNaviero, int>, IServicioscp_NumAutorizacionNaviero
  {
    #region Miembros de IServicios<cp_NumAutorizacionNaviero,int>

    /// <summary>
    /// The same DAO instance given to the base constructor, kept so these methods can call it
    /// directly.
    /// </summary>
    private readonly Icp_NumAutorizacionNavieroDAO _DAO;

    public Servicioscp_NumAutorizacionNaviero(Icp_NumAutorizacionNavieroDAO dao)
      : base(dao)
    {
      _DAO = dao;
    }

    /// <summary>
    /// Returns the DAO's Save result rather than the argument itself.
    /// </summary>
    public cp_NumAutorizacionNaviero Save(cp_NumAutorizacionNaviero entity)
    {
      cp_NumAutorizacionNaviero _Entity = _DAO.Save(entity);
      return _Entity;
    }

    public cp_NumAutorizacionNaviero FindById(int id)
    {
      return this._DAO.FindById(id);
    }

    public IList<cp_NumAutorizacionNaviero> FindAll()
    {
      return this._DAO.FindAll();
    }

    public cp_NumAutorizacionNaviero Update(cp_NumAutorizacionNaviero entity)
    {
      return _DAO.Update(entity);
    }
    /// <summary>
    /// Delete goes through MakeTransient on the DAO, with no check on the entity first.
    /// </summary>
    public void Delete(cp_NumAutorizacionNaviero entity)
    {
      _DAO.MakeTransient(entity);
    }

    #endregion
  }
}
