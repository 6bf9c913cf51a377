using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections.Generic;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Service for CajaChicaDetalleXML records. Save and Update first check access to the company
    /// held in the session; reads and delete go straight to the DAO.
    /// </summary>
    public class ServiciosCajaChicaDetalleXML : ServiciosBarraBotones<CajaChicaDetalleXML, int>, IServiciosCajaChicaDetalleXML
    {
        #region Constructor
        SessionManager sm = new SessionManager();
        /// <summary>
        /// Same object the base class receives, kept typed so the DAO's own members can be called
        /// here.
        /// </summary>
        private readonly ICajaChicaDetalleXMLDAO _DAO;
        public ServiciosCajaChicaDetalleXML(ICajaChicaDetalleXMLDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #endregion

        #region IGenericServices

        /// <summary>
        /// Saves a new instance of the CajaChicaDetalleXML type.
        /// </summary>
        /// <param name="entity">The CajaChicaDetalleXML instance to save.</param>
        /// <returns>The saved CajaChicaDetalleXML instance.</returns>
        public CajaChicaDetalleXML Save(CajaChicaDetalleXML entity)
        {
            return SaveSL(entity);
        }

        /// <summary>
        /// Save and SaveSL share this one path, so the access check cannot be skipped by calling
        /// either.
        /// </summary>
        public CajaChicaDetalleXML SaveSL(CajaChicaDetalleXML entity)
        {
            // The company service is fetched from the Spring context on each call rather than
            // injected, so it must be registered under the name "ServiciosEmpresa".
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // Requires an HTTP request with a session holding "idEmpresa"; a missing key throws
            // before the check, and a value that is not an integer throws a format error.
            if (!serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString())))
            {
                // Nothing is written when access is refused; the caller gets ERROR0001.
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            return _DAO.Save(entity);
        }


        /// <summary>
        /// Finds an existing CajaChicaDetalleXML instance by its id.
        /// </summary>
        /// <param name="id">Id to find.</param>
        /// <returns>The found CajaChicaDetalleXML instance.</returns>
        public CajaChicaDetalleXML FindById(int id)
        {
            return FindByIdSL(id);
        }
        public CajaChicaDetalleXML FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Find all instances CajaChicaDetalleXML types.
        /// </summary>
        /// <returns>List of CajaChicaDetalleXML instances.</returns>
        public IList<CajaChicaDetalleXML> FindAll()
        {
            return FindAllSL();
        }
        public IList<CajaChicaDetalleXML> FindAllSL()
        {
            return _DAO.FindAll();
        }


        /// <summary>
        /// Updates an existing CajaChicaDetalleXML instance.
        /// </summary>
        /// <param name="entity">The CajaChicaDetalleXML instance to update.</param>
        /// <returns>The updated CajaChicaDetalleXML instance.</returns>
        public CajaChicaDetalleXML Update(CajaChicaDetalleXML entity)
        {
            return UpdateSL(entity);
        }

        public CajaChicaDetalleXML UpdateSL(CajaChicaDetalleXML entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            if (!serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString())))
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            return _DAO.Update(entity);
        }


        /// <summary>
        /// Deletes an existing CajaChicaDetalleXML instance.
        /// </summary>
        /// <param name="entity">The CajaChicaDetalleXML instance to delete.</param>
        public void Delete(CajaChicaDetalleXML entity)
        {
            DeleteSL(entity);
        }
        /// <summary>
        /// Removes the record with no company access check, unlike Save and Update.
        /// </summary>
        public void DeleteSL(CajaChicaDetalleXML entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion
    }
}
