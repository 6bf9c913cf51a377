/*
 * Service for c_Moneda records in which every public method forwards to an SL counterpart that
 * does the work. SaveSL and UpdateSL fetch ServiciosEmpresa from the Spring.NET context, pass it
 * the session's idEmpresa, and throw VelleLioException with Mensajes.ERROR0001 when access is
 * refused. The finds and DeleteSL call the DAO directly with no check, and because each public
 * method and its SL counterpart behave alike, callers can use either name.
 */
using System;
using System.Collections.Generic;
using System.Web;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using System.Data.SqlClient;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
namespace SuperADMINISTRADOR.Web.Models
{
    public class Serviciosc_Moneda : ServiciosBarraBotones<c_Moneda, int>, IServiciosc_Moneda
    {
        #region SINGLETON  PATTERN
        private readonly Ic_MonedaDAO _DAO;
        SessionManager sm = new SessionManager();

        public Serviciosc_Moneda(Ic_MonedaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #endregion
        #region Metodos Genericos
        public SuperADMINISTRADOR.Core.c_Moneda Save(SuperADMINISTRADOR.Core.c_Moneda entity)
        {
            // Routing through SaveSL puts the access check in one place, so Save and SaveSL cannot
            // drift apart.
            return SaveSL(entity);
        }
        public SuperADMINISTRADOR.Core.c_Moneda SaveSL(SuperADMINISTRADOR.Core.c_Moneda entity)
        {

            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa servicioEmpresa = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Needs a live HttpContext whose session holds a numeric idEmpresa. A missing key
            // makes ToString throw NullReferenceException and a non-numeric value makes
            // Convert.ToInt32 throw FormatException, both before the DAO is reached.
            bool accesoEntidad = servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!accesoEntidad)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Save(entity);
        }

        public SuperADMINISTRADOR.Core.c_Moneda FindById(int id)
        {
            return FindByIdSL(id);
        }
        public SuperADMINISTRADOR.Core.c_Moneda FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }
      
        public IList<SuperADMINISTRADOR.Core.c_Moneda> FindAll()
        {
            return FindAllSL();
        }
        public IList<SuperADMINISTRADOR.Core.c_Moneda> FindAllSL()
        {
            return _DAO.FindAll();
        }
        public SuperADMINISTRADOR.Core.c_Moneda Update(SuperADMINISTRADOR.Core.c_Moneda entity)
        {
            return UpdateSL(entity);
        }
        public SuperADMINISTRADOR.Core.c_Moneda UpdateSL(SuperADMINISTRADOR.Core.c_Moneda entity)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa servicioEmpresa = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // The same check as SaveSL guards updates; a refusal throws before Update reaches the
            // DAO, so the stored record stays as it was.
            bool accesoEntidad = servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!accesoEntidad)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Update(entity);
        }

        public void Delete(SuperADMINISTRADOR.Core.c_Moneda entity)
        {
            DeleteSL(entity);
        }
        /// <summary>
        /// Unlike save and update, deletion has no access check and goes straight to MakeTransient
        /// on the DAO.
        /// </summary>
        public void DeleteSL(SuperADMINISTRADOR.Core.c_Moneda entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion

    }
}
