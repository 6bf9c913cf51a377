/*
 * Service for TipoPrestamo records whose CRUD members forward to the injected ITipoPrestamoDAO.
 * Only Save adds a step: before persisting, it calls the base ExisteEntidadPorClave with the Clave
 * property name and the entity's value.
 */
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoPrestamo : ServiciosBarraBotones<TipoPrestamo, int>, IServiciosTipoPrestamo
    {
        private ITipoPrestamoDAO _DAO;

        /// <summary>
        /// Constructor de TipoPrestamo
        /// </summary>
        /// <param name="dao">DAO a utilizar</param>
        public ServiciosTipoPrestamo(ITipoPrestamoDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }
        public TipoPrestamo Save(TipoPrestamo entity)
        {
            string[] propiedades = { "Clave" };
            // Update and Delete do not make this call, so it runs only on the Save path.
            this.ExisteEntidadPorClave(propiedades, new object[] { entity.Clave });
            return this._DAO.Save(entity);
        }
        public TipoPrestamo FindById(int id)
        {
            return this._DAO.FindById(id);
        }
        public IList<TipoPrestamo> FindAll()
        {
            return this._DAO.FindAll();
        }
        public TipoPrestamo Update(TipoPrestamo entity)
        {
            return this._DAO.Update(entity);
        }
        public void Delete(TipoPrestamo entity)
        {
            this._DAO.MakeTransient(entity);
        }
    }
}
