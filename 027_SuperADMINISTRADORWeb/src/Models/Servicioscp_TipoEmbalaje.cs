/*
 * Thin service over the cp_TipoEmbalaje DAO. Each CRUD method makes one DAO call and returns its
 * result unchanged, with no session or access checks. The DAO is also given to the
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
  public class Servicioscp_TipoEmbalaje : ServiciosBarraBotones<cp_TipoEmbalaje, int>, IServicioscp_TipoEmbalaje
  {
    #region Miembros de IServicios<cp_TipoEmbalaje,int>

    private readonly Icp_TipoEmbalajeDAO _DAO;

    public Servicioscp_TipoEmbalaje(Icp_TipoEmbalajeDAO dao)
      : base(dao)
    {
      _DAO = dao;
    }

    /// <summary>
    /// Returns the instance the DAO's Save gives back, not the argument.
    /// </summary>
    public cp_TipoEmbalaje Save(cp_TipoEmbalaje entity)
    {
      cp_TipoEmbalaje _Entity = _DAO.Save(entity);
      return _Entity;
    }

    public cp_TipoEmbalaje FindById(int id)
    {
      return this._DAO.FindById(id);
    }

    public IList<cp_TipoEmbalaje> FindAll()
    {
      return this._DAO.FindAll();
    }

    public cp_TipoEmbalaje Update(cp_TipoEmbalaje entity)
    {
      return _DAO.Update(entity);
    }
    /// <summary>
    /// Deletion runs through the DAO's MakeTransient with no check first.
    /// </summary>
    public void Delete(cp_TipoEmbalaje entity)
    {
      _DAO.MakeTransient(entity);
    }

    #endregion
  }
}
