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
    /// Clase de Implementacion de servicios para Aseguradora
    /// </summary>
    public class ServiciosAseguradora : ServiciosBarraBotones<Aseguradora, int>, IServiciosAseguradora
    {
        /// <summary>
        /// Atributo _DAO
        /// </summary>        
        private readonly IAseguradoraDAO _DAO;

        /// <summary>
        /// Constructor de e inicializacion de Dependencias
        /// </summary>
        public ServiciosAseguradora(IAseguradoraDAO dao)
            : base(dao)
        {
            // The same DAO is given to the base class and kept here for the direct calls below.
            _DAO = dao;
        }
        /// <summary>
        ///     Metodo para guardar entidad
        /// </summary>
        public Aseguradora Save(Aseguradora entity)

        {
            // Save does no key or company check before it writes.
            return _DAO.Save(entity);

        }
        /// <summary>
        /// Metodo para guardar entidad, utilizando los servicios logicos
        /// </summary>
        /// <param name="entity">entidad</param>
        public Aseguradora SaveSL(Aseguradora entity)
        {
            // SaveSL does the same as Save here; it adds no access or key check.
            return _DAO.Save(entity);

        }
        /// <summary>
        /// Metodo para obtener registro por id
        /// </summary>
        public Aseguradora FindById(int id)
        {
            return _DAO.FindById(id);

        }
        /// <summary>
        /// Metodo para obtener todos los registros
        /// </summary> 
        public IList<Aseguradora> FindAll()
        {
            // Every record is returned, with no filter by company.
            return _DAO.FindAll();

        }
        /// <summary>
        ///     Metodo para actualizar entidad
        /// </summary>
        public Aseguradora Update(Aseguradora entity)
        {
            return _DAO.Update(entity);

        }
        /// <summary>
        /// Metodo para actualizar entidad, utilizando los servicios logicos
        /// </summary>
        /// <param name="entity">entidad</param>
        public Aseguradora UpdateSL(Aseguradora entity)
        {
            // UpdateSL does the same as Update; both write straight through the DAO.
            return _DAO.Update(entity);

        }
        /// <summary>
        /// Metodo para eliminar entidad
        /// </summary>
        public void Delete(Aseguradora entity)
        {
            // MakeTransient removes the entity through the DAO.
            _DAO.MakeTransient(entity);

        }

    }
}
