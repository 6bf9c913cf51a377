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
    /// Service for ClienteZona records. Save and Update require access to the session company;
    /// reads and delete do not.
    /// </summary>
    public class ServiciosClienteZona : ServiciosBarraBotones<ClienteZona, int>, IServiciosClienteZona
    {
        #region Constructor
        SessionManager sm = new SessionManager();
        /// <summary>
        /// Same object the base class receives, kept with its specific DAO type.
        /// </summary>
        private readonly IClienteZonaDAO _DAO;
        public ServiciosClienteZona(IClienteZonaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #endregion

        #region IGenericServices

        /// <summary>
        /// Saves a new instance of the ClienteZona type.
        /// </summary>
        /// <param name="entity">The ClienteZona instance to save.</param>
        /// <returns>The saved ClienteZona instance.</returns>
        public ClienteZona Save(ClienteZona entity)
        {
            return SaveSL(entity);
        }

        /// <summary>
        /// Save and SaveSL share this path so both go through the access check.
        /// </summary>
        public ClienteZona SaveSL(ClienteZona entity)
        {
            // Resolved from Spring by the name "ServiciosEmpresa" on each call, not injected.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // Requires an HTTP session with an integer "idEmpresa"; otherwise this line throws
            // before access is checked.
            if (!serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString())))
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            return _DAO.Save(entity);
        }


        /// <summary>
        /// Finds an existing ClienteZona instance by its id.
        /// </summary>
        /// <param name="id">Id to find.</param>
        /// <returns>The found ClienteZona instance.</returns>
        public ClienteZona FindById(int id)
        {
            return FindByIdSL(id);
        }
        public ClienteZona FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Find all instances ClienteZona types.
        /// </summary>
        /// <returns>List of ClienteZona instances.</returns>
        public IList<ClienteZona> FindAll()
        {
            return FindAllSL();
        }
        public IList<ClienteZona> FindAllSL()
        {
            return _DAO.FindAll();
        }


        /// <summary>
        /// Updates an existing ClienteZona instance.
        /// </summary>
        /// <param name="entity">The ClienteZona instance to update.</param>
        /// <returns>The updated ClienteZona instance.</returns>
        public ClienteZona Update(ClienteZona entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// Same access rule as SaveSL; no key check is done on update.
        /// </summary>
        public ClienteZona UpdateSL(ClienteZona entity)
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
        /// Deletes an existing ClienteZona instance.
        /// </summary>
        /// <param name="entity">The ClienteZona instance to delete.</param>
        public void Delete(ClienteZona entity)
        {
            DeleteSL(entity);
        }
        /// <summary>
        /// Removes the record with no company access check.
        /// </summary>
        public void DeleteSL(ClienteZona entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
