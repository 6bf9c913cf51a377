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
    public class ServiciosClaseIEPS : ServiciosBarraBotones<ClaseIEPS, int>, IServiciosClaseIEPS
    {
        /// <summary>
        /// Service for ClaseIEPS records. Duplicate Clave values are refused on save but not on
        /// update.
        /// </summary>
        private IClaseIEPSDAO _DAO;

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="dao">Interfaz de la capa de acceso a datos</param>
        public ServiciosClaseIEPS(IClaseIEPSDAO dao)
            : base(dao)

        {
            _DAO = dao;
        }

        /// <summary>
        /// Metodo para guardar una instancia de la entidad (ClaseIEPS)
        /// </summary>
        /// <param name="entity">Instancia de la entidad (ClaseIEPS)</param>
        /// <returns>Instancia guardada sin problemas</returns>
        public ClaseIEPS Save(ClaseIEPS entity)
        {
            // ExisteEntidadPorClave runs before the save. Any exception it throws, including a
            // duplicate-key one, reaches the caller and the entity is not saved.
            string[] propKey = { "Clave" };
            ExisteEntidadPorClave(propKey, entity.Clave);
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Metodo para buscar por el Id a una instancia de la entidad (ClaseIEPS)
        /// </summary>
        /// <param name="id">Id de la entidad (ClaseIEPS)</param>
        /// <returns>La entidad (ClaseIEPS) encontrada por el id</returns>
        public ClaseIEPS FindById(int id)
        {
            return _DAO.FindById(id);
        }
        
        /// <summary>
        /// Metodo para obtener todas las instancias de la entidad (ClaseIEPS)
        /// </summary>
        /// <returns>IList de la entidad (ClaseIEPS)</returns>
        public IList<ClaseIEPS> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Metodo para modificar una instancia de la entidad (ClaseIEPS)
        /// </summary>
        /// <param name="entity">Instancia de la entidad (ClaseIEPS)</param>
        /// <returns>Instancia de la entidad (ClaseIEPS) actualizado</returns>
        public ClaseIEPS Update(ClaseIEPS entity)
        {
            // Update does not check Clave again, so an edit can create a duplicate key.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Metodo para eliminar una instancia de la entidad (ClaseIEPS)
        /// </summary>
        /// <param name="entity">Instancia de la entidad (ClaseIEPS)</param>
        public void Delete(ClaseIEPS entity)
        {
            // Delete goes straight to the DAO with no dependency check in this layer.
            _DAO.MakeTransient(entity);
        }
    }
}
