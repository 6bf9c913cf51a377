/*
 * Provides create, read, update and delete for TipoMovimiento over the injected DAO, which is also
 * passed to the ServiciosBarraBotones base. Only Save has logic of its own: it runs the base class
 * key check on Clave first. The others delegate directly, with Delete mapped to MakeTransient.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoMovimiento : ServiciosBarraBotones<TipoMovimiento, int>, IServiciosTipoMovimiento
    {
        #region Declaraciones

        private ITipoMovimientoDAO _DAO;

        #endregion

        #region Costructores
        public ServiciosTipoMovimiento(ITipoMovimientoDAO dao) : base(dao) { _DAO = dao; }
        #endregion

        #region Métodos
        public TipoMovimiento Save(TipoMovimiento entity)
        {
            //---------- Validar --------------
            string[] nombreAtributosValidar = new string[] { "Clave" };
            object[] valoresAtributosValidar = new object[] { entity.Clave };

            // Names and values are matched by position. An exception from the check propagates, so
            // nothing is saved.
            this.ExisteEntidadPorClave(nombreAtributosValidar, valoresAtributosValidar);
            //---------- Validar --------------
            return _DAO.Save(entity); 
        }
        public TipoMovimiento FindById(int id) { return _DAO.FindById(id); }
        public IList<TipoMovimiento> FindAll() { return _DAO.FindAll(); }
        /// <summary>
        /// Update does not repeat the Clave check, so a changed Clave is not tested for duplicates
        /// here.
        /// </summary>
        public TipoMovimiento Update(TipoMovimiento entity) { return _DAO.Update(entity); }
        public void Delete(TipoMovimiento entity) { _DAO.MakeTransient(entity); }

        #endregion
    }
}
