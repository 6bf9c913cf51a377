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
   /// Servicios relacionados con la entidad c_ObjetoImp
   /// </summary>
	public class Serviciosc_ObjetoImp : ServiciosBarraBotones<c_ObjetoImp, int>, IServiciosc_ObjetoImp
    {
	    private readonly Ic_ObjetoImpDAO _DAO;

        public Serviciosc_ObjetoImp(Ic_ObjetoImpDAO dao)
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
        public c_ObjetoImp Save(c_ObjetoImp entity)
        {
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Obtiene una entidad haciendo referencia a su id
        /// </summary>
        /// <param name="id">Id de la entidad que queremos recuperar</param>
        /// <returns>Recupera una entidad por su id</returns>
        public c_ObjetoImp FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Recupera todas las entidades
        /// </summary>
        /// <returns>Una colección con todas las entidades</returns>
        public IList<c_ObjetoImp> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualiza una entidad
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        /// <returns>Entidad actualizada</returns>
        public c_ObjetoImp Update(c_ObjetoImp entity)
        {
            return _DAO.Update(entity);
        }


        public void Delete(c_ObjetoImp entity)
        {
            _DAO.MakeTransient(entity);
        }

	    #endregion
	}
}
