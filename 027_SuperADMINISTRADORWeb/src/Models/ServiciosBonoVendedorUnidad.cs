/*
 * Service for BonoVendedorUnidad records in which each public operation forwards to a matching SL
 * method that calls the injected DAO. SaveSL and UpdateSL first look up the ServiciosEmpresa
 * object in the Spring application context. They ask it whether the company id stored in the web
 * session may be accessed, and throw VelleLioException with ERROR0001 when it may not. Reads and
 * deletes skip that check. SaveSL also runs the base-class ExisteEntidadPorClave lookup on Clave
 * before writing.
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
    public class ServiciosBonoVendedorUnidad :ServiciosBarraBotones<BonoVendedorUnidad, int>,SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosBonoVendedorUnidad
    {
        private readonly IBonoVendedorUnidadDAO _DAO;
        SessionManager sm = new SessionManager();
        public ServiciosBonoVendedorUnidad(IBonoVendedorUnidadDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #region Save, Update, FindById, FindAll, Delete

        /// <summary>
        /// Remoto
        /// </summary>
        public BonoVendedorUnidad Save(BonoVendedorUnidad entity)
        {
            return this.SaveSL(entity);
        }

        /// <summary>
        /// Local
        /// </summary>
        public BonoVendedorUnidad SaveSL(BonoVendedorUnidad entity)
        {
            // The context is fetched on every call, so ServiciosEmpresa is resolved by name on
            // each save.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)((IObjectFactory)ctx).GetObject("ServiciosEmpresa");
            // Needs a live HTTP request with Session["idEmpresa"] set to a numeric value. A
            // missing key makes ToString throw NullReferenceException, and a non-numeric value
            // makes Convert.ToInt32 throw FormatException; either happens before any write.
            bool tieneAcceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!tieneAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            // Only SaveSL runs this lookup on the Clave column; UpdateSL writes without it.
            ExisteEntidadPorClave(new String[] { "Clave" }, new Object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        public BonoVendedorUnidad FindById(int id)
        {
            return this.FindByIdSL(id);
        }
        public BonoVendedorUnidad FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<BonoVendedorUnidad> FindAll()
        {
            return this.FindAllSL();
        }

        public IList<BonoVendedorUnidad> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public BonoVendedorUnidad Update(BonoVendedorUnidad entity)
        {
            return this.UpdateSL(entity);
        }
        public BonoVendedorUnidad UpdateSL(BonoVendedorUnidad entity)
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

        public void Delete(BonoVendedorUnidad entity)
        {
            this.DeleteSL(entity);
        }
        /// <summary>
        /// No access check runs here, unlike in SaveSL and UpdateSL; the DAO's MakeTransient does
        /// the removal.
        /// </summary>
        public void DeleteSL(BonoVendedorUnidad entity)
        {

            _DAO.MakeTransient(entity);
        }
        #endregion
    }
}
