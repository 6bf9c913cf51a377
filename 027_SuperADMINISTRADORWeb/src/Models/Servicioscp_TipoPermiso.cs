using System.Collections;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections.Generic;
using System.ServiceModel;


namespace SuperADMINISTRADOR.Web.Models
{
   /// <summary>
   /// Servicios relacionados con la entidad cp_TipoPermiso
   /// </summary>
	public class Servicioscp_TipoPermiso : ServiciosBarraBotones<cp_TipoPermiso, int>, IServicioscp_TipoPermiso
    {
	    private readonly Icp_TipoPermisoDAO _DAO;

        public Servicioscp_TipoPermiso(Icp_TipoPermisoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #region - Public Methods -

        /// <summary>
        /// Guarda una entidad
        /// </summary>
        /// <param name="entity">Entidad a guardar</param>
        /// <returns>Entidad guardada</returns>
        public cp_TipoPermiso Save(cp_TipoPermiso entity)
        {
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Obtiene una entidad haciendo referencia a su id
        /// </summary>
        /// <param name="id">Id de la entidad que queremos recuperar</param>
        /// <returns>Recupera una entidad por su id</returns>
        public cp_TipoPermiso FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Recupera todas las entidades
        /// </summary>
        /// <returns>Una colección con todas las entidades</returns>
        public IList<cp_TipoPermiso> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualiza una entidad
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        /// <returns>Entidad actualizada</returns>
        public cp_TipoPermiso Update(cp_TipoPermiso entity)
        {
            return _DAO.Update(entity);
        }


        public void Delete(cp_TipoPermiso entity)
        {
            _DAO.MakeTransient(entity);
        }

	    #endregion
	}
}
