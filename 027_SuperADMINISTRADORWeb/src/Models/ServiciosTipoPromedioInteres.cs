using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Web.Mvc;
using System.Web.Security;
using System.Web;
using VelleLio.Base.View;
using System.Data.SqlClient;
using Spring.Context;
using Spring.Context.Support;


namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Esta clase ofrece el servicio de 
    /// acceso a datos para la entidad "TipoPromedioInteres"
    /// </summary>
    public class ServiciosTipoPromedioInteres : ServiciosBarraBotones<TipoPromedioInteres, int>, IServiciosTipoPromedioInteres
    {
        #region Miembros de ServiciosTipoPromedioInteres

        /// <summary>
        /// Same DAO instance that is passed to the base class, kept here to reach the members of
        /// ITipoPromedioInteresDAO.
        /// </summary>
        private readonly ITipoPromedioInteresDAO _DAO;

        #endregion

        #region Constructores

        /// <summary>
        /// Constructor de la clase, usado por Spring.NET
        /// </summary>
        /// <param name="dao">Objeto con la implementación de <see cref="ITipoPromedioInteresDAO" /> usado
        /// por Spring.NET para la inyección de dependencias.</param>
        public ServiciosTipoPromedioInteres(ITipoPromedioInteresDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }

        #endregion

        #region Miembros de ITipoPromedioInteresServices

        /// <summary>
        /// Guarda una entidad de tipo <see cref="TipoPromedioInteres" /> en la persistencia contenida por
        /// <see cref="ITipoPromedioInteresDAO" />
        /// </summary>
        /// <param name="entity"><see cref="TipoPromedioInteres" /> que será guardada</param>
        /// <returns>La misma entidad después de ser persistida.</returns>
        public TipoPromedioInteres Save(TipoPromedioInteres entity)
        {
            return this.SaveSL(entity);
        }

        /// <summary>
        /// Order matters: the company access check runs first, then the duplicate-key check, and
        /// only then the insert, so a user without access never reaches the database lookup or the
        /// save.
        /// </summary>
        public TipoPromedioInteres SaveSL(TipoPromedioInteres entity)
        {
            // Spring.NET resolves the company service by object name at call time instead of
            // injecting it, so the name "ServiciosEmpresa" must exist in the context
            // configuration.
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa servEmpresas = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");

            // The company id comes from the session as text; a missing session value makes
            // ToString throw, and a non-numeric value makes Convert.ToInt32 throw, before any
            // access check happens.
            bool validarEmpresa = servEmpresas.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (validarEmpresa == false)
            {
                // A denied check ends the call with ERROR0001 and nothing is written.
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            // para verificar si ya existe el registro con la misma clave...
            string[] atributosAVerificar = { "Clave" };
            // Checks the "Clave" attribute against existing rows; whatever the base method does on
            // a match decides whether the save below still runs.
            this.ExisteEntidadPorClave(atributosAVerificar, entity.Clave);

            return this._DAO.Save(entity);
        }

        /// <summary>
        /// Recupera una entidad de la peristencia atraves de su identificador 
        /// único, la cual es contenida por <see cref="ITipoPromedioInteresDAO" />.
        /// </summary>
        /// <param name="id">El identificador único de la entidad que se desea recuperar.</param>
        /// <returns>Un objeto con los valores contenidos en la peristência, o
        /// null en caso de que el identifiador no sea encontrado.</returns>
        public TipoPromedioInteres FindById(int id)
        {
            return this.FindByIdSL(id);
        }

        public TipoPromedioInteres FindByIdSL(int id)
        {
            return this._DAO.FindById(id);
        }

        /// <summary>
        /// Recupera todas las entidades de tipo <see cref="TipoPromedioInteres" /> de la peristencia contenidas por
        /// <see cref="ITipoPromedioInteresDAO" />
        /// </summary>
        /// <returns> Lista con todas las entidades recuperadas, lista vacía en caso de no encontrar ninguna entidad.</returns>
        public IList<TipoPromedioInteres> FindAll()
        {
            return this.FindAllSL();
        }

        public IList<TipoPromedioInteres> FindAllSL()
        {
            return this._DAO.FindAll();
        }

        /// <summary>
        /// Actualiza una entidad de tipo <see cref="TipoPromedioInteres" /> en la persistencia contenida por
        /// <see cref="ITipoPromedioInteresDAO" />
        /// </summary>
        /// <param name="entity"><see cref="TipoPromedioInteres" /> que sera actualizada</param>
        /// <returns>La entidad con la información actualizada.</returns>
        public TipoPromedioInteres Update(TipoPromedioInteres entity)
        {
            return this.UpdateSL(entity);
        }

        /// <summary>
        /// Unlike SaveSL, an update does not repeat the duplicate-key check, so changing Clave here
        /// is not checked against other rows.
        /// </summary>
        public TipoPromedioInteres UpdateSL(TipoPromedioInteres entity)
        {

            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa servEmpresas = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");

            bool validarEmpresa = servEmpresas.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (validarEmpresa == false)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            return this._DAO.Update(entity);

        }

        /// <summary>
        /// Elimina una entidad de tipo <see cref="TipoPromedioInteres" /> en la persistencia contenida por
        /// <see cref="ITipoPromedioInteresDAO" />
        /// </summary>
        /// <param name="entity"><see cref="TipoPromedioInteres" /> que sera eliminada</param>
        public void Delete(TipoPromedioInteres entity)
        {
            this.DeleteSL(entity);
        }

        /// <summary>
        /// Delete skips the company access check that Save and Update perform.
        /// </summary>
        public void DeleteSL(TipoPromedioInteres entity)
        {
            this._DAO.MakeTransient(entity);
        }

        #endregion
    }
}
