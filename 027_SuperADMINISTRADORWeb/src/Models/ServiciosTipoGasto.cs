using System;
using System.Collections.Generic;
using VelleLio.Base.Excepciones;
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
    /// Clase de Implementacion de servicios para TipoGasto
    /// </summary>
    public class ServiciosTipoGasto : ServiciosBarraBotones<TipoGasto, int>, IServiciosTipoGasto
    {
        /// <summary>
        /// Atributo _DAO
        /// </summary>
        private ITipoGastoDAO _DAO;

        /// <summary>
        /// Constructor de e inicializacion de Dependencias
        /// </summary>
        public ServiciosTipoGasto(ITipoGastoDAO dao)
            : base(dao)
        {
            // The DAO is also given to the base class, whose ExisteEntidadPorClave is used below
            // to check the key.
            _DAO = dao;
        }


        /// <summary>
        ///     Metodo para guardar entidad
        ///     Se valida si la entidad existe a traves de la clave
        /// </summary>
        public TipoGasto Save(TipoGasto entity)
        {

            // Save checks that the Clave is unique before it writes; when the key already exists,
            // the exception from the base check reaches the caller.
            string[] aParam = { "Clave" };
            this.ExisteEntidadPorClave(aParam, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }
        /// <summary>
        ///     Metodo para guardar entidad
        ///     Se valida si la entidad existe a traves de la clave
        /// </summary>
        /// <param name="entity">Entidad</param>
        public TipoGasto SaveSL(TipoGasto entity)
        {
            // The context is fetched but never used in this method.
            IApplicationContext ctx = ContextRegistry.GetContext();

            try
            {
                // The same key check as Save, but here a duplicate key is handled by the catch
                // below.
                string[] aParam = { "Clave" };
                this.ExisteEntidadPorClave(aParam, new object[] { entity.Clave });



            }
            catch (ClaveExistenteException ex)
            {

                // On a duplicate key the entity takes the suggested ClaveNueva and is saved with
                // it, so the caller can get back a different Clave than it sent. A ClaveNueva that
                // is not a number makes Int32.Parse throw.
                entity.Clave = Int32.Parse(ex.ClaveNueva);
                return _DAO.Save(entity);

            }
            catch (Exception)
            {
                // Any other error from the key check goes to the caller unchanged.
                throw;
            }
            // This line is reached only when the key check found no conflict.
            return _DAO.Save(entity);
        }
        /// <summary>
        /// Metodo para obtener registro por id
        /// </summary>
        public TipoGasto FindById(int id)
        {
            return _DAO.FindById(id);

        }

        /// <summary>
        /// Metodo para obtener todos los registros
        /// </summary>
        public IList<TipoGasto> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        ///     Metodo para actualizar entidad
        /// </summary>
        public TipoGasto Update(TipoGasto entity)
        {
            // Update does no key check, so an update can write a Clave that another record already
            // has.
            return _DAO.Update(entity);

        }
        /// <summary>
        ///     Metodo para actualizar entidad
        /// </summary>
        public TipoGasto UpdateSL(TipoGasto entity)
        {
            // The context is fetched but not used; UpdateSL does the same as Update.
            IApplicationContext ctx = ContextRegistry.GetContext();

            return _DAO.Update(entity);

        }
        /// <summary>
        /// Metodo para eliminar entidad
        /// </summary>
        public void Delete(TipoGasto entity)
        {

            // Delete goes straight to the DAO with no key or access check.
            _DAO.MakeTransient(entity);

        }


    }

}
