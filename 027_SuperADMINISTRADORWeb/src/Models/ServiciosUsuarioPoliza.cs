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
    /// acceso a datos para la entidad "UsuarioPoliza"
    /// </summary>
    public class ServiciosUsuarioPoliza : ServiciosBarraBotones<UsuarioPoliza, int>, IServiciosUsuarioPoliza
    {
        #region Miembros de ServiciosUsuarioPoliza

        /// <summary>
        /// Same DAO instance that is passed to the base class, kept here to reach the members of
        /// IUsuarioPolizaDAO such as ObtenerTodosUsuarios.
        /// </summary>
        private readonly IUsuarioPolizaDAO _DAO;
        /// <summary>
        /// Created with the instance but not read by any member of this class.
        /// </summary>
        private SessionManager sm = new SessionManager();
        #endregion

        #region Constructores

        /// <summary>
        /// Constructor de la clase, usado por Spring.NET
        /// </summary>
        /// <param name="dao">Objeto con la implementación de <see cref="IUsuarioPolizaDAO" /> usado
        /// por Spring.NET para la inyección de dependencias.</param>
        public ServiciosUsuarioPoliza(IUsuarioPolizaDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }

        #endregion


        /// <summary>
        /// Returns every user from the DAO, appending a label to the name of each user whose Clave
        /// is 5.
        /// </summary>
        public List<UsuarioPoliza> ObtenerTodosUsuarios()
        {
            List<UsuarioPoliza> listaUsuarios = this._DAO.ObtenerTodosUsuarios();
            foreach (var usuario in listaUsuarios)
            {
                if (usuario.Clave == 5)
                {
                    // This changes the Nombre of the returned objects; if they are tracked by the
                    // NHibernate session, a later flush could write the longer name back.
                    usuario.Nombre += " SuperUsuario";
                }
            }
            return listaUsuarios;
        }
        #region Miembros de IUsuarioPolizaServices

        /// <summary>
        /// Guarda una entidad de tipo <see cref="UsuarioPoliza" /> en la persistencia contenida por
        /// <see cref="IUsuarioPolizaDAO" />
        /// </summary>
        /// <param name="entity"><see cref="UsuarioPoliza" /> que será guardada</param>
        /// <returns>La misma entidad después de ser persistida.</returns>
        public UsuarioPoliza Save(UsuarioPoliza entity)
        {

            return this.SaveSL(entity);

            
        }


        /// <summary>
        /// Order matters: the company access check runs first, then the duplicate-key check on
        /// "Clave", and then the insert.
        /// </summary>
        public UsuarioPoliza SaveSL(UsuarioPoliza entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa servEmpresas = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");

            // A missing session company id throws on ToString; a non-numeric value throws in
            // Convert.ToInt32.
            bool validarEmpresa = servEmpresas.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (validarEmpresa == false)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            // para verificar si ya existe el registro con la misma clave...
            string[] atributosAVerificar = { "Clave"};
            this.ExisteEntidadPorClave(atributosAVerificar, entity.Clave);

            return this._DAO.Save(entity);
        }

        /// <summary>
        /// Recupera una entidad de la peristencia atraves de su identificador 
        /// único, la cual es contenida por <see cref="IUsuarioPolizaDAO" />.
        /// </summary>
        /// <param name="id">El identificador único de la entidad que se desea recuperar.</param>
        /// <returns>Un objeto con los valores contenidos en la peristência, o
        /// null en caso de que el identifiador no sea encontrado.</returns>
        public UsuarioPoliza FindById(int id)
        {
            return this.FindByIdSL(id);
        }


        public UsuarioPoliza FindByIdSL(int id)
        {
            return this._DAO.FindById(id);
        }

        /// <summary>
        /// Recupera todas las entidades de tipo <see cref="UsuarioPoliza" /> de la peristencia contenidas por
        /// <see cref="IUsuarioPolizaDAO" />
        /// </summary>
        /// <returns> Lista con todas las entidades recuperadas, lista vacía en caso de no encontrar ninguna entidad.</returns>
        public IList<UsuarioPoliza> FindAll()
        {
            return this.FindAllSL();
        }




        public IList<UsuarioPoliza> FindAllSL()
        {
            return this._DAO.FindAll();
        }

        /// <summary>
        /// Actualiza una entidad de tipo <see cref="UsuarioPoliza" /> en la persistencia contenida por
        /// <see cref="IUsuarioPolizaDAO" />
        /// </summary>
        /// <param name="entity"><see cref="UsuarioPoliza" /> que sera actualizada</param>
        /// <returns>La entidad con la información actualizada.</returns>
        public UsuarioPoliza Update(UsuarioPoliza entity)
        {

            return this.UpdateSL(entity);
        }

        /// <summary>
        /// Update does not repeat the duplicate-key check that SaveSL makes.
        /// </summary>
        public UsuarioPoliza UpdateSL(UsuarioPoliza entity)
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
        /// Elimina una entidad de tipo <see cref="UsuarioPoliza" /> en la persistencia contenida por
        /// <see cref="IUsuarioPolizaDAO" />
        /// </summary>
        /// <param name="entity"><see cref="UsuarioPoliza" /> que sera eliminada</param>
        public void Delete(UsuarioPoliza entity)
        {
            this.DeleteSL(entity);
        }

        /// <summary>
        /// No access check is made before removal.
        /// </summary>
        public void DeleteSL(UsuarioPoliza entity)
        {
            this._DAO.MakeTransient(entity);
        }

        #endregion
    }

}
