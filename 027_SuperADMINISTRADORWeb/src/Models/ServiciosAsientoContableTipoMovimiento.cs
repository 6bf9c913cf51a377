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
    public class ServiciosAsientoContableTipoMovimiento : ServiciosBarraBotones<AsientoContableTipoMovimiento, int>, IServiciosAsientoContableTipoMovimiento
    {
        /// <summary>
        /// Service for AsientoContableTipoMovimiento records. Every operation passes straight to
        /// the DAO with no key or access checks.
        /// </summary>
        private readonly IAsientoContableTipoMovimientoDAO _DAO;

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="dao">Interfaz de la capa de acceso a datos</param>
        public ServiciosAsientoContableTipoMovimiento(IAsientoContableTipoMovimientoDAO dao)
            : base(dao)

        {
            _DAO = dao;
        }

        /// <summary>
        /// Metodo para guardar una instancia de la entidad (AsientoContableTipoMovimiento)
        /// </summary>
        /// <param name="entity">Instancia de la entidad (AsientoContableTipoMovimiento)</param>
        /// <returns>Instancia guardada sin problemas</returns>
        public AsientoContableTipoMovimiento Save(AsientoContableTipoMovimiento entity)
        {
            // No duplicate-key check is made here, unlike the services that call
            // ExisteEntidadPorClave. Any uniqueness rule rests with the DAO or the database.
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Metodo para buscar por el Id a una instancia de la entidad (AsientoContableTipoMovimiento)
        /// </summary>
        /// <param name="id">Id de la entidad (AsientoContableTipoMovimiento)</param>
        /// <returns>La entidad (AsientoContableTipoMovimiento) encontrada por el id</returns>
        public AsientoContableTipoMovimiento FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Metodo para obtener todas las instancias de la entidad (AsientoContableTipoMovimiento)
        /// </summary>
        /// <returns>IList de la entidad (AsientoContableTipoMovimiento)</returns>
        public IList<AsientoContableTipoMovimiento> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Metodo para modificar una instancia de la entidad (AsientoContableTipoMovimiento)
        /// </summary>
        /// <param name="entity">Instancia de la entidad (AsientoContableTipoMovimiento)</param>
        /// <returns>Instancia de la entidad (AsientoContableTipoMovimiento) actualizado</returns>
        public AsientoContableTipoMovimiento Update(AsientoContableTipoMovimiento entity)
        {
            // Update passes the entity to the DAO unchanged. Related references are not cleaned up
            // the way MetodoPago.UpdateSL does.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Metodo para eliminar una instancia de la entidad (AsientoContableTipoMovimiento)
        /// </summary>
        /// <param name="entity">Instancia de la entidad (AsientoContableTipoMovimiento)</param>
        public void Delete(AsientoContableTipoMovimiento entity)
        {
            // Delete calls MakeTransient on the DAO directly, with no dependency or access check
            // in this layer.
            _DAO.MakeTransient(entity);
        }
    }
}
