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
   /// Servicios relacionados con la entidad c_Meses
   /// </summary>
	public class Serviciosc_Meses : ServiciosBarraBotones<c_Meses, int>, IServiciosc_Meses
    {
	    private readonly Ic_MesesDAO _DAO;

        public Serviciosc_Meses(Ic_MesesDAO dao)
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
        public c_Meses Save(c_Meses entity)
        {
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Obtiene una entidad haciendo referencia a su id
        /// </summary>
        /// <param name="id">Id de la entidad que queremos recuperar</param>
        /// <returns>Recupera una entidad por su id</returns>
        public c_Meses FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Recupera todas las entidades
        /// </summary>
        /// <returns>Una colección con todas las entidades</returns>
        public IList<c_Meses> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualiza una entidad
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        /// <returns>Entidad actualizada</returns>
        public c_Meses Update(c_Meses entity)
        {
            return _DAO.Update(entity);
        }


        public void Delete(c_Meses entity)
        {
            _DAO.MakeTransient(entity);
        }

	    #endregion
	}
}
