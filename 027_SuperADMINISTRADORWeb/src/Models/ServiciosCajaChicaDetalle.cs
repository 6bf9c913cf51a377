/*
 * Passes petty-cash detail records (CajaChicaDetalle) through to the injected DAO, with each
 * public method forwarding to an SL-suffixed twin that does the work. Only saving is gated: SaveSL
 * resolves the company service from the Spring context and checks the session company's access
 * before writing. Lookup, update and delete reach the DAO without that check.
 */
using System;
using System.Collections.Generic;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.View;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCajaChicaDetalle : ServiciosBarraBotones<CajaChicaDetalle, long>, IServiciosCajaChicaDetalle
    {

        #region variables globales
        /// <summary>
        /// The DAO given to the constructor, which also hands it to the base class; every data call
        /// in this class goes through it.
        /// </summary>
        private readonly ICajaChicaDetalleDAO _DAO;
        private SessionManager sm = new SessionManager();
        #endregion

        #region constructores
        public ServiciosCajaChicaDetalle(ICajaChicaDetalleDAO dao) : base(dao)
        {
            _DAO = dao;
        }


        #endregion

        public CajaChicaDetalle Save(CajaChicaDetalle entity)
        {
            return this.SaveSL(entity);
        }

        public CajaChicaDetalle SaveSL(CajaChicaDetalle entity)
        {
            var appCtx = ContextRegistry.GetContext();

            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)appCtx.GetObject("ServiciosEmpresa");

            // The company id is read from the web session as a string; if the "idEmpresa" entry is
            // absent, calling ToString on it throws before any access check runs.
            Boolean tieneAcceso = servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!tieneAcceso)
            {
                // Denied access aborts the save with ERROR0001, so nothing reaches the DAO.
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Save(entity);
        }


        public CajaChicaDetalle FindById(long id)
        {
            return this.FindByIdSL(id);
        }

        public CajaChicaDetalle FindByIdSL(long id)
        {
            return _DAO.FindById(id);
        }

        public IList<CajaChicaDetalle> FindAll()
        {
            return this.FindAllSL();
        }

        public IList<CajaChicaDetalle> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public CajaChicaDetalle Update(CajaChicaDetalle entity)
        {
            return this.UpdateSL(entity);
        }

        public CajaChicaDetalle UpdateSL(CajaChicaDetalle entity)
        {
            var appCtx = ContextRegistry.GetContext();

            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)appCtx.GetObject("ServiciosEmpresa");

            return _DAO.Update(entity);
        }

        public void Delete(CajaChicaDetalle entity)
        {
            this.DeleteSL(entity);
        }

        public void DeleteSL(CajaChicaDetalle entity)
        {
            // Removal uses MakeTransient, the DAO's delete call, with no access check.
            _DAO.MakeTransient(entity);
        }
    }
}
