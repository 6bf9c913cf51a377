using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System;
using System.Collections.Generic;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Class ServiciosCapturaPolizaBusqueda which contains all Business logic for CAPTURA (POLIZA (BUSQUEDA).
    /// </summary>
    public class ServiciosCapturaPolizaBusqueda : ServiciosBarraBotones<CapturaPolizaBusqueda, int>, IServiciosCapturaPolizaBusqueda, IGenericServices<CapturaPolizaBusqueda, int>
    {
        private readonly ICapturaPolizaBusquedaDAO _DAO;

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiciosCapturaPolizaBusqueda"/> class.
        /// </summary>
        /// <param name="dao">ICapturaPolizaBusquedaDAO instance.</param>
        public ServiciosCapturaPolizaBusqueda(ICapturaPolizaBusquedaDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Saves a new instance of the <see cref="CapturaPolizaBusqueda"/> class.
        /// </summary>
        /// <param name="entity">CapturaPolizaBusqueda instance.</param>
        /// <returns>A CapturaPolizaBusqueda instance success.</returns>
        public CapturaPolizaBusqueda Save(CapturaPolizaBusqueda entity)
        {
            return this.SaveSL(entity);
        }

        /// <summary>
        /// Saves a new instance of the <see cref="CapturaPolizaBusqueda"/> class.
        /// </summary>
        /// <param name="entity">CapturaPolizaBusqueda instance.</param>
        /// <returns>A CapturaPolizaBusqueda instance success.</returns>
        public CapturaPolizaBusqueda SaveSL(CapturaPolizaBusqueda entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // The company id is read from the HTTP session, so a save outside a web request or
            // with no "idEmpresa" entry throws before the check.
            bool permiso = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!permiso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            // Clave must be unique across all captured searches, with no per-report scope, and
            // this check runs only after access is granted.
            this.ExisteEntidadPorClave(new[] { "Clave" }, new object[] { entity.Clave});
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Search CapturaPolizaBusqueda class instance by its ID.
        /// </summary>
        /// <param name="id">Entity identifier.</param>
        /// <returns>A CapturaPolizaBusqueda instance if ID exists, otherways null.</returns>
        public CapturaPolizaBusqueda FindById(int id)
        {
            return this.FindByIdSL(id);
        }

        /// <summary>
        /// Search CapturaPolizaBusqueda class instance by its ID.
        /// </summary>
        /// <param name="id">Entity identifier.</param>
        /// <returns>A CapturaPolizaBusqueda instance if ID exists, otherways null.</returns>
        public CapturaPolizaBusqueda FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Search all the CapturaPolizaBusqueda class instances.
        /// </summary>
        /// <returns>A IList CapturaPolizaBusqueda instance.</returns>
        public IList<CapturaPolizaBusqueda> FindAll()
        {
            return this.FindAllSL();
        }

        /// <summary>
        /// Search all the CapturaPolizaBusqueda class instances.
        /// </summary>
        /// <returns>A IList CapturaPolizaBusqueda instance.</returns>
        public IList<CapturaPolizaBusqueda> FindAllSL()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Updates a CapturaPolizaBusqueda instance.
        /// </summary>
        /// <param name="entity">CapturaPolizaBusqueda instance.</param>
        /// <returns>The updated CapturaPolizaBusqueda instance.</returns>
        public CapturaPolizaBusqueda Update(CapturaPolizaBusqueda entity)
        {
            return this.UpdateSL(entity);
        }

        /// <summary>
        /// Updates a CapturaPolizaBusqueda instance.
        /// </summary>
        /// <param name="entity">CapturaPolizaBusqueda instance.</param>
        /// <returns>The updated CapturaPolizaBusqueda instance.</returns>
        public CapturaPolizaBusqueda UpdateSL(CapturaPolizaBusqueda entity)
        {
            // Update checks access again but does not re-run the Clave uniqueness check.
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            bool permiso = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!permiso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Update(entity);
        }

        /// <summary>
        /// Deletes an CapturaPolizaBusqueda instance.
        /// </summary>
        /// <param name="entity">CapturaPolizaBusqueda instance.</param>
        public void Delete(CapturaPolizaBusqueda entity)
        {
            this.DeleteSL(entity);
        }

        /// <summary>
        /// Deletes an CapturaPolizaBusqueda instance.
        /// </summary>
        /// <param name="entity">CapturaPolizaBusqueda instance.</param>
        public void DeleteSL(CapturaPolizaBusqueda entity)
        {
            // Delete is not gated by the company access check applied to Save and Update.
            _DAO.MakeTransient(entity);
        }
    }
}
