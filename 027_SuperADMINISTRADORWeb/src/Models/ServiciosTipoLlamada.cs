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
    public class ServiciosTipoLlamada : ServiciosBarraBotones<TipoLlamada, int>, IServiciosTipoLlamada
    {
        /// <summary>
        /// Service for TipoLlamada records. Each method is a direct pass-through to the DAO, with
        /// no key or access validation.
        /// </summary>
        private readonly ITipoLlamadaDAO _DAO;

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="dao">Interfaz de la capa de acceso a datos</param>
        public ServiciosTipoLlamada(ITipoLlamadaDAO dao)
            : base(dao)

        {
            _DAO = dao;
        }

        /// <summary>
        /// Metodo para guardar una instancia de la entidad (TipoLlamada)
        /// </summary>
        /// <param name="entity">Instancia de la entidad (TipoLlamada)</param>
        /// <returns>Instancia guardada sin problemas</returns>
        public TipoLlamada Save(TipoLlamada entity)
        {
            // No duplicate-key check is made before saving, unlike ServiciosBalanceResultado and
            // ServiciosClaseIEPS.
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Metodo para buscar por el Id a una instancia de la entidad (TipoLlamada)
        /// </summary>
        /// <param name="id">Id de la entidad (TipoLlamada)</param>
        /// <returns>La entidad (TipoLlamada) encontrada por el id</returns>
        public TipoLlamada FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Metodo para obtener todas las instancias de la entidad (TipoLlamada)
        /// </summary>
        /// <returns>IList de la entidad (TipoLlamada)</returns>
        public IList<TipoLlamada> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Metodo para modificar una instancia de la entidad (TipoLlamada)
        /// </summary>
        /// <param name="entity">Instancia de la entidad (TipoLlamada)</param>
        /// <returns>Instancia de la entidad (TipoLlamada) actualizado</returns>
        public TipoLlamada Update(TipoLlamada entity)
        {
            // Update forwards the entity unchanged. Validation is left to the caller or the DAO.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Metodo para eliminar una instancia de la entidad (TipoLlamada)
        /// </summary>
        /// <param name="entity">Instancia de la entidad (TipoLlamada)</param>
        public void Delete(TipoLlamada entity)
        {
            // Delete is not preceded by any check in this layer, such as whether other records
            // still refer to this one.
            _DAO.MakeTransient(entity);
        }
    }
}
