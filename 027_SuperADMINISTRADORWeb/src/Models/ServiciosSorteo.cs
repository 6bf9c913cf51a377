/*
 * Business service for Sorteo records that stores them through a DAO, with each public method
 * forwarding to its SL counterpart. Before saving or updating, it asks the ServiciosEmpresa object
 * from the Spring context to validate access for the company Id in the web session, and throws
 * when access is denied. Saving also runs the base-class Clave check and stamps the creation time,
 * while updating stamps the change time.
 */
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections;
using System.Collections.Generic;

using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core;
using NHibernate;
using System.Data.SqlClient;
using System.Web;
using VelleLio.Base.View;
using Spring.Context.Support;
using Ionic.Zip;


namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosSorteo : ServiciosBarraBotones<Sorteo, int>, IServiciosSorteo
    {
        /// <summary>
        /// The same DAO is handed to the base class, and all reads, writes and deletes go through
        /// it.
        /// </summary>
        private readonly ISorteoDAO _DAO;
        SessionManager sm = new SessionManager();

        public ServiciosSorteo(ISorteoDAO dao):base (dao) 
        { 
            _DAO = dao; 
        }


        #region Métodos Genereados
        public Sorteo Save(Sorteo entity)
        {
            return SaveSL(entity);
        }

        public Sorteo SaveSL(Sorteo entity)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosEmpresa sE = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Needs an active HTTP request with idEmpresa in the session; a missing key makes
            // ToString throw before the access check runs.
            Boolean acceso = sE.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!acceso) { throw new VelleLioException(Mensajes.ERROR0001, 0, ""); }
        
            String[] atr = { "Clave" };
            // Passes the entity's Clave to the base-class key check before anything is written.
            ExisteEntidadPorClave(atr, new object[] { entity.Clave });

            if (entity.InformacionGenerica == null)
            {
                entity.InformacionGenerica = new InformacionGenerica();
            }
            // Alta is set on every save, overwriting any value sent by the caller.
            entity.InformacionGenerica.Alta = DateTime.Now;
            return _DAO.Save(entity);
        }

        public Sorteo FindById(int id)
        {
            return FindByIdSL(id);
        }

        public Sorteo FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<Sorteo> FindAll()
        {
            return FindAllSL();
        }

        public IList<Sorteo> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public Sorteo Update(Sorteo entity)
        {
            return UpdateSL(entity);
        }

        public Sorteo UpdateSL(Sorteo entity)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosEmpresa sE = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            Boolean acceso = sE.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!acceso) { throw new VelleLioException(Mensajes.ERROR0001, 0, ""); }
        
            if (entity.InformacionGenerica == null)
            {
                entity.InformacionGenerica = new InformacionGenerica();
            }
            // Only Cambio is set on update; Alta keeps whatever the entity carries.
            entity.InformacionGenerica.Cambio = DateTime.Now;
            return _DAO.Update(entity);
        }

        public void Delete(Sorteo entity)
        {
            DeleteSL(entity);
        }

        public void DeleteSL(Sorteo entity)
        {
  
            _DAO.MakeTransient(entity);
        }
        #endregion

    }

}
