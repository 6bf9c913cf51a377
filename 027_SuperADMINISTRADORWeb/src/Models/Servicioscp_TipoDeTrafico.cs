using System.Collections.Generic;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Catalog service for cp_TipoDeTrafico; every method goes straight to the DAO, with no company
    /// access or duplicate key check.
    /// </summary>
    public class Servicioscp_TipoDeTrafico : ServiciosBarraBotones<cp_TipoDeTrafico, int>, IServicioscp_TipoDeTrafico
    {
        #region Miembros de IServicioscp_TipoDeTrafico

        private readonly Icp_TipoDeTraficoDAO _DAO;

        /// <summary>
        /// Constructor de Servicios
        /// </summary>
        /// <param name="dao">Referencia interface DAO cp_TipoDeTraficoDAO</param>
        public Servicioscp_TipoDeTrafico(Icp_TipoDeTraficoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Guardar
        /// </summary>
        /// <param name="entity">Entidad a guardar</param>
        public cp_TipoDeTrafico Save(cp_TipoDeTrafico entity)
        {
            // No Clave check runs, so repeated keys are refused only if the storage layer refuses
            // them.
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Consultar por Id
        /// </summary>
        public cp_TipoDeTrafico FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Consulta todas las entidades
        /// </summary>
        public IList<cp_TipoDeTrafico> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualizar
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        public cp_TipoDeTrafico Update(cp_TipoDeTrafico entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Eliminar
        /// </summary>
        /// <param name="entity">Entidad a eliminar</param>
        public void Delete(cp_TipoDeTrafico entity)
        {
            // MakeTransient removes the entity through the DAO, with no dependency check here.
            _DAO.MakeTransient(entity);
        }
        #endregion
    }
}
