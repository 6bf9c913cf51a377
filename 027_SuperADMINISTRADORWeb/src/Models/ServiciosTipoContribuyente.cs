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
    /// acceso a datos para la entidad "TipoContribuyente"
    /// </summary>
    public class ServiciosTipoContribuyente : ServiciosBarraBotones<TipoContribuyente, int>, IServiciosTipoContribuyente
    {
        #region Miembros de ServiciosTipoContribuyente

        /// <summary>
        /// Same DAO instance that is passed to the base class, kept here to reach the members of
        /// ITipoContribuyenteDAO.
        /// </summary>
        private readonly ITipoContribuyenteDAO _DAO;

        #endregion

        #region Constructores

        /// <summary>
        /// Constructor de la clase, usado por Spring.NET
        /// </summary>
        /// <param name="dao">Objeto con la implementación de <see cref="ITipoContribuyenteDAO" /> usado
        /// por Spring.NET para la inyección de dependencias.</param>
        public ServiciosTipoContribuyente(ITipoContribuyenteDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }

        #endregion

        #region Miembros de ITipoContribuyenteServices

        /// <summary>
        /// Guarda una entidad de tipo <see cref="TipoContribuyente" /> en la persistencia contenida por
        /// <see cref="ITipoContribuyenteDAO" />
        /// </summary>
        /// <param name="entity"><see cref="TipoContribuyente" /> que será guardada</param>
        /// <returns>La misma entidad después de ser persistida.</returns>
        public TipoContribuyente Save(TipoContribuyente entity)
        {
            // Saves directly with no company access check and no duplicate-key check, unlike the
            // other services in this folder.
            return this._DAO.Save(entity);
            
        }

        /// <summary>
        /// Recupera una entidad de la peristencia atraves de su identificador 
        /// único, la cual es contenida por <see cref="ITipoContribuyenteDAO" />.
        /// </summary>
        /// <param name="id">El identificador único de la entidad que se desea recuperar.</param>
        /// <returns>Un objeto con los valores contenidos en la peristência, o
        /// null en caso de que el identifiador no sea encontrado.</returns>
        public TipoContribuyente FindById(int id)
        {
            return this._DAO.FindById(id);
        }

        /// <summary>
        /// Recupera todas las entidades de tipo <see cref="TipoContribuyente" /> de la peristencia contenidas por
        /// <see cref="ITipoContribuyenteDAO" />
        /// </summary>
        /// <returns> Lista con todas las entidades recuperadas, lista vacía en caso de no encontrar ninguna entidad.</returns>
        public IList<TipoContribuyente> FindAll()
        {
            return this._DAO.FindAll();
        }

        /// <summary>
        /// Actualiza una entidad de tipo <see cref="TipoContribuyente" /> en la persistencia contenida por
        /// <see cref="ITipoContribuyenteDAO" />
        /// </summary>
        /// <param name="entity"><see cref="TipoContribuyente" /> que sera actualizada</param>
        /// <returns>La entidad con la información actualizada.</returns>
        public TipoContribuyente Update(TipoContribuyente entity)
        {
            // Updates directly with no company access check.
            return this._DAO.Update(entity);

        }

        /// <summary>
        /// Elimina una entidad de tipo <see cref="TipoContribuyente" /> en la persistencia contenida por
        /// <see cref="ITipoContribuyenteDAO" />
        /// </summary>
        /// <param name="entity"><see cref="TipoContribuyente" /> que sera eliminada</param>
        public void Delete(TipoContribuyente entity)
        {
            // MakeTransient removes the entity through the DAO; no access check is made before it.
            this._DAO.MakeTransient(entity);
        }
        #endregion
    }
}
