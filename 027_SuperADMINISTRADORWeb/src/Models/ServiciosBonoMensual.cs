/*
 * Service for BonoMensual records in which each plain method forwards to a matching SL method, and
 * only the SL methods call the DAO. SaveSL and UpdateSL check company access, using the
 * "ServiciosEmpresa" object from Spring and the session's "idEmpresa" value, before they write.
 * The find and delete paths call the DAO directly. A change to an SL method therefore also changes
 * its plain counterpart.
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
  public class ServiciosBonoMensual : ServiciosBarraBotones<BonoMensual, int>, IServiciosBonoMensual
  {
    private readonly IBonoMensualDAO _DAO;
    public ServiciosBonoMensual( IBonoMensualDAO dao)
      : base(dao)
    {
      _DAO = dao;
    }


    #region NHibernate Functions

    /// <summary>
    /// Forwards to SaveSL, so both entry points share one access check.
    /// </summary>
    public BonoMensual Save(BonoMensual entity)
    {
       return SaveSL(entity);
    }

    /// <summary>
    /// Throws VelleLioException before anything reaches the DAO when access is denied, so a refused
    /// save writes nothing.
    /// </summary>
    public BonoMensual SaveSL(BonoMensual entity)
    {
       var applicationContext = Spring.Context.Support.ContextRegistry.GetContext();
       var serviciosEmpresa = (IServiciosEmpresa)applicationContext.GetObject("ServiciosEmpresa");
       // A missing "idEmpresa" session entry throws NullReferenceException at ToString, and a
       // non-numeric one throws FormatException, so the DAO is never reached.
       var validarAcceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
       if (!validarAcceso)
       {
         throw new VelleLioException(Mensajes.ERROR0001, 0, "");
       }      
       return _DAO.Save(entity);
    }


    public BonoMensual FindById(int id)
    {
       return FindByIdSL(id);
    }

    public BonoMensual FindByIdSL(int id)
    {
       return _DAO.FindById(id);
    }

    public IList<BonoMensual> FindAll()
    {
       return FindAllSL();
    }

    public IList<BonoMensual> FindAllSL()
    {
       return _DAO.FindAll();
    }


    public BonoMensual Update(BonoMensual entity)
    {
       return UpdateSL(entity);
    }

    /// <summary>
    /// Same check as SaveSL; a refusal throws before _DAO.Update, leaving the stored record
    /// untouched.
    /// </summary>
    public BonoMensual UpdateSL(BonoMensual entity)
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


    public void Delete(BonoMensual entity)
    {
       DeleteSL(entity);
    }

    /// <summary>
    /// Calls MakeTransient without reading the session or checking access, so no HttpContext is
    /// needed here.
    /// </summary>
    public void DeleteSL(BonoMensual entity)
    {
       _DAO.MakeTransient(entity);
    }
    #endregion

  }
}
