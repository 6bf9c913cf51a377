using System.Collections;
using System.Collections.Generic;
using VelleLio.Base;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Web;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using NHibernate.Criterion;
namespace SuperADMINISTRADOR.Web.Models
{
    #region UltimaActualizacionSucursal
    /// <summary>
    /// Contiene los métodos para el acceso a datos de <see cref="UltimaActualizacionSucursal"/>.
    /// </summary>
    public class ServiciosUltimaActualizacionSucursal : ServiciosBarraBotones<UltimaActualizacionSucursal, int>, IServiciosUltimaActualizacionSucursal
    {
        #region Atributos
        /// <summary>
        /// Kept alongside the base copy so the type-specific DAO members stay reachable.
        /// </summary>
        private readonly IUltimaActualizacionSucursalDAO _DAO;
        #endregion

        #region Construtores

        /// <summary>
        /// The base class receives the same DAO instance.
        /// </summary>
        public ServiciosUltimaActualizacionSucursal(IUltimaActualizacionSucursalDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #endregion
        #region Métodos Add, Update, Remove, Find

        /// <summary>
        /// Guarda un registro en la base de datos.
        /// </summary>
        /// <param name="entity">Objeto con la informacion a guardar</param>
        public UltimaActualizacionSucursal Save(UltimaActualizacionSucursal entity)
        {
            // Saves with no company access check and no key check, so several stamps may exist for
            // one branch unless the DAO or database prevents it.
            return _DAO.Save(entity);
        }

        /// <summary>
        ///  Busca una registro por identificador.
        /// </summary>
        /// <param name="id">número identificador</param>
        public UltimaActualizacionSucursal FindById(int id)
        {

            // No company filter is applied on lookup.
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Obtiene todos los registros.
        /// </summary>
        public IList<UltimaActualizacionSucursal> FindAll()
        {
            // Returns all branch stamps with no filtering.
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualiza un registro.
        /// </summary>
        public UltimaActualizacionSucursal Update(UltimaActualizacionSucursal entity)
        {
            // Writes straight through to the DAO.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Elimina un registro.
        /// </summary>
        /// <param name="entity">Objeto a eliminar</param>
        public void Delete(UltimaActualizacionSucursal entity)
        {

            // Deletes with no access check.
            _DAO.MakeTransient(entity);
        }


        #endregion
    }
    #endregion
}
