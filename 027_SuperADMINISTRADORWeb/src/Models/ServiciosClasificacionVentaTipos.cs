/*
 * Guards writes to ClasificacionVentaTipos records with a company access check before they reach
 * the DAO. Each save and update method gets the ServiciosEmpresa object from the Spring
 * application context and reads idEmpresa from the current HTTP session. It then asks
 * ValidarAcceso for permission and throws VelleLioException with Mensajes.ERROR0001 when access is
 * refused. The save methods also run the base class Clave lookup before inserting. Reads and
 * Delete go to the DAO with no check.
 */
using System.Collections.Generic;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

using System;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core;
using HtmlAgilityPack;
using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
  public class ServiciosClasificacionVentaTipos : ServiciosBarraBotones<ClasificacionVentaTipos, int>, IServiciosClasificacionVentaTipos
  {
    #region Miembros de IServicios<ClasificacionVentaTipos,int>

    private readonly IClasificacionVentaTiposDAO _DAO;

    public ServiciosClasificacionVentaTipos(IClasificacionVentaTiposDAO dao)
      : base(dao)
    {
      _DAO = dao;
    }

    public ClasificacionVentaTipos Save(ClasificacionVentaTipos entity)
    {
      IApplicationContext ctx = ContextRegistry.GetContext();
      var _sE = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
      // Needs a live HTTP request with idEmpresa in the session. A missing key fails on ToString
      // before any access check runs, and a non-numeric value makes Convert.ToInt32 throw.
      Boolean _validacion = _sE.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
      if (!_validacion) { throw new VelleLioException(Mensajes.ERROR0001, 0, ""); }

      string[] atributosUnicos = new string[] { "Clave" };
      // The base class lookup on Clave runs before the DAO save. Anything it raises for an
      // existing Clave stops the insert before anything is written.
      ExisteEntidadPorClave(atributosUnicos, new object[] { entity.Clave });
      return _DAO.Save(entity);
    }

    /// <summary>
    /// Follows the same steps as Save (access check, Clave lookup, DAO save), exposed under a
    /// second name.
    /// </summary>
    public ClasificacionVentaTipos SaveSL(ClasificacionVentaTipos entity)
    {
      IApplicationContext ctx = ContextRegistry.GetContext();
      var _sE = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
      Boolean _validacion = _sE.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
      if (!_validacion) { throw new VelleLioException(Mensajes.ERROR0001, 0, ""); }

      string[] atributosUnicos = new string[] { "Clave" };
      ExisteEntidadPorClave(atributosUnicos, new object[] { entity.Clave });
      return _DAO.Save(entity);
    }

    public ClasificacionVentaTipos FindById(Int32 id)
    {
      return _DAO.FindById(id);
    }

    public IList<ClasificacionVentaTipos> FindAll()
    {
      return _DAO.FindAll();
    }

    /// <summary>
    /// Update checks access but, unlike Save, skips the Clave lookup. A changed Clave is therefore
    /// not compared against other records here.
    /// </summary>
    public ClasificacionVentaTipos Update(ClasificacionVentaTipos entity)
    {
      IApplicationContext ctx = ContextRegistry.GetContext();
      var _sE = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
      Boolean _validacion = _sE.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
      if (!_validacion) { throw new VelleLioException(Mensajes.ERROR0001, 0, ""); }
      return _DAO.Update(entity);
    }

    public ClasificacionVentaTipos UpdateSL(ClasificacionVentaTipos entity)
    {
      IApplicationContext ctx = ContextRegistry.GetContext();
      var _sE = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
      Boolean _validacion = _sE.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
      if (!_validacion) { throw new VelleLioException(Mensajes.ERROR0001, 0, ""); }
      return _DAO.Update(entity);
    }

    /// <summary>
    /// Delete does not apply the session access check that the save and update methods perform.
    /// </summary>
    public void Delete(ClasificacionVentaTipos entity)
    {
      _DAO.MakeTransient(entity);
    }

    #endregion
  }
}
