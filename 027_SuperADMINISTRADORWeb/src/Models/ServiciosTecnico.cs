using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Clase de Implementacion de servicios para Tecnico
    /// </summary>
    public class ServiciosTecnico : ServiciosBarraBotones<Tecnico, int>, IServiciosTecnico
    {
        /// <summary>
        /// Atributo _DAO
        /// </summary>        
        private readonly ITecnicoDAO _DAO;

        /// <summary>
        /// Constructor de e inicializacion de Dependencias
        /// </summary>
        public ServiciosTecnico(ITecnicoDAO dao)
            : base(dao)
        {
            // The same DAO is given to the base class and kept here for the direct calls below.
            _DAO = dao;
        }
        /// <summary>
        ///     Metodo para guardar entidad
        /// </summary>
        public Tecnico Save(Tecnico entity)

        {
            // Save does no key or company check before it writes.
            return _DAO.Save(entity);

        }
        /// <summary>
        /// Metodo para guardar entidad, utilizando los servicios logicos
        /// </summary>
        /// <param name="entity">entidad</param>
        public Tecnico SaveSL(Tecnico entity)
        {
            // SaveSL does the same as Save here, with no extra check.
            return _DAO.Save(entity);

        }




        /// <summary>
        /// Metodo para obtener registro por id
        /// </summary>
        public Tecnico FindById(int id)
        {
            return _DAO.FindById(id);

        }
        /// <summary>
        /// Metodo para obtener todos los registros
        /// </summary> 
        public IList<Tecnico> FindAll()
        {
            // Every record is returned, with no filter by company.
            return _DAO.FindAll();

        }
        /// <summary>
        ///     Metodo para actualizar entidad
        /// </summary>
        public Tecnico Update(Tecnico entity)
        {
            return _DAO.Update(entity);

        }
        /// <summary>
        /// Metodo para actualizar entidad, utilizando los servicios logicos
        /// </summary>
        /// <param name="entity">entidad</param>
        public Tecnico UpdateSL(Tecnico entity)
        {
            // UpdateSL does the same as Update, with no extra check.
            return _DAO.Update(entity);

        }

        
        /// <summary>
        /// Metodo para eliminar entidad
        /// </summary>
        public void Delete(Tecnico entity)
        {
            // MakeTransient removes the entity through the DAO.
            _DAO.MakeTransient(entity);

        }

    }
}
