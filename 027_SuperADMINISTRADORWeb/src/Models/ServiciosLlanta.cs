using System.Collections.Generic;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Clase de Implementacion de servicios para Llanta
    /// </summary>
    public class ServiciosLlanta : ServiciosBarraBotones<Llanta, int>, IServiciosLlanta
    {
        /// <summary>
        /// Atributo _DAO
        /// </summary>
        private ILlantaDAO _DAO;

        /// <summary>
        /// Constructor de e inicializacion de Dependencias
        /// </summary>
        public ServiciosLlanta(ILlantaDAO dao)
            : base(dao)
        {
            // The DAO is also given to the base class, whose ExisteEntidadPorClave backs the key
            // check in Save.
            _DAO = dao;
        }

        /// <summary>
        /// Metodo para guardar entidad, con los Servicios Logicos
        /// </summary>
        public Llanta SaveSL(Llanta entity)
        {
            // SaveSL goes through Save so it gets the same Clave uniqueness check. A duplicate is
            // not reassigned here as it is in ServiciosTipoGasto; the exception goes to the
            // caller.
            return this.Save(entity);

        }

        /// <summary>
        /// Metodo para actualizar entidad, utilizando los Servicios Logicos
        /// </summary>
        /// <param name="entity">Entidad</param>
        /// <returns>Entidad</returns>
        public Llanta UpdateSL(Llanta entity)
        {
            // UpdateSL goes through Update, which has no key check.
            return this.Update(entity);

        }

        /// <summary>
        ///     Metodo para guardar entidad
        ///     Se valida si la entidad existe a traves de la clave
        /// </summary>
        public Llanta Save(Llanta entity)
        {

            // The check runs before the write, so a duplicate Clave throws and the DAO is never
            // called.
            string[] aParam = { "Clave" };
            this.ExisteEntidadPorClave(aParam, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Metodo para obtener registro por id
        /// </summary>
        public Llanta FindById(int id)
        {
            return _DAO.FindById(id);

        }

        /// <summary>
        /// Metodo para obtener todos los registros
        /// </summary>
        public IList<Llanta> FindAll()
        {
            // Every record is returned, with no filter by company.
            return _DAO.FindAll();
        }

        /// <summary>
        ///     Metodo para actualizar entidad
        /// </summary>
        public Llanta Update(Llanta entity)
        {
            // Update does no key check, so an update can write a Clave that another record already
            // has.
            return _DAO.Update(entity);

        }

        /// <summary>
        /// Metodo para eliminar entidad
        /// </summary>
        public void Delete(Llanta entity)
        {

            // MakeTransient removes the entity through the DAO.
            _DAO.MakeTransient(entity);

        }


    }

}
