#region Using Directives

using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Web;
using NHibernate;
using Spring.Context;
using Spring.Context.Support;
using Spring.Transaction;
using Spring.Transaction.Interceptor;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;

#endregion

namespace SuperADMINISTRADOR.Web.Models { 
	/// <summary>
	/// Esta clase es un servicio que expone los metodos exclusivos para la entidad TipoCompraVehiculosTipo.
	/// </summary>
    [Transaction]
    public class ServiciosTipoCompraVehiculosTipo : ServiciosBarraBotones<TipoCompraVehiculosTipo, int>, IServiciosTipoCompraVehiculosTipo, IGenericServices<TipoCompraVehiculosTipo, int>
    {
        #region Campos
        #region Servicios

        /// <summary>
        /// The only DAO reference here; every persistence call in this service goes through it, and
        /// it is also handed to the base class.
        /// </summary>
        private ITipoCompraVehiculosTipoDAO _DAO;

        #endregion

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor de la clase ServiciosTipoCompraVehiculosTipo.
        /// </summary>
        /// <param name="dao">Referencia a la capa de acceso de datos.</param>
        public ServiciosTipoCompraVehiculosTipo(ITipoCompraVehiculosTipoDAO dao) :
            base(dao)
        { _DAO = dao; }

        #endregion

        #region Metodos

        /// <summary>
        /// Sobreescritura del método para guardar un ITipoCompraVehiculosTipo sin transacción
        /// </summary>
        /// <param name="entity">ITipoCompraVehiculosTipo a guardar</param>
        /// <returns>Regresa la ITipoCompraVehiculosTipo guardada</returns>
        public TipoCompraVehiculosTipo SaveSL(TipoCompraVehiculosTipo entity)
        { return _DAO.Save(entity); }

        /// <summary>
        /// Guarda o actualiza un ITipoCompraVehiculosTipo.
        /// </summary>
        /// <param name="entity">Instancia de ITipoCompraVehiculosTipo con la informacion a guardar</param>
        /// <returns>Regresa el ITipoCompraVehiculosTipo guardado o actualizado</returns>
        public TipoCompraVehiculosTipo Save(TipoCompraVehiculosTipo entity)
        {
            // Checks for another entry with the same Clave before saving. Only Save does this
            // check; SaveSL, Update and UpdateSL write without it, so a duplicate key can still
            // arrive through those paths.
            ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });
            // This runs only if the check above did not throw, so the uniqueness rule has to be
            // met before anything is persisted.
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Obtiene un ITipoCompraVehiculosTipo por su ID.
        /// </summary>
        /// <param name="id">Id del ITipoCompraVehiculosTipo a obtener</param>
        /// <returns>Regresa el ITipoCompraVehiculosTipo con el ID especificado</returns>
        public TipoCompraVehiculosTipo FindById(int id)
        { return _DAO.FindById(id); }

        /// <summary>
        /// Metodo para regresar todas las entidades ITipoCompraVehiculosTipo
        /// </summary>
        /// <returns>Lista de ITipoCompraVehiculosTipo</returns>
        public IList<TipoCompraVehiculosTipo> FindAll()
        { return _DAO.FindAll(); }


        /// <summary>
        /// Sobreescritura del método para actualizar un ITipoCompraVehiculosTipo sin transacción
        /// </summary>
        /// <param name="entity">ITipoCompraVehiculosTipo a actualizar</param>
        /// <returns>Regresa el ITipoCompraVehiculosTipo actualizado</returns>
        public TipoCompraVehiculosTipo UpdateSL(TipoCompraVehiculosTipo entity)
        { return _DAO.Update(entity); }


        /// <summary>
        /// Sobreescritura del método para actualizar un ITipoCompraVehiculosTipo.
        /// </summary>
        /// <param name="entity">ITipoCompraVehiculosTipo a actualizar</param>
        /// <returns>Regresa el ITipoCompraVehiculosTipo actualizado</returns>
        public TipoCompraVehiculosTipo Update(TipoCompraVehiculosTipo entity)
        { return _DAO.Update(entity); }

        /// <summary>
        /// Elimina un ITipoCompraVehiculosTipo de la base de datos.
        /// </summary>
        /// <param name="entity">ITipoCompraVehiculosTipos que se desea eliminar.</param>
        public void Delete(TipoCompraVehiculosTipo entity)
        { _DAO.MakeTransient(entity); }
        #endregion
    }
}
