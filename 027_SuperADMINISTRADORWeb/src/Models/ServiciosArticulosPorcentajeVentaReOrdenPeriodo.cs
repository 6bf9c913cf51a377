/*
 * Wraps a DAO for ArticulosPorcentajeVentaReOrdenPeriodo records and hands that same DAO to the
 * ServiciosBarraBotones base. Save, SaveSL, Update and UpdateSL first fetch the "ServiciosEmpresa"
 * object from the Spring context. They ask it to validate access for the company id held in the
 * current web session, and throw VelleLioException with Mensajes.ERROR0001 when it refuses.
 * FindById, FindAll and Delete call the DAO directly. The four write methods therefore need a live
 * HttpContext whose session has an "idEmpresa" entry.
 */
using System;
using System.Collections.Generic;

using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Data;
using SuperADMINISTRADOR.Web.Controllers;

namespace SuperADMINISTRADOR.Web.Models
{
  public class ServiciosArticulosPorcentajeVentaReOrdenPeriodo : ServiciosBarraBotones<ArticulosPorcentajeVentaReOrdenPeriodo, int>, IServiciosArticulosPorcentajeVentaReOrdenPeriodo
  {
    /// <summary>
    /// Typed reference to the DAO, used for the Save, Update, FindById, FindAll and MakeTransient
    /// calls below.
    /// </summary>
    private readonly IArticulosPorcentajeVentaReOrdenPeriodoDAO _DAO;
    public ServiciosArticulosPorcentajeVentaReOrdenPeriodo( IArticulosPorcentajeVentaReOrdenPeriodoDAO dao)
      : base(dao)
    {
      _DAO = dao;
    }


    #region NHibernate Functions

    public ArticulosPorcentajeVentaReOrdenPeriodo Save(ArticulosPorcentajeVentaReOrdenPeriodo entity)
    {
      // The service is resolved from the Spring context on each call; if the object registered as
      // "ServiciosEmpresa" is not an IServiciosEmpresa, the cast throws InvalidCastException
      // before anything is written.
      var applicationContext = Spring.Context.Support.ContextRegistry.GetContext();
      var serviciosEmpresa = (IServiciosEmpresa)applicationContext.GetObject("ServiciosEmpresa");
      // The session value goes through ToString and then Convert.ToInt32, so a missing "idEmpresa"
      // entry throws NullReferenceException and a non-numeric one throws FormatException, in both
      // cases before the DAO is reached.
      var validarAcceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
      if (!validarAcceso)
      {
        throw new VelleLioException(Mensajes.ERROR0001, 0, "");
      }      
      return _DAO.Save(entity);
    }

    /// <summary>
    /// Runs the same access check and the same DAO Save call as Save.
    /// </summary>
    public ArticulosPorcentajeVentaReOrdenPeriodo SaveSL(ArticulosPorcentajeVentaReOrdenPeriodo entity)
    {
      var applicationContext = Spring.Context.Support.ContextRegistry.GetContext();
      var serviciosEmpresa = (IServiciosEmpresa)applicationContext.GetObject("ServiciosEmpresa");
      var validarAcceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
      if (!validarAcceso)
      {
        throw new VelleLioException(Mensajes.ERROR0001, 0, "");
      }
      return _DAO.Save(entity);
    }


    /// <summary>
    /// Goes straight to the DAO, reading no session value and making no access check.
    /// </summary>
    public ArticulosPorcentajeVentaReOrdenPeriodo FindById(int id)
    {
      return _DAO.FindById(id);
    }

    public IList<ArticulosPorcentajeVentaReOrdenPeriodo> FindAll()
    {
      return _DAO.FindAll();
    }


    /// <summary>
    /// Checked the same way as Save; the entity reaches _DAO.Update only after access is granted,
    /// so a refusal leaves the stored record unchanged.
    /// </summary>
    public ArticulosPorcentajeVentaReOrdenPeriodo Update(ArticulosPorcentajeVentaReOrdenPeriodo entity)
    {
      var applicationContext = Spring.Context.Support.ContextRegistry.GetContext();
      var serviciosEmpresa = (IServiciosEmpresa)applicationContext.GetObject("ServiciosEmpresa");
      var validarAcceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
      if (!validarAcceso)
      {
        throw new VelleLioException(Mensajes.ERROR0001, 0, "");
      }      
      return _DAO.Update(entity);
    }

    /// <summary>
    /// Runs the same check and the same DAO Update call as Update.
    /// </summary>
    public ArticulosPorcentajeVentaReOrdenPeriodo UpdateSL(ArticulosPorcentajeVentaReOrdenPeriodo entity)
    {
      var applicationContext = Spring.Context.Support.ContextRegistry.GetContext();
      var serviciosEmpresa = (IServiciosEmpresa)applicationContext.GetObject("ServiciosEmpresa");
      var validarAcceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
      if (!validarAcceso)
      {
        throw new VelleLioException(Mensajes.ERROR0001, 0, "");
      }
      return _DAO.Update(entity);
    }


    /// <summary>
    /// Hands the entity to _DAO.MakeTransient; unlike the write methods above, it reads no session
    /// id and makes no access check.
    /// </summary>
    public void Delete(ArticulosPorcentajeVentaReOrdenPeriodo entity)
    {
      _DAO.MakeTransient(entity);
    }
    #endregion
  }
}
