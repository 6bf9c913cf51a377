/*
 * Provides create, read, update and delete for CartaPorteRemolque records. Each call goes straight
 * to the injected ICartaPorteRemolqueDAO, which is also handed to the ServiciosBarraBotones base
 * class. No validation, session or access checks happen here, so any rules for these records are
 * enforced by the DAO or by the callers.
 */
using System.Collections.Generic;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

using System;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
  public class ServiciosCartaPorteRemolque : ServiciosBarraBotones<CartaPorteRemolque, int>, IServiciosCartaPorteRemolque
  {
    #region Miembros de IServicios<CartaPorteRemolque,int>

    /// <summary>
    /// The same DAO instance given to the base class, kept here so each method can call it
    /// directly.
    /// </summary>
    private readonly ICartaPorteRemolqueDAO _DAO;

    public ServiciosCartaPorteRemolque(ICartaPorteRemolqueDAO dao)
      : base(dao)
    {
      _DAO = dao;
    }

    public CartaPorteRemolque Save(CartaPorteRemolque entity)
    {
      CartaPorteRemolque _Entity = _DAO.Save(entity);
      return _Entity;
    }

    public CartaPorteRemolque FindById(Int32 id)
    {
      return _DAO.FindById(id);
    }

    public IList<CartaPorteRemolque> FindAll()
    {
      return _DAO.FindAll();
    }

    public CartaPorteRemolque Update(CartaPorteRemolque entity)
    {
      return _DAO.Update(entity);
    }
    /// <summary>
    /// Deletion goes through the DAO's MakeTransient, with no check on the entity first.
    /// </summary>
    public void Delete(CartaPorteRemolque entity)
    {
      _DAO.MakeTransient(entity);
    }

    #endregion
  }
}
