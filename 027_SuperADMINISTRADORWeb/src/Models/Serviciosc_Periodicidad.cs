/*
 * Thin service over the c_Periodicidad DAO. Each CRUD method makes one DAO call and returns its
 * result unchanged, with no session or access checks. The DAO is shared with the
 * ServiciosBarraBotones base class.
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
  public class Serviciosc_Periodicidad : ServiciosBarraBotones<c_Periodicidad, int>, IServiciosc_Periodicidad
  {
    #region Miembros de IServicios<c_Periodicidad,int>

    private readonly Ic_PeriodicidadDAO _DAO;

    public Serviciosc_Periodicidad(Ic_PeriodicidadDAO dao)
      : base(dao)
    {
      _DAO = dao;
    }

    /// <summary>
    /// Save returns whatever the DAO's Save returns, not the argument itself.
    /// </summary>
    public c_Periodicidad Save(c_Periodicidad entity)
    {
      c_Periodicidad _Entity = _DAO.Save(entity);
      return _Entity;
    }

    public c_Periodicidad FindById(int id)
    {
      return this._DAO.FindById(id);
    }

    public IList<c_Periodicidad> FindAll()
    {
      return this._DAO.FindAll();
    }

    public c_Periodicidad Update(c_Periodicidad entity)
    {
      return _DAO.Update(entity);
    }
    /// <summary>
    /// Delete maps to the DAO's MakeTransient with no check on the entity first.
    /// </summary>
    public void Delete(c_Periodicidad entity)
    {
      _DAO.MakeTransient(entity);
    }

    #endregion
  }
}
