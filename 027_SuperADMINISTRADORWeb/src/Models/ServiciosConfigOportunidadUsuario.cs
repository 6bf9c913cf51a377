namespace SuperADMINISTRADOR.Web.Models
{
    #region referencias
    using System.Collections.Generic;

    using VelleLio.Base.Excepciones;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using VelleLio.Infraestructure.Core.DataInterfaces;

    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core.DataInterfaces;
    #endregion
    /// <summary>
    /// Clase de la capa de Negocio o Dominio del Negocio
    /// </summary>
    public class ServiciosConfigOportunidadUsuario : ServiciosBarraBotones<ConfigOportunidadUsuario, int>, IServiciosConfigOportunidadUsuario
    {
        /// <summary>
        /// Service for per-user ConfigOportunidadUsuario records. Besides plain CRUD, it can look
        /// up and remove configuration by user id.
        /// </summary>
        private readonly IConfigOportunidadUsuarioDAO _DAO;

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="dao">Interfaz de la capa de acceso a datos</param>
        public ServiciosConfigOportunidadUsuario(IConfigOportunidadUsuarioDAO dao)
            : base(dao)

        {
            _DAO = dao;
        }

        /// <summary>
        /// Metodo para guardar una instancia de la entidad (ConfigOportunidadUsuario)
        /// </summary>
        /// <param name="entity">Instancia de la entidad (ConfigOportunidadUsuario)</param>
        /// <returns>Instancia guardada sin problemas</returns>
        public ConfigOportunidadUsuario Save(ConfigOportunidadUsuario entity)
        {
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Metodo para buscar por el Id a una instancia de la entidad (ConfigOportunidadUsuario)
        /// </summary>
        /// <param name="id">Id de la entidad (ConfigOportunidadUsuario)</param>
        /// <returns>La entidad (ConfigOportunidadUsuario) encontrada por el id</returns>
        public ConfigOportunidadUsuario FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Metodo para obtener todas las instancias de la entidad (ConfigOportunidadUsuario)
        /// </summary>
        /// <returns>IList de la entidad (ConfigOportunidadUsuario)</returns>
        public IList<ConfigOportunidadUsuario> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Metodo para modificar una instancia de la entidad (ConfigOportunidadUsuario)
        /// </summary>
        /// <param name="entity">Instancia de la entidad (ConfigOportunidadUsuario)</param>
        /// <returns>Instancia de la entidad (ConfigOportunidadUsuario) actualizado</returns>
        public ConfigOportunidadUsuario Update(ConfigOportunidadUsuario entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Metodo para eliminar una instancia de la entidad (ConfigOportunidadUsuario)
        /// </summary>
        /// <param name="entity">Instancia de la entidad (ConfigOportunidadUsuario)</param>
        public void Delete(ConfigOportunidadUsuario entity)
        {
            _DAO.MakeTransient(entity);
        }

        public ConfigOportunidadUsuario ObtenerConfiguracionPorUsuario(int idUsuario){


            // The cast assumes the query yields at most one ConfigOportunidadUsuario for the user.
            // What happens when there is none or several depends on FindObjectByQuery. Because
            // idUsuario is an int, only a number is joined into the query text.
            return (ConfigOportunidadUsuario)_DAO.FindObjectByQuery("from ConfigOportunidadUsuario where IdUsuario = " + idUsuario);

        }

        public void BorrarConfiguracionPorUsuario(int idUsuario) {
            // Removal by user id is done entirely by the DAO. This layer does not check whether
            // any configuration exists first.
            _DAO.BorrarConfiguracionPorUsuario(idUsuario);
        }
    }
}
