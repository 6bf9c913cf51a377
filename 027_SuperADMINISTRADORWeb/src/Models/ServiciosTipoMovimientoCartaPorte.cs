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
    public class ServiciosTipoMovimientoCartaPorte : ServiciosBarraBotones<TipoMovimientoCartaPorte, int>, IServiciosTipoMovimientoCartaPorte
    {
        /// <summary>
        /// Service for TipoMovimientoCartaPorte records. All operations delegate straight to the
        /// DAO with no duplicate-key or company-access check.
        /// </summary>
        private readonly ITipoMovimientoCartaPorteDAO _DAO;

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="dao">Interfaz de la capa de acceso a datos</param>
        public ServiciosTipoMovimientoCartaPorte(ITipoMovimientoCartaPorteDAO dao)
            : base(dao)

        {
            _DAO = dao;
        }

        /// <summary>
        /// Metodo para guardar una instancia de la entidad (TipoMovimientoCartaPorte)
        /// </summary>
        /// <param name="entity">Instancia de la entidad (TipoMovimientoCartaPorte)</param>
        /// <returns>Instancia guardada sin problemas</returns>
        public TipoMovimientoCartaPorte Save(TipoMovimientoCartaPorte entity)
        {
            // The save is not preceded by a key check, so duplicate codes are accepted at this
            // layer.
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Metodo para buscar por el Id a una instancia de la entidad (TipoMovimientoCartaPorte)
        /// </summary>
        /// <param name="id">Id de la entidad (TipoMovimientoCartaPorte)</param>
        /// <returns>La entidad (TipoMovimientoCartaPorte) encontrada por el id</returns>
        public TipoMovimientoCartaPorte FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Metodo para obtener todas las instancias de la entidad (TipoMovimientoCartaPorte)
        /// </summary>
        /// <returns>IList de la entidad (TipoMovimientoCartaPorte)</returns>
        public IList<TipoMovimientoCartaPorte> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Metodo para modificar una instancia de la entidad (TipoMovimientoCartaPorte)
        /// </summary>
        /// <param name="entity">Instancia de la entidad (TipoMovimientoCartaPorte)</param>
        /// <returns>Instancia de la entidad (TipoMovimientoCartaPorte) actualizado</returns>
        public TipoMovimientoCartaPorte Update(TipoMovimientoCartaPorte entity)
        {
            // Update goes straight to the DAO. Any validation must already have happened in the
            // caller.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Metodo para eliminar una instancia de la entidad (TipoMovimientoCartaPorte)
        /// </summary>
        /// <param name="entity">Instancia de la entidad (TipoMovimientoCartaPorte)</param>
        public void Delete(TipoMovimientoCartaPorte entity)
        {
            // Removal goes through MakeTransient with no check in this layer for records that
            // depend on it.
            _DAO.MakeTransient(entity);
        }
    }
}
