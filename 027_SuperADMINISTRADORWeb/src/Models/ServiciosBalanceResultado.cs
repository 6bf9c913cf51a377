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
    public class ServiciosBalanceResultado : ServiciosBarraBotones<BalanceResultado, int>, IServiciosBalanceResultado
    {
        /// <summary>
        /// Service for BalanceResultado records. Duplicate keys are checked only when saving, not
        /// when updating.
        /// </summary>
        private readonly IBalanceResultadoDAO _DAO;

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="dao">Interfaz de la capa de acceso a datos</param>
        public ServiciosBalanceResultado(IBalanceResultadoDAO dao)
            : base(dao)

        {
            _DAO = dao;
        }

        /// <summary>
        /// Metodo para guardar una instancia de la entidad (BalanceResultado)
        /// </summary>
        /// <param name="entity">Instancia de la entidad (BalanceResultado)</param>
        /// <returns>Instancia guardada sin problemas</returns>
        public BalanceResultado Save(BalanceResultado entity)
        {
            // ExisteEntidadPorClave checks Clave before the save. Here any exception it throws,
            // including a duplicate-key one, is not caught, so the record is not saved.
            string[] propKey = { "Clave" };
            ExisteEntidadPorClave(propKey, entity.Clave);
            return _DAO.Save(entity);
        }
        
        /// <summary>
        /// Metodo para buscar por el Id a una instancia de la entidad (BalanceResultado)
        /// </summary>
        /// <param name="id">Id de la entidad (BalanceResultado)</param>
        /// <returns>La entidad (BalanceResultado) encontrada por el id</returns>
        public BalanceResultado FindById(int id)
        {
            return _DAO.FindById(id);
        }
        
        /// <summary>
        /// Metodo para obtener todas las instancias de la entidad (BalanceResultado)
        /// </summary>
        /// <returns>IList de la entidad (BalanceResultado)</returns>
        public IList<BalanceResultado> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Metodo para modificar una instancia de la entidad (BalanceResultado)
        /// </summary>
        /// <param name="entity">Instancia de la entidad (BalanceResultado)</param>
        /// <returns>Instancia de la entidad (BalanceResultado) actualizado</returns>
        public BalanceResultado Update(BalanceResultado entity)
        {
            // Update does not check for a duplicate Clave, so an edit can give two records the
            // same key.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Metodo para eliminar una instancia de la entidad (BalanceResultado)
        /// </summary>
        /// <param name="entity">Instancia de la entidad (BalanceResultado)</param>
        public void Delete(BalanceResultado entity)
        {
            // Removal is delegated to the DAO with no checks for records that refer to this one.
            _DAO.MakeTransient(entity);
        }
    }
}
