/*
 * Service for IndicacionConciliacionSerie records built on ServiciosBarraBotones, with the DAO
 * passed to both the base and the field. Each public method calls an SL counterpart, which does
 * the DAO work. SaveSL and UpdateSL gate writes on ServiciosEmpresa.ValidarAcceso for the
 * session's company id and throw VelleLioException with ERROR0001 on refusal. SaveSL also calls
 * the base ExisteEntidadPorClave on Clave before saving. Finds and deletes go to the DAO with no
 * check.
 */
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections.Generic;
using System.Web;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.View;
using VelleLio.Base.Excepciones;
namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosIndicacionConciliacionSerie :ServiciosBarraBotones<IndicacionConciliacionSerie, int>,SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosIndicacionConciliacionSerie
    {
        private readonly IIndicacionConciliacionSerieDAO _DAO;
        SessionManager sm = new SessionManager();
        public ServiciosIndicacionConciliacionSerie(IIndicacionConciliacionSerieDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #region Save, Update, FindById, FindAll, Delete

        /// <summary>
        /// Remoto
        /// </summary>
        public IndicacionConciliacionSerie Save(IndicacionConciliacionSerie entity)
        {
            return this.SaveSL(entity);
        }

        /// <summary>
        /// Local
        /// </summary>
        public IndicacionConciliacionSerie SaveSL(IndicacionConciliacionSerie entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            // ServiciosEmpresa is resolved by its Spring object name and then cast. If a different
            // type is registered under that name, the cast throws InvalidCastException.
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)((IObjectFactory)ctx).GetObject("ServiciosEmpresa");
            // Depends on HttpContext.Current, so calling SaveSL outside a web request throws
            // before the access check runs. The same happens when Session["idEmpresa"] does not
            // hold an integer string.
            bool tieneAcceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!tieneAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            // This runs only after access is granted, so a refused caller never reaches the Clave
            // lookup.
            ExisteEntidadPorClave(new String[] { "Clave" }, new Object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        public IndicacionConciliacionSerie FindById(int id)
        {
            return this.FindByIdSL(id);
        }
        public IndicacionConciliacionSerie FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<IndicacionConciliacionSerie> FindAll()
        {
            return this.FindAllSL();
        }

        public IList<IndicacionConciliacionSerie> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public IndicacionConciliacionSerie Update(IndicacionConciliacionSerie entity)
        {
            return this.UpdateSL(entity);
        }
        /// <summary>
        /// Uses the same access gate as SaveSL but skips the Clave lookup, so Clave is not checked
        /// on update.
        /// </summary>
        public IndicacionConciliacionSerie UpdateSL(IndicacionConciliacionSerie entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)((IObjectFactory)ctx).GetObject("ServiciosEmpresa");
            bool tieneAcceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!tieneAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Update(entity);
        }

        public void Delete(IndicacionConciliacionSerie entity)
        {
            this.DeleteSL(entity);
        }
        /// <summary>
        /// Delete reaches this with no session or access dependency; the DAO's MakeTransient does
        /// the removal.
        /// </summary>
        public void DeleteSL(IndicacionConciliacionSerie entity)
        {

            _DAO.MakeTransient(entity);
        }
        #endregion
    }
}
